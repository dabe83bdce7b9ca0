/*
 * Copies the device values held in _dvr into the rows of the _protections DataTable and into the
 * _OperatingModes gains, then raises property-change notifications so bound views refresh. The row
 * index is the shared key: each Update method writes one or two columns, and row N means the same
 * protection in every method, so the row order of _protections and the indexes used here must stay
 * in step. Most methods check the row count first and quietly do nothing on a smaller table, but
 * UpdateProtectionsDataGrid has no check and needs at least 33 rows. Numbers become strings with a
 * fixed number of decimals in the invariant culture.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using System.Data;
using System.Windows.Controls;
using System.Threading;
using System.ComponentModel;
using System.Globalization;



namespace DVR_Portal_2_0.ViewModels
{
    internal partial class ConfigurationViewModel : ViewModelBase
    {
        #region Configuration

        /// <summary>
        /// Returns a lowercase name for the selected tab index. Indexes 0 to 5 map to the six names
        /// below, and any other value, such as -1 or 6, falls through to the default and returns an
        /// empty string.
        /// </summary>
        public string GetActiveTab()
        {
            string sActiveTab = string.Empty;

            switch (this.TabsSelectedIndex)
            {
                case 0: sActiveTab = "operating modes"; break;
                case 1: sActiveTab = "set points"; break;
                case 2: sActiveTab = "protection settings"; break;
                case 3: sActiveTab = "digital ios"; break;
                case 4: sActiveTab = "advanced configurations"; break;
                case 5: sActiveTab = "can bus configuration"; break;
                default: break;
            }

            return sActiveTab;
        }

        /// <summary>
        /// Sets each row's IsEnabled to true when the matching PROT_EN flag equals zero, and to
        /// false for any other value. Some flags drive more than one row: NCS_LOS feeds rows 11 to
        /// 13, NCS_OT feeds rows 16 and 17, and ST01, ST02 and ST03 each feed a Low and a HI row.
        /// </summary>
        private void UpdateProtectionsEnableState()
        {
            // The highest row written is 32, so the table needs at least 33 rows. With fewer rows
            // nothing is written at all, rather than only part of the table.
            if (_protections.Rows.Count > 32)
            {
                _protections.Rows[0]["IsEnabled"] = (_dvr.PROT_EN_CS_OV == 0);
                _protections.Rows[1]["IsEnabled"] = (_dvr.PROT_EN_CS_UV == 0);
                _protections.Rows[2]["IsEnabled"] = (_dvr.PROT_EN_CS_OE == 0);
                _protections.Rows[3]["IsEnabled"] = (_dvr.PROT_EN_CS_UE == 0);
                _protections.Rows[4]["IsEnabled"] = (_dvr.PROT_EN_CS_RP == 0);
                _protections.Rows[5]["IsEnabled"] = (_dvr.PROT_EN_CS_VIMB == 0);
                _protections.Rows[6]["IsEnabled"] = (_dvr.PROT_EN_NCS_PAR_START == 0);
                _protections.Rows[7]["IsEnabled"] = (_dvr.PROT_EN_NCS_PAR_SHUT == 0);
                _protections.Rows[8]["IsEnabled"] = (_dvr.PROT_EN_NCA_BAT_LOW == 0);
                _protections.Rows[9]["IsEnabled"] = (_dvr.PROT_EN_NCA_ST09 == 0);
                _protections.Rows[10]["IsEnabled"] = (_dvr.PROT_EN_NCA_AUX_LOS == 0);
                _protections.Rows[11]["IsEnabled"] = (_dvr.PROT_EN_NCS_LOS == 0);
                _protections.Rows[12]["IsEnabled"] = (_dvr.PROT_EN_NCS_LOS == 0);
                _protections.Rows[13]["IsEnabled"] = (_dvr.PROT_EN_NCS_LOS == 0);
                _protections.Rows[14]["IsEnabled"] = (_dvr.PROT_EN_NCS_IFOC == 0);
                _protections.Rows[15]["IsEnabled"] = (_dvr.PROT_EN_CA_LOCAN == 0);
                _protections.Rows[16]["IsEnabled"] = (_dvr.PROT_EN_NCS_OT == 0);
                _protections.Rows[17]["IsEnabled"] = (_dvr.PROT_EN_NCS_OT == 0);
                _protections.Rows[18]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST01 == 0);
                _protections.Rows[19]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST01 == 0);
                _protections.Rows[20]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST02 == 0);
                _protections.Rows[21]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST02 == 0);
                _protections.Rows[22]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST03 == 0);
                _protections.Rows[23]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST03 == 0);
                _protections.Rows[24]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST04 == 0);
                _protections.Rows[25]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST05 == 0);
                _protections.Rows[26]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST06 == 0);
                _protections.Rows[27]["IsEnabled"] = (_dvr.PROT_EN_NCS_ST07 == 0);
                _protections.Rows[28]["IsEnabled"] = (_dvr.PROT_EN_NCA_SWD == 0);
                _protections.Rows[29]["IsEnabled"] = (_dvr.PROT_EN_NCA_HWD == 0);
                _protections.Rows[30]["IsEnabled"] = (_dvr.PROT_EN_NCA_ST08 == 0);
                // The two RTD rows are set to false unconditionally, whatever the device reports.
                _protections.Rows[31]["IsEnabled"] = false;
                _protections.Rows[32]["IsEnabled"] = false;
            }
        }

        /// <summary>
        /// Writes the Threshold column from the PROT_LEVEL values. Rows 6, 7, 11, 14, 15, 24, 25,
        /// 28 and 29 are skipped here, and row 14 gets its fixed threshold in
        /// UpdateProtectionsDataGrid.
        /// </summary>
        private void UpdateProtectionsThreshold()
        {
            if (_protections.Rows.Count > 32)
            {
                // F1, F2 and F3 give one, two or three decimals. For example 3.3 formatted with F2
                // becomes "3.30". The invariant culture keeps a '.' separator whatever the
                // machine's regional settings are.
                _protections.Rows[0]["Threshold"] = this._dvr.PROT_LEVEL_CS_OV.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[1]["Threshold"] = this._dvr.PROT_LEVEL_CS_UV.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[2]["Threshold"] = this._dvr.PROT_LEVEL_CS_OE.ToString("F2", CultureInfo.InvariantCulture);
                _protections.Rows[3]["Threshold"] = this._dvr.PROT_LEVEL_CS_UE.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[4]["Threshold"] = this._dvr.PROT_LEVEL_CS_RP.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[5]["Threshold"] = this._dvr.PROT_LEVEL_CS_VIMB.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[8]["Threshold"] = this._dvr.PROT_LEVEL_NCA_BAT_LOW.ToString("F2", CultureInfo.InvariantCulture);
                _protections.Rows[9]["Threshold"] = this._dvr.PROT_LEVEL_NCA_ST09.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[10]["Threshold"] = this._dvr.PROT_LEVEL_NCA_AUX_LOS.ToString("F3", CultureInfo.InvariantCulture);
                _protections.Rows[12]["Threshold"] = this._dvr.PROT_LEVEL_NCS_LOS_AVR1.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[13]["Threshold"] = this._dvr.PROT_LEVEL_NCS_LOS_AVR3.ToString("F1", CultureInfo.InvariantCulture);
                // The two over-temperature rows, the watchdog counter row and the two RTD rows
                // store their value as is, without a fixed decimal format.
                _protections.Rows[16]["Threshold"] = this._dvr.PROT_LEVEL_NCS_DVR_OTA;
                _protections.Rows[17]["Threshold"] = this._dvr.PROT_LEVEL_NCS_DVR_OTS;
                _protections.Rows[18]["Threshold"] = this._dvr.PROT_LEVEL_NCS_ST01_LO.ToString("F2", CultureInfo.InvariantCulture);
                _protections.Rows[19]["Threshold"] = this._dvr.PROT_LEVEL_NCS_ST01_HI.ToString("F2", CultureInfo.InvariantCulture);
                _protections.Rows[20]["Threshold"] = this._dvr.PROT_LEVEL_NCS_ST02_LO.ToString("F2", CultureInfo.InvariantCulture);
                _protections.Rows[21]["Threshold"] = this._dvr.PROT_LEVEL_NCS_ST02_HI.ToString("F2", CultureInfo.InvariantCulture);
                _protections.Rows[22]["Threshold"] = this._dvr.PROT_LEVEL_NCS_ST03_LO.ToString("F2", CultureInfo.InvariantCulture);
                _protections.Rows[23]["Threshold"] = this._dvr.PROT_LEVEL_NCS_ST03_HI.ToString("F2", CultureInfo.InvariantCulture);
                _protections.Rows[26]["Threshold"] = this._dvr.PROT_LEVEL_NCS_ST06.ToString("F3", CultureInfo.InvariantCulture);
                _protections.Rows[27]["Threshold"] = this._dvr.PROT_LEVEL_NCS_ST07;
                _protections.Rows[30]["Threshold"] = this._dvr.PROT_LEVEL_NCA_ST08.ToString("F3", CultureInfo.InvariantCulture);
                _protections.Rows[31]["Threshold"] = this._dvr.PROT_LEVEL_NCA_OCKT;
                _protections.Rows[32]["Threshold"] = this._dvr.PROT_LEVEL_NCA_SCKT;
            }
        }

        /// <summary>
        /// Writes the Timer column for the six CS rows, the loss-of-sensing timer row and the CAN
        /// row. Only rows up to 15 are touched, which is why the guard only needs 16 rows.
        /// </summary>
        private void UpdateProtectionsTimer()
        {
            if (_protections.Rows.Count > 15)
            {
                _protections.Rows[0]["Timer"] = this._dvr.PROT_TIMER_CS_OV.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[1]["Timer"] = this._dvr.PROT_TIMER_CS_UV.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[2]["Timer"] = this._dvr.PROT_TIMER_CS_OE.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[3]["Timer"] = this._dvr.PROT_TIMER_CS_UE.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[4]["Timer"] = this._dvr.PROT_TIMER_CS_RP.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[5]["Timer"] = this._dvr.PROT_TIMER_CS_VIMB.ToString("F1", CultureInfo.InvariantCulture);
                // F0 rounds to a whole number, so 250.0 shows as "250". This matches the
                // whole-number range that UpdateProtectionsDataGrid gives row 11.
                _protections.Rows[11]["Timer"] = this._dvr.PROT_TIMER_LOS.ToString("F0", CultureInfo.InvariantCulture);
                _protections.Rows[15]["Timer"] = this._dvr.PROT_TIMER_CA_LOCAN.ToString("F1", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Writes the Hysteresis column for rows 0 to 5 only. Row 2 uses three decimals to match
        /// its "(.500 -5.000) A" range text.
        /// </summary>
        private void UpdateProtectionsHysteresis()
        {
            if (_protections.Rows.Count > 5)
            {
                _protections.Rows[0]["Hysteresis"] = this._dvr.PROT_HYST_CS_OV.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[1]["Hysteresis"] = this._dvr.PROT_HYST_CS_UV.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[2]["Hysteresis"] = this._dvr.PROT_HYST_CS_OE.ToString("F3", CultureInfo.InvariantCulture);
                _protections.Rows[3]["Hysteresis"] = this._dvr.PROT_HYST_CS_UE.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[4]["Hysteresis"] = this._dvr.PROT_HYST_CS_RP.ToString("F1", CultureInfo.InvariantCulture);
                _protections.Rows[5]["Hysteresis"] = this._dvr.PROT_HYST_CS_VIMB.ToString("F1", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Fills the Basis column with the reference quantity each percentage-based protection is
        /// measured against. Voltage rows use the AVR set point with " V", reverse power uses rated
        /// kW with " kW", and field under excitation uses a reactive power derived from rated kW
        /// and power factor.
        /// </summary>
        private void UpdateProtectionsBasis()
        {
            if (_protections.Rows.Count > 13)
            {
                _protections.Rows[0]["Basis"] = this._dvr.CFG_AVR_SP.ToString("F1", CultureInfo.InvariantCulture) + " V";
                _protections.Rows[1]["Basis"] = this._dvr.CFG_AVR_SP.ToString("F1", CultureInfo.InvariantCulture) + " V";
                try
                {
                    // The basis is kW·sqrt(1/PF² − 1), the reactive power at the rated power
                    // factor. For example, 100 kW at PF 0.8 gives 1/0.8 = 1.25, squared 1.5625,
                    // minus 1 leaves 0.5625, its root is 0.75, and the cell becomes "75.0 kVAR". A
                    // negative PF gives the same result because it is squared. The check rules out
                    // PF 0, which would divide by zero, and |PF| > 1, which would make the root
                    // argument negative.
                    if (_dvr.CFG_RATED_PF != 0 && _dvr.CFG_RATED_PF >= -1 && _dvr.CFG_RATED_PF <= 1)
                        _protections.Rows[3]["Basis"] = (this._dvr.CFG_RATED_KW * Math.Sqrt(Math.Pow((1 / _dvr.CFG_RATED_PF), 2) - 1)).ToString("F1", CultureInfo.InvariantCulture);
                    else
                        _protections.Rows[3]["Basis"] = 0;
                        
                    // The indexer returns object, so += concatenates the text onto the stored
                    // value. Both branches therefore end with the " kVAR" unit, and the fallback
                    // branch reads as a zero kVAR basis.
                    _protections.Rows[3]["Basis"] += " kVAR";
                }
                catch
                {
                }
                // These assignments sit outside the try, so they still run if the kVAR step above
                // throws and its exception is swallowed. Rows 2 and 6 to 11 get no basis here.
                _protections.Rows[4]["Basis"] = this._dvr.CFG_RATED_KW.ToString("F1", CultureInfo.InvariantCulture) + " kW";
                _protections.Rows[5]["Basis"] = this._dvr.CFG_AVR_SP.ToString("F1", CultureInfo.InvariantCulture) + " V";
                _protections.Rows[12]["Basis"] = this._dvr.CFG_AVR_SP.ToString("F1", CultureInfo.InvariantCulture) + " V";
                _protections.Rows[13]["Basis"] = this._dvr.CFG_AVR_SP.ToString("F1", CultureInfo.InvariantCulture) + " V";
            }
        }

        /// <summary>
        /// Turns each PROT_IND indicator into an image with GetBitmap and stores it in
        /// IsEnabledImage for rows 0 to 30. Rows share indicators the same way they share enable
        /// flags in UpdateProtectionsEnableState. Rows 31 and 32 get no image here, so the guard
        /// needs only 31 rows.
        /// </summary>
        private void UpdateProtectionsIndState()
        {
            if (_protections.Rows.Count > 30)
            {
                _protections.Rows[0]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_CS_OV);
                _protections.Rows[1]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_CS_UV);
                _protections.Rows[2]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_CS_OE);
                _protections.Rows[3]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_CS_UE);
                _protections.Rows[4]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_CS_RP);
                _protections.Rows[5]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_CS_VIMB);
                _protections.Rows[6]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_PAR_START);
                _protections.Rows[7]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_PAR_SHUT);
                _protections.Rows[8]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCA_BAT_LOW);
                _protections.Rows[9]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCA_ST09);
                _protections.Rows[10]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCA_AUX_LOS);
                _protections.Rows[11]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_LOS);
                _protections.Rows[12]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_LOS);
                _protections.Rows[13]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_LOS);
                _protections.Rows[14]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_IFOC);
                _protections.Rows[15]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_CA_LOCAN);
                _protections.Rows[16]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_DVR_OT);
                _protections.Rows[17]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_DVR_OT);
                _protections.Rows[18]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST01);
                _protections.Rows[19]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST01);
                _protections.Rows[20]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST02);
                _protections.Rows[21]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST02);
                _protections.Rows[22]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST03);
                _protections.Rows[23]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST03);
                _protections.Rows[24]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST04);
                _protections.Rows[25]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST05);
                _protections.Rows[26]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST06);
                _protections.Rows[27]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCS_ST07);
                _protections.Rows[28]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCA_SWD);
                _protections.Rows[29]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCA_HWD);
                _protections.Rows[30]["IsEnabledImage"] = GetBitmap(this._dvr.PROT_IND_NCA_ST08);
            }
        }
        /// <summary>
        /// Writes the fixed display text for every row: description, threshold range, timer range
        /// and hysteresis range. These strings are only labels, and nothing in this method checks
        /// the device values against them. There is no row-count guard, so a table with fewer than
        /// 33 rows makes the row indexer throw part way through, after the earlier rows have
        /// already been written.
        /// </summary>
        public void UpdateProtectionsDataGrid()
        {
            DataTable dtProtections = this._protections;

            dtProtections.Rows[0]["Description"] = "Generator Over Voltage";
            dtProtections.Rows[0]["Range"] = "(5.0 - 20.0) %";
            dtProtections.Rows[0]["TimerRange"] = "(0.1 - 15.0) s";
            dtProtections.Rows[0]["HRange"] = "(0.0 -10.0) %";

            dtProtections.Rows[1]["Description"] = "Generator Under Voltage";
            dtProtections.Rows[1]["Range"] = "(5.0 - 50.0) %";
            dtProtections.Rows[1]["TimerRange"] = "(1.0 - 15.0) s";
            dtProtections.Rows[1]["HRange"] = "(0.0 -5.0) %";

            dtProtections.Rows[2]["Description"] = "Field Over Excitation";
            dtProtections.Rows[2]["Range"] = "(0.50 - 5.00) A";
            dtProtections.Rows[2]["TimerRange"] = "(1.0 - 15.0) s";
            dtProtections.Rows[2]["HRange"] = "(.500 -5.000) A";

            dtProtections.Rows[3]["Description"] = "Field Under Excitation";
            dtProtections.Rows[3]["Range"] = "(-100.0 to -5.0) %";
            dtProtections.Rows[3]["TimerRange"] = "(1.0 - 15.0) s";
            dtProtections.Rows[3]["HRange"] = "(0.0 -5.0) %";

            dtProtections.Rows[4]["Description"] = "Reverse Power";
            dtProtections.Rows[4]["Range"] = "(-100.0 to -5.0) %";
            dtProtections.Rows[4]["TimerRange"] = "(1.0 - 15.0) s";
            dtProtections.Rows[4]["HRange"] = "(0.0 -5.0) %";

            dtProtections.Rows[5]["Description"] = "Voltage Imbalance";
            dtProtections.Rows[5]["Range"] = "(20.0 - 35.0) %";
            dtProtections.Rows[5]["TimerRange"] = "(1.0 - 15.0) s";
            dtProtections.Rows[5]["HRange"] = "(0.0 -5.0) %";

            // Rows that are given only a Description keep whatever their other columns already
            // hold.
            dtProtections.Rows[6]["Description"] = "Paralleling Startup";

            dtProtections.Rows[7]["Description"] = "Paralleling Shutdown";

            dtProtections.Rows[8]["Description"] = "Gen Battery Voltage Low";
            dtProtections.Rows[8]["Range"] = "(10.50 - 13.00) V";

            dtProtections.Rows[9]["Description"] = "RTC Battery Low";
            dtProtections.Rows[9]["Range"] = "(1.0 - 3.5) V";

            dtProtections.Rows[10]["Description"] = "Loss of Aux Control Current";
            dtProtections.Rows[10]["Range"] = "(0.002 - 0.004) A";

            // This is the only timer range with no unit suffix, because the unit is given in the
            // description instead. UpdateProtectionsTimer formats this row with no decimals.
            dtProtections.Rows[11]["Description"] = "Loss of Sensing Timer (mS)";
            dtProtections.Rows[11]["TimerRange"] = "(10 - 1000)";

            dtProtections.Rows[12]["Description"] = "Loss of Sensing AVR1";
            dtProtections.Rows[12]["Range"] = "(10.0 - 40.0) %";

            dtProtections.Rows[13]["Description"] = "Loss of Sensing AVR3";
            dtProtections.Rows[13]["Range"] = "(20.0 - 35.0) %";

            dtProtections.Rows[14]["Description"] = "Instantaneous Field Over Current";
            // Row 14 has a fixed threshold and no matching PROT_LEVEL value, so its Threshold is
            // set here instead of in UpdateProtectionsThreshold.
            dtProtections.Rows[14]["Threshold"] = "11";
            dtProtections.Rows[14]["Range"] = "11 A";

            dtProtections.Rows[15]["Description"] = "Loss of CAN";
            dtProtections.Rows[15]["TimerRange"] = "(1.0 - 45.0) s";

            dtProtections.Rows[16]["Description"] = "Over Temperature Alarm";
            dtProtections.Rows[16]["Range"] = "(50 - 150) °C";

            dtProtections.Rows[17]["Description"] = "Over Temperature Shutdown";
            dtProtections.Rows[17]["Range"] = "(50 - 150) °C";

            dtProtections.Rows[18]["Description"] = "Regulator 3.3V Low";
            dtProtections.Rows[18]["Range"] = "(2.75 - 3.25) V";

            dtProtections.Rows[19]["Description"] = "Regulator 3.3V HI";
            dtProtections.Rows[19]["Range"] = "(3.50 - 3.75) V";

            dtProtections.Rows[20]["Description"] = "Regulator 5.0V Low";
            dtProtections.Rows[20]["Range"] = "(4.0 - 4.90) V";

            dtProtections.Rows[21]["Description"] = "Regulator 5.0V HI";
            dtProtections.Rows[21]["Range"] = "(5.10 - 6.00) V";

            dtProtections.Rows[22]["Description"] = "Regulator 9.0V Low";
            dtProtections.Rows[22]["Range"] = "(7.50 - 8.50) V";

            dtProtections.Rows[23]["Description"] = "Regulator 9.0V HI";
            dtProtections.Rows[23]["Range"] = "(11.00 - 13.00) V";

            dtProtections.Rows[24]["Description"] = "Checksum - Program";

            dtProtections.Rows[25]["Description"] = "Factory Settings";

            dtProtections.Rows[26]["Description"] = "Zero Field Current";
            dtProtections.Rows[26]["Range"] = "(0.050 - 0.400) A";

            dtProtections.Rows[27]["Description"] = "Watchdog Reset Counter";
            dtProtections.Rows[27]["Range"] = "(5 - 1000)";

            dtProtections.Rows[28]["Description"] = "Software Watchdog";

            dtProtections.Rows[29]["Description"] = "Hardware Watchdog";

            dtProtections.Rows[30]["Description"] = "LED Segment Current";
            dtProtections.Rows[30]["Range"] = "(0.001 - 0.200) A";

            dtProtections.Rows[31]["Description"] = "RTD Open Circuit";
            // Both RTD ranges lie outside ordinary temperatures. Their enable state is always
            // false in UpdateProtectionsEnableState, and their thresholds come straight from
            // PROT_LEVEL_NCA_OCKT and PROT_LEVEL_NCA_SCKT.
            dtProtections.Rows[31]["Range"] = "(261 - 500) °C";

            dtProtections.Rows[32]["Description"] = "RTD Short Circuit";
            dtProtections.Rows[32]["Range"] = "(-500 to -76) °C";
        }

        /// <summary>
        /// Refreshes the operating-modes view. It first raises the regulation-mode information
        /// notification, then copies the KP, KI and KD gains of the five loops (AVR, FCR, VAR, PF,
        /// PL) from _dvr into _OperatingModes under keys that repeat the _dvr member names. It then
        /// runs the group handlers and notifies the mode, CT-count, excitation and power-source
        /// properties.
        /// </summary>
        public void UpdateOperatingModes()
        {
            OnPropertyChanged("RegulationModeAdditionalInformaton");

            // Fifteen gain entries are written in total, three for each of the five loops. Any new
            // gain field needs both a _dvr member and a matching key here.
            _OperatingModes["GAIN_AVR_KP"] = this._dvr.GAIN_AVR_KP;
            _OperatingModes["GAIN_AVR_KI"] = this._dvr.GAIN_AVR_KI;
            _OperatingModes["GAIN_AVR_KD"] = this._dvr.GAIN_AVR_KD;

            _OperatingModes["GAIN_FCR_KP"] = this._dvr.GAIN_FCR_KP;
            _OperatingModes["GAIN_FCR_KI"] = this._dvr.GAIN_FCR_KI;
            _OperatingModes["GAIN_FCR_KD"] = this._dvr.GAIN_FCR_KD;

            _OperatingModes["GAIN_VAR_KP"] = this._dvr.GAIN_VAR_KP;
            _OperatingModes["GAIN_VAR_KI"] = this._dvr.GAIN_VAR_KI;
            _OperatingModes["GAIN_VAR_KD"] = this._dvr.GAIN_VAR_KD;

            _OperatingModes["GAIN_PF_KP"] = this._dvr.GAIN_PF_KP;
            _OperatingModes["GAIN_PF_KI"] = this._dvr.GAIN_PF_KI;
            _OperatingModes["GAIN_PF_KD"] = this._dvr.GAIN_PF_KD;

            _OperatingModes["GAIN_PL_KP"] = this._dvr.GAIN_PL_KP;
            _OperatingModes["GAIN_PL_KI"] = this._dvr.GAIN_PL_KI;
            _OperatingModes["GAIN_PL_KD"] = this._dvr.GAIN_PL_KD;

            // The gains are copied before the group handlers and property notifications run, so
            // anything those handlers read from _OperatingModes already holds the current values.
            this.Group0x53XXChanged();

            this.Group0x62XXChanged();

            // These notifications tell bindings to read the mode properties again. Each group of
            // related flags (regulation mode, number of CTs, VR excitation, excitation power
            // source) is raised as a whole so every option in a group updates together.
            this.OnPropertyChanged("RegulationModeIsAVR");
            this.OnPropertyChanged("RegulationModeIsAVR3");
            this.OnPropertyChanged("RegulationModeIsFCR");
            this.OnPropertyChanged("AutomaticVoltageControllerEnabled");
            this.OnPropertyChanged("RegulationModeIsAVR1");
            this.OnPropertyChanged("RegulationModeIsVAR");
            this.OnPropertyChanged("RegulationModeIsPowerFactor");
            this.OnPropertyChanged("NumberOfCTsIsNone");
            this.OnPropertyChanged("NumberOfCTsIsOne");
            this.OnPropertyChanged("NumberOfCTsIsThree");
            this.OnPropertyChanged("VRExcitationIsOff");
            this.OnPropertyChanged("VRExcitationIsOn");
            this.OnPropertyChanged("ExcitationPowerSourceIsShunt");
            this.OnPropertyChanged("ExcitationPowerSourceIsExternalSource");
            this.OnPropertyChanged("ExcitationPowerSourceIsPMGenerator");

            // The 0x63XX and 0x71XX group handlers run after the mode notifications, so they come
            // last in the refresh.
            Group0x63XXChanged();

            this.Group0x71XXChanged();

        }
        #endregion //Configuration
    }
}
