/*
 * Pushes edits from the protections grid and the limits panel into the _dvr model and lets the
 * view restore earlier values. Applying protections reads only rows whose RowState is Modified,
 * maps each row's Index to a fixed set of _dvr properties, then accepts the changes so the
 * accepted row versions become the undo baseline. Limits work differently: apply raises
 * LimitsApply and then copies the current _dvr values into string-keyed undo stores, which
 * LimitsUndo writes back and announces through OnPropertyChanged. The refresh and thermal commands
 * raise events whose handlers are attached by subscribers, so a click with no subscriber does
 * nothing beyond the shown steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.ViewModels
{
    using Utilities = DVR_Portal_2_0.Utilities.Utilities;
    partial class ConfigurationViewModel : ViewModelBase
    {
        /* Protections:Section */
        private void ProtectionsApplyCommandClicked()
        {
            // dlbuf is shared by every TryParse below and each parse overwrites it, so a value is
            // only read on the line right after its own successful parse.
            double dlbuf;
            // Only rows edited since the last AcceptChanges are visited. ToList is needed because
            // ForEach is a List method, and it fixes the set of rows before any _dvr property is
            // written. With no modified rows nothing reaches _dvr, but AcceptChanges and
            // ProtectionsApply still run.
            _protections.AsEnumerable().Where(x => x.RowState == DataRowState.Modified).ToList().ForEach(x =>
            {
                // Index must hold a boxed int, since the unboxing cast fails for any other type.
                // The column, not the row position, decides which _dvr properties a row drives.
                // Where a case has an enable flag it is written unconditionally, while numeric
                // cells are written only when their text parses.
                switch ((int) x["Index"])
                {
                    //Overvoltage
                    case 0:
                        // IsEnabled must be a bool; true maps to ENABLED and false to DISABLED.
                        _dvr.PROT_EN_CS_OV = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        // Parsing uses the invariant culture so a decimal point reads the same
                        // under any machine locale; text such as "12,5" fails under
                        // NumberStyles.Float and leaves PROT_LEVEL_CS_OV at its previous value,
                        // while "12.34" is stored as 12.3.
                        if (double.TryParse(x["Threshold"].ToString(),NumberStyles.Float, CultureInfo.InvariantCulture,out dlbuf))
                            _dvr.PROT_LEVEL_CS_OV = Math.Round(dlbuf, 1);
                        // Threshold, Timer and Hysteresis are parsed independently, so one bad
                        // cell does not block the other two from being applied.
                        if (double.TryParse(x["Timer"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_TIMER_CS_OV = Math.Round(dlbuf, 1);
                        // Hysteresis is rounded to one decimal in every row that has it, rows 0 to
                        // 5.
                        if (double.TryParse(x["Hysteresis"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_HYST_CS_OV = Math.Round(dlbuf, 1);
                        break;

                    //Undervoltage
                    case 1:
                        _dvr.PROT_EN_CS_UV = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_CS_UV = Math.Round(dlbuf, 1);
                        if (double.TryParse(x["Timer"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_TIMER_CS_UV = Math.Round(dlbuf, 1);
                        if (double.TryParse(x["Hysteresis"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_HYST_CS_UV = Math.Round(dlbuf, 1);
                        break;

                    //Overexcitation
                    case 2:
                        _dvr.PROT_EN_CS_OE = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        // Overexcitation keeps two decimals for its threshold, unlike its
                        // neighbours, so "1.237" is stored as 1.24 rather than 1.2.
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_CS_OE = Math.Round(dlbuf, 2);
                        if (double.TryParse(x["Timer"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_TIMER_CS_OE = Math.Round(dlbuf, 1);
                        if (double.TryParse(x["Hysteresis"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_HYST_CS_OE = Math.Round(dlbuf, 1);
                        break;

                    //Underexcitation
                    case 3:
                        _dvr.PROT_EN_CS_UE = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_CS_UE = Math.Round(dlbuf, 1);
                        if (double.TryParse(x["Timer"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_TIMER_CS_UE = Math.Round(dlbuf, 1);
                        if (double.TryParse(x["Hysteresis"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_HYST_CS_UE = Math.Round(dlbuf, 1);
                        break;

                    //Reverse Power
                    case 4:
                        _dvr.PROT_EN_CS_RP = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_CS_RP = Math.Round(dlbuf, 1);
                        if (double.TryParse(x["Timer"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_TIMER_CS_RP = Math.Round(dlbuf, 1);
                        if (double.TryParse(x["Hysteresis"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_HYST_CS_RP = Math.Round(dlbuf, 1);
                        break;

                    //Voltage imbalance
                    case 5:
                        _dvr.PROT_EN_CS_VIMB = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_CS_VIMB = Math.Round(dlbuf, 1);
                        if (double.TryParse(x["Timer"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_TIMER_CS_VIMB = Math.Round(dlbuf, 1);
                        if (double.TryParse(x["Hysteresis"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_HYST_CS_VIMB = Math.Round(dlbuf, 1);
                        break;

                    //Loss of field
                    case 6:
                        // Rows 6 and 7 carry only an enable flag; any Threshold, Timer or
                        // Hysteresis text in those rows is ignored.
                        _dvr.PROT_EN_NCS_PAR_START = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        break;

                    //Protective Hard Shutdown
                    case 7:
                        _dvr.PROT_EN_NCS_PAR_SHUT = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        break;

                    //Battery Circuit
                    case 8:
                        _dvr.PROT_EN_NCA_BAT_LOW = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        // Rounding precision differs by row: two decimals here and in rows 18 to
                        // 23, three for rows 10, 26 and 30, and none for the timer in row 11.
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCA_BAT_LOW = Math.Round(dlbuf, 2);
                        break;

                    //Collector Diode Monitor
                    case 9:
                        _dvr.PROT_EN_NCA_ST09 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                             _dvr.PROT_LEVEL_NCA_ST09 = Math.Round(dlbuf, 1);
                        break;

                    //Auxiliary Current Loss
                    case 10:
                        _dvr.PROT_EN_NCA_AUX_LOS = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                         if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCA_AUX_LOS = Math.Round(dlbuf, 3);
                        break;

                    //FCT1 Loss Timer
                    case 11:
                        // Rows 11, 12 and 13 all write PROT_EN_NCS_LOS. When more than one of them
                        // is modified in a single apply, rows are handled in table order and the
                        // last one's IsEnabled wins, so the flag can differ from what an earlier
                        // row shows.
                        _dvr.PROT_EN_NCS_LOS = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        // Math.Round with zero digits sends halves to the even neighbour, so "6.5"
                        // becomes 6 and "7.5" becomes 8.
                        if (double.TryParse(x["Timer"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_TIMER_LOS = Math.Round(dlbuf, 0);
                        break;

                    //FCT1 Loss Shutdown
                    case 12:
                        _dvr.PROT_EN_NCS_LOS = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCS_LOS_AVR1 = Math.Round(dlbuf, 1);
                        break;

                    //FCT3 Loss Shutdown
                    case 13:
                        _dvr.PROT_EN_NCS_LOS = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCS_LOS_AVR3 = Math.Round(dlbuf, 1);
                        break;

                    //Logic Fault
                    case 14:
                        // Row 14, like rows 24, 25, 28 and 29, only toggles an enable flag.
                        _dvr.PROT_EN_NCS_IFOC = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        break;

                    //UFLS
                    case 15:
                        _dvr.PROT_EN_CA_LOCAN = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Timer"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_TIMER_CA_LOCAN = Math.Round(dlbuf, 1);
                        break;

                    //Thermal Amb 
                    case 16:
                        // Rows 16 and 17 share PROT_EN_NCS_OT in the same last-writer way as rows
                        // 11 to 13, while each sets its own level.
                        _dvr.PROT_EN_NCS_OT = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        // The range test keeps Convert.ToUInt16 from throwing OverflowException.
                        // Inside the range Convert rounds to the nearest integer with halves to
                        // even, so "45.5" gives 46 and "44.5" gives 44, while "-1" or "70000"
                        // leave the level unchanged.
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf) && dlbuf >= UInt16.MinValue && dlbuf <= UInt16.MaxValue)
                            _dvr.PROT_LEVEL_NCS_DVR_OTA = Convert.ToUInt16(dlbuf);
                        break;

                    //Thermal Sink 
                    case 17:
                        _dvr.PROT_EN_NCS_OT = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf) && dlbuf >= UInt16.MinValue && dlbuf <= UInt16.MaxValue)
                            _dvr.PROT_LEVEL_NCS_DVR_OTS= Convert.ToUInt16(dlbuf);
                        break;

                    //IGBT Heatsink
                    case 18:
                        // Rows 18 and 19, 20 and 21, and 22 and 23 come in pairs that share one
                        // enable flag but set separate LO and HI levels.
                        _dvr.PROT_EN_NCS_ST01 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCS_ST01_LO = Math.Round(dlbuf, 2);
                        break;

                    //IGBT Heatsink
                    case 19:
                        _dvr.PROT_EN_NCS_ST01 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCS_ST01_HI = Math.Round(dlbuf, 2);
                        break;

                    //Column
                    case 20:
                        _dvr.PROT_EN_NCS_ST02 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCS_ST02_LO = Math.Round(dlbuf, 2);
                        break;

                    //Column
                    case 21:
                        _dvr.PROT_EN_NCS_ST02 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCS_ST02_HI = Math.Round(dlbuf, 2);
                        break;

                    //Backboard
                    case 22:
                        _dvr.PROT_EN_NCS_ST03 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCS_ST03_LO = Math.Round(dlbuf, 2);
                        break;

                    //Backboard
                    case 23:
                        _dvr.PROT_EN_NCS_ST03 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCS_ST03_HI = Math.Round(dlbuf, 2);
                        break;

                    //Backplate
                    case 24:
                        _dvr.PROT_EN_NCS_ST04 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        break;

                    //Power Component
                    case 25:
                        _dvr.PROT_EN_NCS_ST05 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        break;

                    //Rectifier Wedge
                    case 26:
                        _dvr.PROT_EN_NCS_ST06 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCS_ST06 = Math.Round(dlbuf, 3);
                        break;

                    //DVR OTW
                    case 27:
                        _dvr.PROT_EN_NCS_ST07 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        // Same UInt16 range guard as the thermal rows, with the same rounding on
                        // conversion.
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf) && dlbuf >= UInt16.MinValue && dlbuf <= UInt16.MaxValue)
                            _dvr.PROT_LEVEL_NCS_ST07 = Convert.ToUInt16(dlbuf);
                        break;

                    //Miscellaneous:SW Disable
                    case 28:
                        _dvr.PROT_EN_NCA_SWD = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        break;

                    //Miscellaneous:HW Disable | ST08
                    case 29:
                        _dvr.PROT_EN_NCA_HWD = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;
                        break;
                    
                    //Miscellaneous:ST08
                    case 30:
                        _dvr.PROT_EN_NCA_ST08 = ((bool)x["IsEnabled"] == true) ? DVR.EnableStatus.ENABLED : DVR.EnableStatus.DISABLED;

                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf))
                            _dvr.PROT_LEVEL_NCA_ST08 = Math.Round(dlbuf, 3);
                        break;
                    
                    // Rows 31 and 32 have no enable flag; only the threshold is written.
                    case 31: /* Over current trip  */
                        // The test here is against Int16, so negative values down to -32768 are
                        // accepted and anything outside that span is skipped rather than
                        // overflowing in Convert.ToInt16.
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf) && dlbuf >= Int16.MinValue && dlbuf <= Int16.MaxValue)
                            _dvr.PROT_LEVEL_NCA_OCKT = Convert.ToInt16(dlbuf);
                        break;

                    case 32: /* Over current scale */
                        if (double.TryParse(x["Threshold"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dlbuf) && dlbuf >= Int16.MinValue && dlbuf <= Int16.MaxValue)
                            _dvr.PROT_LEVEL_NCA_SCKT = Convert.ToInt16(dlbuf);
                        break;
                    // return inside the lambda ends only this row's handling, so an unknown Index
                    // is skipped and the remaining modified rows are still processed.
                    default:
                        return;
                }
            });
            // Accepting after the loop makes every row Unchanged, so the next apply sees only new
            // edits and a later RejectChanges rolls back only to these values. Rows whose cells
            // failed to parse are accepted as well, with their text kept in the table.
            _protections.AcceptChanges();
            // Raised only after _dvr has been written and the table accepted, so a handler reading
            // either sees the applied state.
            ProtectionsApply?.Invoke(this, EventArgs.Empty);
       
        }

        private void ProtectionsUndo()
        {
            // A null or empty table is logged and the method returns without calling
            // RejectChanges.
            if (_protections == null || _protections.Rows.Count <= 0)
            {
                Utilities.Logger.Warn("Undo invoked, but _protections has zero entries");
                return;
            }
            // RejectChanges restores each modified row to its last accepted values and removes
            // rows added since then; UpdateProtectionSettings is called only after this rollback.
            _protections.RejectChanges();
            UpdateProtectionSettings();
        }

        private void ProtectionsUndoCommandClicked()
        {
            ProtectionsUndo();
        }

        public event EventHandler ProtectionsRefresh;

        /// <summary>
        /// Only raises ProtectionsRefresh; with no subscriber the click has no effect.
        /// </summary>
        public void ProtectionsRefreshCommandClicked()
        {
            ProtectionsRefresh?.Invoke(this, EventArgs.Empty);
        }

        /* ViewModelToView Interface for Limits Section */
        public event EventHandler LimitsApply;
        /// <summary>
        /// These events carry EventArgs.Empty and this class part only raises them, leaving the
        /// work to subscribers.
        /// </summary>
        public event EventHandler LimitsRefresh;
        public event EventHandler ThermalProtectionsApply;
        public event EventHandler ThermalProtectionsRefresh;

        public void LimitsApplyCommandClicked()
        {
            // The event fires before the snapshot, so any _dvr value a handler changes is the
            // value LimitsUndo will later restore.
            LimitsApply?.Invoke(this, EventArgs.Empty);
            // Enable states are stored as their int values and cast back to DVR.EnableStatus on
            // undo. All eight Limits keys are written together here, which LimitsUndo relies on
            // when it tests for just one of them.
            _protectionSettingsNumericUndo["Limits:PROT_EN_LIM_FCL"] = (int)_dvr.PROT_EN_LIM_FCL;
            _protectionSettingsNumericUndo["Limits:PROT_EN_LIM_PL"] = (int)_dvr.PROT_EN_LIM_PL;
            _protectionSettingsNumericUndo["Limits:PROT_LEVEL_LIM_FCL"] = _dvr.PROT_LEVEL_LIM_FCL;
            _protectionSettingsNumericUndo["Limits:CFG_AVR_RAMP_TIME"] = _dvr.CFG_AVR_RAMP_TIME;
            _protectionSettingsNumericUndo["Limits:CFG_MIN_START_VOLTAGE"] = _dvr.CFG_MIN_START_VOLTAGE;
            _protectionSettingsNumericUndo["Limits:CFG_UTIL_PT_RATIO"] = _dvr.CFG_UTIL_PT_RATIO;
            _protectionSettingsNumericUndo["Limits:CFG_VMATCH_BAND"] = _dvr.CFG_VMATCH_BAND;
            _protectionSettingsNumericUndo["Limits:PROT_LEVEL_LIM_PL"] = _dvr.PROT_LEVEL_LIM_PL;
            // Rated kW goes into _setPointsNumeric rather than the Limits undo store, and
            // LimitsUndo reads it back from there.
            _setPointsNumeric["CFG_RATED_KW"] = _dvr.CFG_RATED_KW;
        }

        private void LimitsUndo()
        {
            // One key stands for the whole snapshot because LimitsApplyCommandClicked writes every
            // Limits key in one pass; before the first apply this branch is skipped and the
            // warning below is logged instead.
            if (_protectionSettingsNumericUndo.ContainsKey("Limits:PROT_EN_LIM_FCL"))
            {
                _dvr.PROT_EN_LIM_FCL = (DVR.EnableStatus)_protectionSettingsNumericUndo["Limits:PROT_EN_LIM_FCL"];
                _dvr.PROT_EN_LIM_PL = (DVR.EnableStatus)_protectionSettingsNumericUndo["Limits:PROT_EN_LIM_PL"];
                _dvr.PROT_LEVEL_LIM_FCL = _protectionSettingsNumericUndo["Limits:PROT_LEVEL_LIM_FCL"];
                // Ramp time is narrowed back to ushort, while the other levels are assigned
                // without a cast.
                _dvr.CFG_AVR_RAMP_TIME = (ushort)_protectionSettingsNumericUndo["Limits:CFG_AVR_RAMP_TIME"];
                 _dvr.CFG_MIN_START_VOLTAGE = _protectionSettingsNumericUndo["Limits:CFG_MIN_START_VOLTAGE"];
                 _dvr.CFG_UTIL_PT_RATIO = _protectionSettingsNumericUndo["Limits:CFG_UTIL_PT_RATIO"];
                 _dvr.CFG_VMATCH_BAND = _protectionSettingsNumericUndo["Limits:CFG_VMATCH_BAND"];
                 _dvr.PROT_LEVEL_LIM_PL = _protectionSettingsNumericUndo["Limits:PROT_LEVEL_LIM_PL"];
                _dvr.CFG_RATED_KW = _setPointsNumeric["CFG_RATED_KW"];

                // Each restored value is announced by its view-model property name; for the two
                // enable flags these names differ from the _dvr property names.
                OnPropertyChanged(nameof(FieldCurrentLimitIsEnabled));
                OnPropertyChanged(nameof(PowerLimitIsEnabled));
                OnPropertyChanged(nameof(PROT_LEVEL_LIM_FCL));
                OnPropertyChanged(nameof(CFG_AVR_RAMP_TIME));
                OnPropertyChanged(nameof(CFG_MIN_START_VOLTAGE));
                OnPropertyChanged(nameof(CFG_UTIL_PT_RATIO));
                OnPropertyChanged(nameof(CFG_VMATCH_BAND));
                OnPropertyChanged(nameof(PROT_LEVEL_LIM_PL));
                OnPropertyChanged(nameof(CFG_RATED_KW));

            }
            else
            {
                Utilities.Logger.Warn("Undo invoked, but _protectionSettingsNumericUndo has zero entries");

            }
        }
        private void LimitsUndoCommandClicked()
        {
            LimitsUndo();
        }

        public void LimitsRefreshCommandClicked()
        {
            LimitsRefresh?.Invoke(this, EventArgs.Empty);
        }

        private void ThermalProtectionsApplyCommandClicked()
        {
            // Handlers run synchronously, so UpdateProtectionSettingsThermal is called only after
            // every ThermalProtectionsApply subscriber has returned.
            ThermalProtectionsApply?.Invoke(this, EventArgs.Empty);
            UpdateProtectionSettingsThermal();
        }


    }
}
