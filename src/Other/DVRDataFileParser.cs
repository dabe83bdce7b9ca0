/*
 * Reads one preset's regulator settings from a settings XML document and writes them onto a DVR
 * model, checking each value against a limits XML document with the same layout. Parse works
 * through the tabs in order: operating modes, setpoints, protections, temperature, CAN bus,
 * digital I/O and advanced. For each tab it takes the same-named section under the VRDOCUMENT root
 * of both documents. Every field goes through a protected helper: ParseEnum or ParseFrameSizeEnum
 * for a choice from a comma list, GetDouble or GetDoubleSpecialValidation for a number bounded by
 * LoLimit and HiLimit, and GetString for a length-limited label. Unsupported or out-of-range
 * values are replaced by a limit or by the first allowed entry, and a message is appended to the
 * caller's list. IsFileSupported is a separate check of the root element and its Specification and
 * UnitType attributes that reports failures in a message box.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.Other
{
    using Utilities = DVR_Portal_2_0.Utilities.Utilities;
    /// <summary>
    /// Responsible for parsing DVR data from an XML the Advanced Settings XML format into a DVR object.
    /// </summary>
    public class DVRDataFileParser
    {
        /// <summary>
        /// Parses a DVR settings XML in the file format defined by the UI design spec into a DVR object.
        /// </summary>
        /// <param name="dvr">Where the DVR settings will be written to.</param>
        /// <param name="settingsSource">Source of the DVR settings.</param>
        /// <param name="settingsLimits">Source of the DVR settings min-max values.</param>
        /// <param name="preset">Preset to be read as current setting.</param>
        /// <param name="parseMessages">Parse warnings and diagnostic messages generated while reading the file.</param>
        /// <returns>Returns true if successful.</returns>
        public virtual bool Parse(DVR dvr, XDocument settingsSource, XDocument settingsLimits, string preset, List<string> parseMessages)
        {
            // The DVR is both the target of every assignment and the source of the current enum
            // values passed to ParseEnum, so it has to exist before any section is read.
            if (dvr == null)
            {
                throw new ArgumentException("DVR cannot be null.");
            }

            if (settingsSource == null)
            {
                throw new ArgumentException("xmlSource cannot be null.");
            }

            // The preset is used as an element name under every setting, as in
            // Setting/Preset/value, so every helper depends on it. An empty name cannot form an
            // XName, which is why it is refused before any lookup.
            if (string.IsNullOrEmpty(preset))
            {
                throw new ArgumentException("Preset cannot be null or empty.");
            }

            #region Operating Modes Tab
            // XContainer.Element returns null for an absent name. A source without the VRDOCUMENT
            // root throws NullReferenceException on this line. A missing section leaves this
            // variable null, and the first helper that reads from it then throws.
            var operationalModesSection = settingsSource.Element("VRDOCUMENT").Element(Fields.OperatingModes);
            // The limits document holds limit data in place of per-preset values. For an enum
            // setting, the element text is a comma-separated list of allowed entries. For a
            // numeric setting, the element has LoLimit and HiLimit children. For a label, it has a
            // HiLimit child that holds the maximum length.
            var operationalModesLimitsSection = settingsLimits.Element("VRDOCUMENT").Element(Fields.OperatingModes);

            // Each enum read passes the DVR's present value as the fallback. ParseEnum returns
            // that fallback only when the supported list has no entries.
            dvr.CFG_REG_MODE =
                ParseEnum<DVR.RegulationMode>(operationalModesSection, Fields.RegulationMode, dvr.CFG_REG_MODE, operationalModesLimitsSection, preset, parseMessages);
            // The count is kept in a local first so the model check below can correct it before it
            // is written to the DVR.
            var numberCurrentTransformers =
                ParseEnum<DVR.NumberOfCurrentTransformers>(operationalModesSection, Fields.CurrentSensingPhases, dvr.CFG_NUM_CT, operationalModesLimitsSection, preset, parseMessages);
            // Example: for a DVR2400 whose preset says 3, CFG_NUM_CT ends up as _0. This case is
            // allowed by the limits list, so no entry is added to parseMessages.
            if (dvr.regulatorType == RegulatorType.DVR2400 && numberCurrentTransformers == DVR.NumberOfCurrentTransformers._3)
            {
                // This correction goes only to the application logger, so a caller that shows
                // parseMessages will not see it.
                Utilities.Logger.Warn("A DVR2400 cannot have 3 transformers. Set CFG_NUM_CT to 0.");
                numberCurrentTransformers = DVR.NumberOfCurrentTransformers._0;
            }
            dvr.CFG_NUM_CT = numberCurrentTransformers;

            // When this read is skipped, CFG_EX_SOURCE keeps whatever value the DVR already held
            // before Parse was called.
            if (dvr.regulatorType != RegulatorType.DVR2400) // DVR2400 excitation power source is fixed to shunt exciter
            {
                dvr.CFG_EX_SOURCE =
                    ParseEnum<DVR.InputPowerSource>(operationalModesSection, Fields.ExcitationPowerSource, dvr.CFG_EX_SOURCE, operationalModesLimitsSection, preset, parseMessages);
            }
            // Frame size has its own parser because its enum descriptions start with an underscore
            // and its list match is case-sensitive.
            dvr.CFG_FSIZE =
                ParseFrameSizeEnum<DVR.FrameSize>(operationalModesSection, Fields.GeneratorFrameSize, dvr.CFG_FSIZE, operationalModesLimitsSection, preset, parseMessages);
            // Gains are clamped, not rejected. With LoLimit 0 and HiLimit 100, a Kp of 120 is
            // stored as 100 and a message naming the preset is added.
            dvr.GAIN_AVR_KP =
                GetDouble(operationalModesSection, Fields.AVRKp, operationalModesLimitsSection, preset, parseMessages);
            dvr.GAIN_AVR_KI =
                GetDouble(operationalModesSection, Fields.AVRKi, operationalModesLimitsSection, preset, parseMessages);
            dvr.GAIN_AVR_KD =
                GetDouble(operationalModesSection, Fields.AVRKd, operationalModesLimitsSection, preset, parseMessages);
            dvr.GAIN_FCR_KP =
                GetDouble(operationalModesSection, Fields.FCRKp, operationalModesLimitsSection, preset, parseMessages);
            dvr.GAIN_FCR_KI =
                GetDouble(operationalModesSection, Fields.FCRKi, operationalModesLimitsSection, preset, parseMessages);
            // The three power-regulation gains on a DVR2400 keep their prior values, because
            // nothing below writes them for that model.
            if (dvr.regulatorType != RegulatorType.DVR2400) // DVR2400 does not have gains for power regulation.
            {
                dvr.GAIN_PL_KP =
                    GetDouble(operationalModesSection, Fields.KWKp, operationalModesLimitsSection, preset, parseMessages);
                dvr.GAIN_PL_KI =
                    GetDouble(operationalModesSection, Fields.KWKi, operationalModesLimitsSection, preset, parseMessages);
                dvr.GAIN_PL_KD =
                    GetDouble(operationalModesSection, Fields.KWKd, operationalModesLimitsSection, preset, parseMessages);
            }
            dvr.GAIN_VAR_KP =
                GetDouble(operationalModesSection, Fields.KVARKp, operationalModesLimitsSection, preset, parseMessages);
            dvr.GAIN_VAR_KI =
                GetDouble(operationalModesSection, Fields.KVARKi, operationalModesLimitsSection, preset, parseMessages);
            dvr.GAIN_VAR_KD =
                GetDouble(operationalModesSection, Fields.KVARKd, operationalModesLimitsSection, preset, parseMessages);
            dvr.GAIN_PF_KP =
                GetDouble(operationalModesSection, Fields.PFKp, operationalModesLimitsSection, preset, parseMessages);
            dvr.GAIN_PF_KI =
                GetDouble(operationalModesSection, Fields.PFKi, operationalModesLimitsSection, preset, parseMessages);
            dvr.GAIN_PF_KD =
                GetDouble(operationalModesSection, Fields.PFKd, operationalModesLimitsSection, preset, parseMessages);
            #endregion

            #region Setpoints Tab
            // The setpoints section has the same two-level layout as the operating modes section:
            // setting element, then a child named by the preset.
            var setPointsSection = settingsSource.Element("VRDOCUMENT").Element(Fields.SetPoints);
            var setPointsLimitsSection = settingsLimits.Element("VRDOCUMENT").Element(Fields.SetPoints);

            dvr.CFG_AVR_SP =
                GetDouble(setPointsSection, Fields.RegulatorVoltageSetPoint, setPointsLimitsSection, preset, parseMessages);
            dvr.CFG_FCR_SP =
                GetDouble(setPointsSection, Fields.FieldCurrentSetPoint, setPointsLimitsSection, preset, parseMessages);
            dvr.CFG_VAR_SP =
                GetDouble(setPointsSection, Fields.VarsSetPoint, setPointsLimitsSection, preset, parseMessages);
            // Power factor is the only setpoint read with the signed validation. That helper
            // treats negative and non-negative values as two separate bands, so it does not apply
            // the plain LoLimit to HiLimit clamp.
            dvr.CFG_PF_SP =
                GetDoubleSpecialValidation(setPointsSection, Fields.PowerFactorSetPoint, setPointsLimitsSection, preset, parseMessages);
            dvr.PROT_LEVEL_LIM_UF =
                GetDouble(setPointsSection, Fields.UnderfrequencyKnee, setPointsLimitsSection, preset, parseMessages);
            dvr.CFG_UF_SLOPE =
                GetDouble(setPointsSection, Fields.UnderfrequencySlope, setPointsLimitsSection, preset, parseMessages);
            dvr.CFG_DROOP_PERCENT =
                GetDouble(setPointsSection, Fields.Droop, setPointsLimitsSection, preset, parseMessages);
            dvr.CFG_AUX_SCALE =
                GetDouble(setPointsSection, Fields.AuxInputScaleFactor, setPointsLimitsSection, preset, parseMessages);
            dvr.CFG_PT_RATIO =
                GetDouble(setPointsSection, Fields.PTRatio, setPointsLimitsSection, preset, parseMessages);
            dvr.CFG_CT_RATIO =
                GetDouble(setPointsSection, Fields.CTRatio, setPointsLimitsSection, preset, parseMessages);
            // The auxiliary input type is read for every model. The range and dynamic slope
            // polarity that follow are read only for models other than the DVR2400.
            dvr.CFG_AUX_TYPE =
                ParseEnum<DVR.AuxiliaryInputType>(setPointsSection, Fields.AuxInputType, dvr.CFG_AUX_TYPE, setPointsLimitsSection, preset, parseMessages);
            if (dvr.regulatorType != RegulatorType.DVR2400) // DVR2400 aux input range is not configurable.
            {
                dvr.CFG_AUX_RANGE =
                    ParseEnum<DVR.AuxiliaryVoltageRangeSelection>(setPointsSection, Fields.AuxVoltageRange, dvr.CFG_AUX_RANGE, setPointsLimitsSection, preset, parseMessages);
                dvr.POL_DYNAMIC_SLOPE =
                    ParseEnum<DVR.SignalPolarity>(setPointsSection, Fields.DynamicSlope, dvr.POL_DYNAMIC_SLOPE, setPointsLimitsSection, preset, parseMessages);
            }
            // Rated power and rated power factor use the plain clamp. This differs from the power
            // factor setpoint above, so values here are bounded by LoLimit and HiLimit as written.
            dvr.CFG_RATED_KW =
                GetDouble(setPointsSection, Fields.RatedPower, setPointsLimitsSection, preset, parseMessages);
            dvr.CFG_RATED_PF =
                GetDouble(setPointsSection, Fields.RatedPowerFactor, setPointsLimitsSection, preset, parseMessages);
            #endregion
            #region Protections Tab
            // The protections section supplies enable flags, levels, timers and hysteresis values.
            // Each one is validated independently, so no rule ties a level to its own hysteresis.
            var protectionsSection = settingsSource.Element("VRDOCUMENT").Element(Fields.ProtectionSettings);
            var protectionsLimitsSection = settingsLimits.Element("VRDOCUMENT").Element(Fields.ProtectionSettings);

            // OV
            dvr.PROT_EN_CS_OV =
                ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.OVEnabled, dvr.PROT_EN_CS_OV, protectionsLimitsSection, preset, parseMessages);
            // Each protection group follows the same pattern: an enable flag read as EnableStatus,
            // then level, timer and hysteresis as clamped doubles, all from the same pair of
            // sections.
            dvr.PROT_LEVEL_CS_OV =
                GetDouble(protectionsSection, Fields.OVLevel, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_TIMER_CS_OV =
                GetDouble(protectionsSection, Fields.OVTimer, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_HYST_CS_OV =
                GetDouble(protectionsSection, Fields.OVHysteresis, protectionsLimitsSection, preset, parseMessages);

            // UV
            dvr.PROT_EN_CS_UV =
                ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.UVEnabled, dvr.PROT_EN_CS_UV, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_LEVEL_CS_UV =
                GetDouble(protectionsSection, Fields.UVLevel, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_TIMER_CS_UV =
                GetDouble(protectionsSection, Fields.UVTimer, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_HYST_CS_UV =
                GetDouble(protectionsSection, Fields.UVHysteresis, protectionsLimitsSection, preset, parseMessages);

            // OE
            dvr.PROT_EN_CS_OE =
                ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.OEEnabled, dvr.PROT_EN_CS_OE, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_LEVEL_CS_OE =
                GetDouble(protectionsSection, Fields.OELevel, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_TIMER_CS_OE =
                GetDouble(protectionsSection, Fields.OETimer, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_HYST_CS_OE =
                GetDouble(protectionsSection, Fields.OEHysteresis, protectionsLimitsSection, preset, parseMessages);

            // UE
            dvr.PROT_EN_CS_UE =
                ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.UnderExcitationEnabled, dvr.PROT_EN_CS_UE, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_LEVEL_CS_UE =
                GetDouble(protectionsSection, Fields.UnderExcitationFault, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_TIMER_CS_UE =
                GetDouble(protectionsSection, Fields.UnderExcitationTimer, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_HYST_CS_UE =
                GetDouble(protectionsSection, Fields.UnderExcitationHysteresis, protectionsLimitsSection, preset, parseMessages);

            // RCP
            dvr.PROT_EN_CS_RP =
                ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.ReversePowerEnabled, dvr.PROT_EN_CS_RP, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_LEVEL_CS_RP =
                GetDouble(protectionsSection, Fields.ReversePowerThreshold, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_TIMER_CS_RP =
                GetDouble(protectionsSection, Fields.ReversePowerTimer, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_HYST_CS_RP =
                GetDouble(protectionsSection, Fields.ReversePowerHysteresis, protectionsLimitsSection, preset, parseMessages);

            // Voltage Imbalance
            dvr.PROT_EN_CS_VIMB =
                            ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.VoltageImbalanceEnabled, dvr.PROT_EN_CS_VIMB, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_LEVEL_CS_VIMB =
                GetDouble(protectionsSection, Fields.VoltageImbalance, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_TIMER_CS_VIMB =
                GetDouble(protectionsSection, Fields.VoltageImbalanceTimer, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_HYST_CS_VIMB =
                GetDouble(protectionsSection, Fields.VoltageImbalanceHysteresis, protectionsLimitsSection, preset, parseMessages);

            // Paralleling
            dvr.PROT_EN_NCS_PAR_START =
                ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.ParallelingStartUpEnabled, dvr.PROT_EN_NCS_PAR_START, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_EN_NCS_PAR_SHUT =
                ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.ParallelingShutdownEnabled, dvr.PROT_EN_NCS_PAR_SHUT, protectionsLimitsSection, preset, parseMessages);

            // LOAD
            dvr.PROT_LEVEL_NCA_AUX_LOS =
                GetDouble(protectionsSection, Fields.LossOfAuxInputControl, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_EN_NCS_LOS =
                ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.GeneratorLossAVR1Enabled, dvr.PROT_EN_NCS_LOS, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_LEVEL_NCS_LOS_AVR1 =
                GetDouble(protectionsSection, Fields.GeneratorLossAVR1, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_EN_NCS_LOS =
              ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.GeneratorLossAVR3Enabled, dvr.PROT_EN_NCS_LOS, protectionsLimitsSection, preset, parseMessages);
            dvr.PROT_LEVEL_NCS_LOS_AVR3 =
                GetDouble(protectionsSection, Fields.GeneratorLossAVR3, protectionsLimitsSection, preset, parseMessages);
            // The loss-of-sensing timer is one shared value for the sensing-loss entries above,
            // and it is clamped like any other double.
            dvr.PROT_TIMER_LOS =
                GetDouble(protectionsSection, Fields.LossOfSensingTimer, protectionsLimitsSection, preset, parseMessages);

            // For a DVR2400 the CAN loss-of-communication enable and timer are not read, so the
            // DVR keeps its prior values for both.
            if (dvr.regulatorType != RegulatorType.DVR2400)
            {
                dvr.PROT_EN_CA_LOCAN =
                    ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.LossOfCANCommunicationEnable, dvr.PROT_EN_CA_LOCAN, protectionsLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CA_LOCAN =
                    GetDouble(protectionsSection, Fields.LossOfCANCommunicationTimer, protectionsLimitsSection, preset, parseMessages);
            }

            dvr.PROT_LEVEL_LIM_FCL =
                GetDouble(protectionsSection, Fields.FieldCurrentLimit, protectionsLimitsSection, preset, parseMessages);
            // GetDouble clamps first, and the cast to ushort then drops any fraction. For example,
            // a ramp time of 7.9 within limits is stored as 7.
            dvr.CFG_AVR_RAMP_TIME =
                    (ushort)GetDouble(protectionsSection, Fields.SoftStartRampTime, protectionsLimitsSection, preset, parseMessages);

            if (dvr.regulatorType != RegulatorType.DVR2400)
            {
                dvr.PROT_EN_LIM_PL =
                    ParseEnum<DVR.EnableStatus>(protectionsSection, Fields.EnablePowerLimit, dvr.PROT_EN_LIM_PL, protectionsLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_LIM_PL =
                    GetDouble(protectionsSection, Fields.PowerLimit, protectionsLimitsSection, preset, parseMessages);
                // The PT ratio is optional in the source. When its element is absent, the DVR
                // keeps its prior value. When the element is present, the limits document must
                // also contain it, or GetDouble throws.
                if (protectionsSection.Element(Fields.PotentialTransformerRatio) != null)
                {
                    dvr.CFG_UTIL_PT_RATIO =
                        GetDouble(protectionsSection, Fields.PotentialTransformerRatio, protectionsLimitsSection, preset, parseMessages);
                }
                // Same optional rule as the PT ratio: the voltage matching band is read only if
                // the source section contains that element.
                if (protectionsSection.Element(Fields.VoltageMatchingBand) != null)
                {
                    dvr.CFG_VMATCH_BAND =
                        GetDouble(protectionsSection, Fields.VoltageMatchingBand, protectionsLimitsSection, preset, parseMessages);
                }
            }

            // This optional check sits outside the DVR2400 block, so the minimum startup voltage
            // is read for any regulator type whose file includes it.
            if (protectionsSection.Element(Fields.MinimumStartupVoltageInStandby) != null)
            {
                dvr.CFG_MIN_START_VOLTAGE =
                        GetDouble(protectionsSection, Fields.MinimumStartupVoltageInStandby, protectionsLimitsSection, preset, parseMessages);
            }
            #endregion
            #region Temperature Tab
            // Both lookups return null when the section is absent. Nothing fails until a helper
            // reads from the returned element.
            var thermalSection = settingsSource.Element("VRDOCUMENT").Element(Fields.ThermalProtections);
            var thermalLimitsSection = settingsLimits.Element("VRDOCUMENT").Element(Fields.ThermalProtections);

            // RTD1
            if (dvr.regulatorType != RegulatorType.DVR2400)
            {
                // Each of the eight RTD pre-alarm groups reads an enable flag, a level, a timer
                // and a hysteresis, using the same four-step order.
                dvr.PROT_EN_CA_TPA1 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD1PreAlarm, dvr.PROT_EN_CA_TPA1, thermalLimitsSection, preset, parseMessages);
                // The int cast truncates toward zero after clamping. For example, 85.6 is stored
                // as 85 and -12.7 as -12.
                dvr.PROT_LEVEL_CA_TPA1 =
                    (int)GetDouble(thermalSection, Fields.RTD1PreAlarmLevel, thermalLimitsSection, preset, parseMessages);
                // Timers are cast to ushort, so fractions are dropped here as well: 3.5 becomes 3.
                dvr.PROT_TIMER_CA_TPA1 =
                    (ushort)GetDouble(thermalSection, Fields.RTD1PreAlarmTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CA_TPA1 =
                    (int)GetDouble(thermalSection, Fields.RTD1PreAlarmHysteresis, thermalLimitsSection, preset, parseMessages);

                // RTD2
                dvr.PROT_EN_CA_TPA2 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD2PreAlarm, dvr.PROT_EN_CA_TPA2, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CA_TPA2 =
                    (int)GetDouble(thermalSection, Fields.RTD2PreAlarmLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CA_TPA2 =
                    (ushort)GetDouble(thermalSection, Fields.RTD2PreAlarmTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CA_TPA2 =
                    (int)GetDouble(thermalSection, Fields.RTD2PreAlarmHysteresis, thermalLimitsSection, preset, parseMessages);

                // RTD3
                dvr.PROT_EN_CA_TPA3 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD3PreAlarm, dvr.PROT_EN_CA_TPA3, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CA_TPA3 =
                    (int)GetDouble(thermalSection, Fields.RTD3PreAlarmLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CA_TPA3 =
                    (ushort)GetDouble(thermalSection, Fields.RTD3PreAlarmTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CA_TPA3 =
                    (int)GetDouble(thermalSection, Fields.RTD3PreAlarmHysteresis, thermalLimitsSection, preset, parseMessages);

                // RTD4
                dvr.PROT_EN_CA_TPA4 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD4PreAlarm, dvr.PROT_EN_CA_TPA4, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CA_TPA4 =
                    (int)GetDouble(thermalSection, Fields.RTD4PreAlarmLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CA_TPA4 =
                    (ushort)GetDouble(thermalSection, Fields.RTD4PreAlarmTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CA_TPA4 =
                    (int)GetDouble(thermalSection, Fields.RTD4PreAlarmHysteresis, thermalLimitsSection, preset, parseMessages);

                // RTD5
                dvr.PROT_EN_CA_TPA5 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD5PreAlarm, dvr.PROT_EN_CA_TPA5, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CA_TPA5 =
                    (int)GetDouble(thermalSection, Fields.RTD5PreAlarmLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CA_TPA5 =
                    (ushort)GetDouble(thermalSection, Fields.RTD5PreAlarmTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CA_TPA5 =
                    (int)GetDouble(thermalSection, Fields.RTD5PreAlarmHysteresis, thermalLimitsSection, preset, parseMessages);

                // RTD6
                dvr.PROT_EN_CA_TPA6 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD6PreAlarm, dvr.PROT_EN_CA_TPA6, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CA_TPA6 =
                    (int)GetDouble(thermalSection, Fields.RTD6PreAlarmLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CA_TPA6 =
                    (ushort)GetDouble(thermalSection, Fields.RTD6PreAlarmTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CA_TPA6 =
                    (int)GetDouble(thermalSection, Fields.RTD6PreAlarmHysteresis, thermalLimitsSection, preset, parseMessages);

                // RTD7
                dvr.PROT_EN_CA_TPA7 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD7PreAlarm, dvr.PROT_EN_CA_TPA7, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CA_TPA7 =
                    (int)GetDouble(thermalSection, Fields.RTD7PreAlarmLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CA_TPA7 =
                    (ushort)GetDouble(thermalSection, Fields.RTD7PreAlarmTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CA_TPA7 =
                    (int)GetDouble(thermalSection, Fields.RTD7PreAlarmHysteresis, thermalLimitsSection, preset, parseMessages);

                // RTD8
                dvr.PROT_EN_CA_TPA8 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD8PreAlarm, dvr.PROT_EN_CA_TPA8, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CA_TPA8 =
                    (int)GetDouble(thermalSection, Fields.RTD8PreAlarmLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CA_TPA8 =
                    (ushort)GetDouble(thermalSection, Fields.RTD8PreAlarmTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CA_TPA8 =
                    (int)GetDouble(thermalSection, Fields.RTD8PreAlarmHysteresis, thermalLimitsSection, preset, parseMessages);

                // OT1
                dvr.PROT_EN_CS_OT1 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD1OverTemperatureAlarm, dvr.PROT_EN_CS_OT1, thermalLimitsSection, preset, parseMessages);
                // Labels are limited by length only. The HiLimit in the limits document is read as
                // a character count, so with HiLimit 4 the label "Bearing" is stored as "Bear" and
                // a message is added.
                dvr.PROT_LABEL_1 =
                    GetString(thermalSection, Fields.RTD1LABEL, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CS_OT1 =
                    (int)GetDouble(thermalSection, Fields.RTD1OverTemperatureLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CS_OT1 =
                    (ushort)GetDouble(thermalSection, Fields.RTD1OverTemperatureTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CS_OT1 =
                    (int)GetDouble(thermalSection, Fields.RTD1OverTemperatureHysteresis, thermalLimitsSection, preset, parseMessages);

                // OT2
                dvr.PROT_EN_CS_OT2 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD2OverTemperatureAlarm, dvr.PROT_EN_CS_OT2, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LABEL_2 =
                    GetString(thermalSection, Fields.RTD2LABEL, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CS_OT2 =
                    (int)GetDouble(thermalSection, Fields.RTD2OverTemperatureLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CS_OT2 =
                    (ushort)GetDouble(thermalSection, Fields.RTD2OverTemperatureTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CS_OT2 =
                    (int)GetDouble(thermalSection, Fields.RTD2OverTemperatureHysteresis, thermalLimitsSection, preset, parseMessages);

                // OT3
                dvr.PROT_EN_CS_OT3 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD3OverTemperatureAlarm, dvr.PROT_EN_CS_OT3, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LABEL_3 =
                    GetString(thermalSection, Fields.RTD3LABEL, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CS_OT3 =
                    (int)GetDouble(thermalSection, Fields.RTD3OverTemperatureLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CS_OT3 =
                    (ushort)GetDouble(thermalSection, Fields.RTD3OverTemperatureTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CS_OT3 =
                    (int)GetDouble(thermalSection, Fields.RTD3OverTemperatureHysteresis, thermalLimitsSection, preset, parseMessages);

                // OT4
                dvr.PROT_EN_CS_OT4 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD4OverTemperatureAlarm, dvr.PROT_EN_CS_OT4, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LABEL_4 =
                    GetString(thermalSection, Fields.RTD4LABEL, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CS_OT4 =
                    (int)GetDouble(thermalSection, Fields.RTD4OverTemperatureLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CS_OT4 =
                    (ushort)GetDouble(thermalSection, Fields.RTD4OverTemperatureTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CS_OT4 =
                    (int)GetDouble(thermalSection, Fields.RTD4OverTemperatureHysteresis, thermalLimitsSection, preset, parseMessages);

                // OT5
                dvr.PROT_EN_CS_OT5 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD5OverTemperatureAlarm, dvr.PROT_EN_CS_OT5, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LABEL_5 =
                    GetString(thermalSection, Fields.RTD5LABEL, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CS_OT5 =
                    (int)GetDouble(thermalSection, Fields.RTD5OverTemperatureLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CS_OT5 =
                    (ushort)GetDouble(thermalSection, Fields.RTD5OverTemperatureTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CS_OT5 =
                    (int)GetDouble(thermalSection, Fields.RTD5OverTemperatureHysteresis, thermalLimitsSection, preset, parseMessages);

                // OT6
                dvr.PROT_EN_CS_OT6 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD6OverTemperatureAlarm, dvr.PROT_EN_CS_OT6, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LABEL_6 =
                    GetString(thermalSection, Fields.RTD6LABEL, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CS_OT6 =
                    (int)GetDouble(thermalSection, Fields.RTD6OverTemperatureLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CS_OT6 =
                    (ushort)GetDouble(thermalSection, Fields.RTD6OverTemperatureTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CS_OT6 =
                    (int)GetDouble(thermalSection, Fields.RTD6OverTemperatureHysteresis, thermalLimitsSection, preset, parseMessages);

                // OT7
                dvr.PROT_EN_CS_OT7 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD7OverTemperatureAlarm, dvr.PROT_EN_CS_OT7, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LABEL_7 =
                    GetString(thermalSection, Fields.RTD7LABEL, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CS_OT7 =
                    (int)GetDouble(thermalSection, Fields.RTD7OverTemperatureLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CS_OT7 =
                    (ushort)GetDouble(thermalSection, Fields.RTD7OverTemperatureTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CS_OT7 =
                    (int)GetDouble(thermalSection, Fields.RTD7OverTemperatureHysteresis, thermalLimitsSection, preset, parseMessages);

                // OT8
                dvr.PROT_EN_CS_OT8 =
                    ParseEnum<DVR.EnableStatus>(thermalSection, Fields.RTD8OverTemperatureAlarm, dvr.PROT_EN_CS_OT8, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LABEL_8 =
                    GetString(thermalSection, Fields.RTD8LABEL, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_LEVEL_CS_OT8 =
                    (int)GetDouble(thermalSection, Fields.RTD8OverTemperatureLevel, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_TIMER_CS_OT8 =
                    (ushort)GetDouble(thermalSection, Fields.RTD8OverTemperatureTimer, thermalLimitsSection, preset, parseMessages);
                dvr.PROT_HYST_CS_OT8 =
                    (int)GetDouble(thermalSection, Fields.RTD8OverTemperatureHysteresis, thermalLimitsSection, preset, parseMessages);
            }
            #endregion
            #region Can Bus Tab
            // DVR2400 does not have CAN settings.
            if (dvr.regulatorType != RegulatorType.DVR2400)
            {
                // Unlike the thermal section, the CAN sections are looked up only inside the model
                // check. A DVR2400 file therefore does not need a CAN section at all.
                var canSection = settingsSource.Element("VRDOCUMENT").Element(Fields.CANBus);
                var canLimitsSection = settingsLimits.Element("VRDOCUMENT").Element(Fields.CANBus);

                // Addresses are clamped as doubles and then cast to ushort. The limits therefore
                // decide the range before the cast, and any fraction in the file is dropped.
                dvr.CAN_DVR_ADDR =
                    (ushort)GetDouble(canSection, Fields.RegulatorCANAddress, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR01 =
                    (ushort)GetDouble(canSection, Fields.ECU1SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR02 =
                    (ushort)GetDouble(canSection, Fields.ECU2SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR03 =
                    (ushort)GetDouble(canSection, Fields.ECU3SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR04 =
                    (ushort)GetDouble(canSection, Fields.ECU4SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR05 =
                    (ushort)GetDouble(canSection, Fields.ECU5SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR06 =
                    (ushort)GetDouble(canSection, Fields.ECU6SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR07 =
                    (ushort)GetDouble(canSection, Fields.ECU7SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR08 =
                    (ushort)GetDouble(canSection, Fields.ECU8SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR09 =
                    (ushort)GetDouble(canSection, Fields.ECU9SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR10 =
                    (ushort)GetDouble(canSection, Fields.ECU10SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR11 =
                    (ushort)GetDouble(canSection, Fields.ECU11SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR12 =
                    (ushort)GetDouble(canSection, Fields.ECU12SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR13 =
                    (ushort)GetDouble(canSection, Fields.ECU13SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR14 =
                    (ushort)GetDouble(canSection, Fields.ECU14SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR15 =
                    (ushort)GetDouble(canSection, Fields.ECU15SrcAd, canLimitsSection, preset, parseMessages);
                dvr.CAN_ECU_ADDR16 =
                    (ushort)GetDouble(canSection, Fields.ECU16SrcAd, canLimitsSection, preset, parseMessages);

                // The eight message times stay doubles, in the same 1 to 8 order as the priorities
                // and enable flags below.
                dvr.CAN_MSG_TIME_1 =
                    GetDouble(canSection, Fields.GeneratorMetering, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG_TIME_2 =
                    GetDouble(canSection, Fields.RegulatorMetering, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG_TIME_3 =
                    GetDouble(canSection, Fields.GeneratorAndRegulatorStatus, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG_TIME_4 =
                    GetDouble(canSection, Fields.TemperatureMetering, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG_TIME_5 =
                    GetDouble(canSection, Fields.GeneratorProtectionSettings, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG_TIME_6 =
                    GetDouble(canSection, Fields.RegulatorSettings, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG_TIME_7 =
                    GetDouble(canSection, Fields.DiagnosticAndTestParameters, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG_TIME_8 =
                    GetDouble(canSection, Fields.RegulatorIdentification, canLimitsSection, preset, parseMessages);

                // Priorities are clamped and truncated to int in the same way as the RTD levels.
                dvr.CAN_MSG1_PRI =
                    (int)GetDouble(canSection, Fields.GeneratorMeteringPriority, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG2_PRI =
                    (int)GetDouble(canSection, Fields.RegulatorMeteringPriority, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG3_PRI =
                    (int)GetDouble(canSection, Fields.GeneratorAndRegulatorStatusPriority, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG4_PRI =
                    (int)GetDouble(canSection, Fields.TemperatureMeteringPriority, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG5_PRI =
                    (int)GetDouble(canSection, Fields.GeneratorProtectionSettingsPriority, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG6_PRI =
                    (int)GetDouble(canSection, Fields.RegulatorSettingsPriority, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG7_PRI =
                    (int)GetDouble(canSection, Fields.DiagnosticAndTestParametersPriority, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG8_PRI =
                    (int)GetDouble(canSection, Fields.RegulatorIdentificationPriority, canLimitsSection, preset, parseMessages);

                // The four bit-timing values are read in this order and each is clamped on its
                // own. No check here relates one segment to another.
                dvr.CAN_BIT_RJW =
                    (int)GetDouble(canSection, Fields.ResyncWidth, canLimitsSection, preset, parseMessages);
                dvr.CAN_BIT_PHASE_SEG2 =
                    (int)GetDouble(canSection, Fields.PropagationSegment2, canLimitsSection, preset, parseMessages);
                dvr.CAN_BIT_PHASE_SEG1 =
                    (int)GetDouble(canSection, Fields.PropagationSegment1, canLimitsSection, preset, parseMessages);
                dvr.CAN_BIT_PROP_SEG =
                    (int)GetDouble(canSection, Fields.PropagationSegment, canLimitsSection, preset, parseMessages);

                // Each message group enable is matched against its own supported list in the
                // limits document. An unsupported value falls back to that list's first entry.
                dvr.CAN_MSG1_EN =
                    ParseEnum<DVR.EnableStatus>(canSection, Fields.MesgGroup1Enable, dvr.CAN_MSG1_EN, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG2_EN =
                    ParseEnum<DVR.EnableStatus>(canSection, Fields.MesgGroup2Enable, dvr.CAN_MSG2_EN, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG3_EN =
                    ParseEnum<DVR.EnableStatus>(canSection, Fields.MesgGroup3Enable, dvr.CAN_MSG3_EN, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG4_EN =
                    ParseEnum<DVR.EnableStatus>(canSection, Fields.MesgGroup4Enable, dvr.CAN_MSG4_EN, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG5_EN =
                    ParseEnum<DVR.EnableStatus>(canSection, Fields.MesgGroup5Enable, dvr.CAN_MSG5_EN, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG6_EN =
                    ParseEnum<DVR.EnableStatus>(canSection, Fields.MesgGroup6Enable, dvr.CAN_MSG6_EN, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG7_EN =
                    ParseEnum<DVR.EnableStatus>(canSection, Fields.MesgGroup7Enable, dvr.CAN_MSG7_EN, canLimitsSection, preset, parseMessages);
                dvr.CAN_MSG8_EN =
                    ParseEnum<DVR.EnableStatus>(canSection, Fields.MesgGroup8Enable, dvr.CAN_MSG8_EN, canLimitsSection, preset, parseMessages);
            }

            #endregion
            #region DigitalIO Tab
            // The digital I/O section supplies the external contact settings and the input
            // polarities.
            var digitalIOSection = settingsSource.Element("VRDOCUMENT").Element(Fields.DigitalIOs);
            var digitalIOLimitsSection = settingsLimits.Element("VRDOCUMENT").Element(Fields.DigitalIOs);

            dvr.CFG_EXT_CONT_MAX =
                GetDouble(digitalIOSection, Fields.MaximumExternalContact, digitalIOLimitsSection, preset, parseMessages);
            dvr.CFG_EXT_CONT_RAMP =
                GetDouble(digitalIOSection, Fields.ExternalRampRate, digitalIOLimitsSection, preset, parseMessages);

            // The contact mode is read after the maximum and ramp rate. None of the three values
            // depends on the others.
            dvr.CFG_EXT_CONT_MODE =
                ParseEnum<DVR.AdjustMode>(digitalIOSection, Fields.ExternalContactMode, dvr.CFG_EXT_CONT_MODE, digitalIOLimitsSection, preset, parseMessages);

            // Each polarity is parsed independently through ParseEnum, with the DVR's current
            // value as the fallback.
            dvr.POL_DROOP_OFF =
                ParseEnum<DVR.SignalPolarity>(digitalIOSection, Fields.DroopOff, dvr.POL_DROOP_OFF, digitalIOLimitsSection, preset, parseMessages);
            dvr.POL_EXC_OFF =
                ParseEnum<DVR.SignalPolarity>(digitalIOSection, Fields.ExcitationOff, dvr.POL_EXC_OFF, digitalIOLimitsSection, preset, parseMessages);
            dvr.POL_VAR_PF_OFF =
                ParseEnum<DVR.SignalPolarity>(digitalIOSection, Fields.VAR_PFOff, dvr.POL_VAR_PF_OFF, digitalIOLimitsSection, preset, parseMessages);
            // VMatch is applied only when the preset child exists, has non-empty text, and the
            // regulator is not a DVR2400. An empty value therefore leaves POL_V_MATCH unchanged
            // instead of producing a message. The VMatch setting element itself must exist,
            // because Element(preset) is called on it before any null test.
            if (digitalIOSection.Element(Fields.VMatch).Element(preset) != null &&
                digitalIOSection.Element(Fields.VMatch).Element(preset).Value.Length > 0 && dvr.regulatorType != RegulatorType.DVR2400)
            {
                dvr.POL_V_MATCH =
                    ParseEnum<DVR.SignalPolarity>(digitalIOSection, Fields.VMatch, dvr.POL_V_MATCH, digitalIOLimitsSection, preset, parseMessages);
            }
            #endregion
            #region Adv Settings Tab
            // The advanced section holds the cut-in and cut-out frequencies and the pole counts.
            var advSettingsSection = settingsSource.Element("VRDOCUMENT").Element(Fields.AdvancedConfigurations);
            var advSettingsLimitsSection = settingsLimits.Element("VRDOCUMENT").Element(Fields.AdvancedConfigurations);

            dvr.CFG_SS_CUTIN =
                GetDouble(advSettingsSection, Fields.SoftStartCutInFreq, advSettingsLimitsSection, preset, parseMessages);
            dvr.CFG_RUN_COUT =
                GetDouble(advSettingsSection, Fields.RunCutOutHysteresis, advSettingsLimitsSection, preset, parseMessages);
            // Pole counts are clamped and then truncated to int, so a file value of 4.0 becomes 4.
            dvr.CFG_GEN_POLES =
                (int)GetDouble(advSettingsSection, Fields.GeneratorPoles, advSettingsLimitsSection, preset, parseMessages);
            dvr.CFG_PMG_POLES =
                (int)GetDouble(advSettingsSection, Fields.PMGPoles, advSettingsLimitsSection, preset, parseMessages);
            dvr.CFG_IDLE_CUTIN =
                GetDouble(advSettingsSection, Fields.IdleCutInFreq, advSettingsLimitsSection, preset, parseMessages);
            dvr.CFG_IDLE_COUT =
                GetDouble(advSettingsSection, Fields.IdleCutOutHysteresis, advSettingsLimitsSection, preset, parseMessages);
            #endregion

            // Failures do not come back as false. A missing element or unparsable number throws
            // from inside a helper. Fields assigned before that point stay changed on the DVR.
            return true;
        }

        /// <summary>
        /// Reads the preset's text and the comma list of supported values. If the text equals any
        /// entry, ignoring case, it is converted to T through GetEnumFromDescription. Otherwise a
        /// message with the full list is added and the first listed entry is used. Example: with
        /// the list "Enabled,Disabled", the value "enabled" passes; the value "On" adds a message
        /// and yields the member for "Enabled". On a match, the text as written in the source is
        /// what is passed on, not the list's spelling.
        /// </summary>
        protected static T ParseEnum<T>(XElement settingsSection, string settingName, T currentSettingValue, XElement limitsSection, string preset, List<string> parseMessages)
            where T : struct, IConvertible
        {
            // Split does not trim entries. A list written "A, B" yields " B", which a source value
            // "B" does not match.
            var supportedSettingValues = limitsSection.Element(settingName).Value.Split(',');
            // Both lookups chain Element calls with no null test. A setting missing from either
            // document, or a missing preset child, throws NullReferenceException here.
            var settingValue = settingsSection.Element(settingName).Element(preset).Value;


            // The comparison ignores case using the invariant culture, so "ENABLED" and "enabled"
            // both match "Enabled".
            if (Array.FindIndex(supportedSettingValues, t => t.Equals(settingValue, StringComparison.InvariantCultureIgnoreCase)) != -1)
            {
                // The setting passed the check.
                return (T)Enum.Parse(typeof(T), Utilities.GetEnumFromDescription(settingValue, typeof(T)).ToString());
            }

            // The message repeats the raw list text from the limits document and says the first
            // entry was chosen for this setting.
            parseMessages.Add(string.Format(
                    "Setting '{0}' with value '{1}' is invalid. A comma separated list of supported enumerations follows: {2}. Selecting first entry to set for current setting.",
                    settingName, settingValue, limitsSection.Element(settingName).Value.ToString()));
            //
            // Select the first enumeration of the supported ones
            //
            if (supportedSettingValues.Length > 0)
            {
                // The fallback is the first list entry, converted the same way as a matched value.
                return (T)Enum.Parse(typeof(T), Utilities.GetEnumFromDescription(supportedSettingValues[0], typeof(T)).ToString());
            }

            // impossible case? If we don't have supported  values, use current one...
            return currentSettingValue;
        }

        /// <summary>
        /// Follows the same flow as ParseEnum, with two differences: matching is exact, and an
        /// underscore is prefixed before the description lookup. Example: with a list "1,2,3" and a
        /// value "2", the member whose description is "_2" is returned. With a value "5", a message
        /// is added and "_1" is used.
        /// </summary>
        protected static T ParseFrameSizeEnum<T>(XElement settingsSection, string settingName, T currentFrameSize, XElement limitsSection, string preset, List<string> parseMessages)
            where T : struct, IConvertible
        {
            // Like ParseEnum, the list is split on commas without trimming, so spaces around
            // entries stop them from matching.
            var supportedSettingValues = limitsSection.Element(settingName).Value.Split(',');
            var settingValue = settingsSection.Element(settingName).Element(preset).Value;
            // Array.IndexOf uses ordinary case-sensitive string equality, unlike the ignore-case
            // comparison in ParseEnum.
            if (Array.IndexOf(supportedSettingValues, settingValue) != -1)
            {
                // The setting passed the check.
                // The 'descriptions' used in the enumeration for the frame size start with an underscore.
                return (T)Enum.Parse(typeof(T), Utilities.GetEnumFromDescription("_" + settingValue, typeof(T)).ToString());
            }

            // The message text is the same as ParseEnum's, so the messages do not tell frame-size
            // failures apart from other enum failures except by the setting name.
            parseMessages.Add(string.Format(
                    "Setting '{0}' with value '{1}' is invalid. A comma separated list of supported enumerations follows: {2}. Selecting first entry to set for current setting.",
                    settingName, settingValue, limitsSection.Element(settingName).Value.ToString()));
            // Select the first enumeration of the supported ones
            if (supportedSettingValues.Length > 0)
            {
                // The 'descriptions' used in the enumeration for the frame size start with an underscore.
                return (T)Enum.Parse(typeof(T), Utilities.GetEnumFromDescription("_" + supportedSettingValues[0], typeof(T)).ToString());
            }

            // impossible case? If we don't have supported frame size values, use current one...
            return currentFrameSize;
        }

        /// <summary>
        /// Reads the preset's number and clamps it to the inclusive range given by LoLimit and
        /// HiLimit. Each clamp adds a message. Example: with limits 0.5 and 2.0, a value of 0.1
        /// returns 0.5, 2.4 returns 2.0, and 1.3 is returned unchanged with no message.
        /// </summary>
        protected static double GetDouble(XElement settingsSection, string settingName, XElement limitsSection, string preset, List<string> parseMessages)
        {
            // The invariant culture means the decimal separator in both documents must be ".",
            // whatever the machine's locale. Text that is not a number throws FormatException.
            var lowerLimit = double.Parse(limitsSection.Element(settingName).Element("LoLimit").Value, CultureInfo.InvariantCulture);
            var highLimit = double.Parse(limitsSection.Element(settingName).Element("HiLimit").Value, CultureInfo.InvariantCulture);

            // The value is parsed before any comparison, so an empty preset element throws even
            // though the limits parsed correctly.
            var settingValue = double.Parse(settingsSection.Element(settingName).Element(preset).Value, CultureInfo.InvariantCulture);

            // Bounds are inclusive: a value exactly equal to LoLimit or HiLimit passes unchanged
            // and adds no message.
            if (settingValue < lowerLimit)
            {
                // The value is printed with F4, four decimals, so a value of 0.00001 under a limit
                // of 0.0001 is shown as 0.0000.
                parseMessages.Add(string.Format(
                        "Setting '{0}' with value '{1}' is less than the minimum allowed value ({2}). Forced the setting to '{3}' for {4}.",
                        settingName, settingValue.ToString("F4"), lowerLimit, lowerLimit, preset));

                return lowerLimit;
            }
            if (settingValue > highLimit)
            {
                parseMessages.Add(string.Format(
                        "Setting '{0}' with value '{1}' exceeds the maximum allowed value ({2}). Forced the setting to '{3}' for {4}.",
                        settingName, settingValue.ToString("F4"), highLimit, highLimit, preset));

                return highLimit;
            }

            return settingValue;
        }

        /// <summary>
        /// Validates a signed value as two bands. Negative values must lie from -1 up to LoLimit.
        /// Zero and positive values must lie from HiLimit up to 1. Example with LoLimit -0.8 and
        /// HiLimit 0.8: -1.2 gives -1, -0.5 gives -0.8, -0.9 passes, 0.3 gives 0.8, 1.1 gives 1,
        /// and 0.95 passes.
        /// </summary>
        protected static double GetDoubleSpecialValidation(XElement settingsSection, string settingName, XElement limitsSection, string preset, List<string> parseMessages)
        {
            var lowerLimit = double.Parse(limitsSection.Element(settingName).Element("LoLimit").Value, CultureInfo.InvariantCulture);
            var highLimit = double.Parse(limitsSection.Element(settingName).Element("HiLimit").Value, CultureInfo.InvariantCulture);

            var settingValue = double.Parse(settingsSection.Element(settingName).Element(preset).Value, CultureInfo.InvariantCulture);
            // Zero goes to the non-negative branch. With HiLimit 0.8 it is raised to 0.8.
            if (settingValue < 0.0)
            {
                // Below -1 the result is fixed at -1 regardless of the limits document.
                if (settingValue < -1.0)
                {
                    parseMessages.Add(string.Format(
                            "Setting '{0}' with value '{1}' is outside of the allowed range (-1 - {2}). Forced the setting to '-1' for {3}.",
                            settingName, settingValue.ToString("F4"), lowerLimit, preset));
                    return -1;
                }

                // A negative value nearer zero than LoLimit is pushed out to LoLimit. This means
                // LoLimit is the edge of the negative band closest to zero.
                if (settingValue > lowerLimit)
                {
                    parseMessages.Add(string.Format(
                            "Setting '{0}' with value '{1}' is outside of the allowed range (-1 - {2}). Forced the setting to '{3}' for {4}.",
                            settingName, settingValue.ToString("F4"), lowerLimit, lowerLimit, preset));
                    return lowerLimit;
                }
            }
            else
            {
                // A non-negative value below HiLimit is raised to HiLimit, so HiLimit is the edge
                // of the positive band closest to zero.
                if (settingValue < highLimit)
                {

                    parseMessages.Add(string.Format(
                            "Setting '{0}' with value '{1}' is outside of the allowed range ({2} - 1). Forced the setting to '{3}' for {4}.",
                            settingName, settingValue.ToString("F4"), highLimit, highLimit, preset));

                    return highLimit;
                }
                // Above 1 the result is fixed at 1 regardless of the limits document.
                if (settingValue > 1.0)
                {
                    parseMessages.Add(string.Format(
                            "Setting '{0}' with value '{1}' is outside of the allowed range ({2} - 1). Forced the setting to '1' for {3}.",
                            settingName, settingValue.ToString("F4"), highLimit, preset));
                    return 1;
                }
            }

            // Values reach this line only if they lie inside one of the two bands.
            return settingValue;
        }

        /// <summary>
        /// Returns the preset's text, cut to HiLimit characters if it is longer. The message shows
        /// both the original and the shortened text.
        /// </summary>
        protected static string GetString(XElement settingsSection, string settingName, XElement limitsSection, string preset, List<string> parseMessages)
        {
            // int.Parse is called here without a culture argument, unlike the invariant parsing
            // used for numeric limits.
            var maxLength = int.Parse(limitsSection.Element(settingName).Element("HiLimit").Value);

            var settingValue = settingsSection.Element(settingName).Element(preset).Value;


            // A label whose length equals the limit is kept whole. Only strictly longer text is
            // cut.
            if (settingValue.Length > maxLength)
            {
                // Substring keeps the first maxLength characters. A maxLength of 0 yields an empty
                // label.
                var finalString = settingValue.Substring(0, maxLength);
                parseMessages.Add(string.Format(
                        "Label '{0}' with value '{1}' exceeds the maximum length of {2}. Truncated label to '{3}' for {4}.",
                        settingName, settingValue, maxLength, finalString, preset));
                return finalString;
            }

            return settingValue;
        }
        /// <summary>
        /// Uses the same truncation rule as the preset overload, but reads the setting element's
        /// own text instead of a preset child, and its message names no preset. XElement.Value
        /// joins all descendant text, so a setting with child elements returns their combined text.
        /// </summary>
        protected static string GetString(XElement settingsSection, string settingName, XElement limitsSection, List<string> parseMessages)
        {
            var maxLength = int.Parse(limitsSection.Element(settingName).Element("HiLimit").Value);

            var settingValue = settingsSection.Element(settingName).Value;


            if (settingValue.Length > maxLength)
            {
                var finalString = settingValue.Substring(0, maxLength);
                parseMessages.Add(string.Format(
                        "Label '{0}' with value '{1}' exceeds the maximum length of {2}. Truncated label to '{3}'.",
                        settingName, settingValue, maxLength, finalString));
                return finalString;
            }

            return settingValue;
        }

        /// <summary>
        /// Checks both documents before Parse is used with them. A message box appears at the first
        /// failure, and the method returns false without checking further.
        /// </summary>
        public virtual bool IsFileSupported(XDocument settingsSource, XDocument limitsSource)
        {
            // All three checks must pass: the settings document needs the VRDOCUMENT root with
            // both Specification and UnitType attributes. UnitType is only tested for presence,
            // not for its value.
            if (settingsSource.Element("VRDOCUMENT") == null ||
                settingsSource.Element("VRDOCUMENT").Attribute("Specification") == null ||
                settingsSource.Element("VRDOCUMENT").Attribute("UnitType") == null)
            {
                System.Windows.MessageBox.Show(
                    "The data from the file does not conform to the DVR 2.0 file format.",
                    "File Not Valid", System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);

                return false;
            }

            // The specification must equal Globals.CURRENT_PRODUCT_SPEC exactly, using ordinal
            // comparison. Any difference, even in case or spacing, refuses the file.
            if (settingsSource.Element("VRDOCUMENT").Attribute("Specification").Value != Globals.CURRENT_PRODUCT_SPEC)
            {
                System.Windows.MessageBox.Show(
                    string.Format("The file was created from a MODBUS Spec version ({0}) which cannot be loaded using the MODBUS Spec version ({1}) supported by the current DVR Portal.", settingsSource.Element("VRDOCUMENT").Attribute("Specification").Value, Globals.CURRENT_PRODUCT_SPEC),
                    "File Not Loaded", System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);

                return false;
            }

            // The limits document is checked only for its Specification attribute. A limits file
            // for another specification is refused even when the settings file matches.
            if (limitsSource.Element("VRDOCUMENT").Attribute("Specification").Value != Globals.CURRENT_PRODUCT_SPEC)
            {
                System.Windows.MessageBox.Show(
                    string.Format("The settings limits source version ({0}) does not match the MODBUS Spec version ({1}) supported by the DVR Portal.", limitsSource.Element("VRDOCUMENT").Attribute("Specification").Value, Globals.CURRENT_PRODUCT_SPEC),
                    "File Not Loaded", System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);

                return false;
            }
            // Returning true means both documents carry the expected specification. It does not
            // mean every section or setting that Parse needs is present.
            return true;
        }
    }
}
