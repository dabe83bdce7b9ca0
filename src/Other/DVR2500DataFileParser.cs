/*
 * Extends the base data-file parser with the DVR2500-specific fields, copying values from a
 * settings XML document into a DVR model. Each value is read from a named section under the
 * VRDOCUMENT root of the settings document, and the matching section of the limits document is
 * passed along with it. The preset name and the shared parseMessages list go to every typed
 * helper, so all messages for one file end up in a single list. Extra fields are read only after
 * the base parse succeeds, and some depend on the regulator type.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.Other {
    /// <summary>
    /// Adds identification, protection and thermal fields on top of what DVRDataFileParser.Parse
    /// already fills in.
    /// </summary>
    public class DVR2500DataFileParser : DVRDataFileParser {
        /// <summary>
        /// Returns the base result. When the base succeeds it fills the extra fields and returns
        /// true, and when the base fails it returns false without touching them.
        /// </summary>
        public override bool Parse(DVR dvr, XDocument settingsSource, XDocument limitsSource, String preset, List<String> parseMessages) {
            // The base parse runs first and decides whether anything below runs, so a failed base
            // parse leaves the DVR2500 fields as they were.
            if (base.Parse(dvr, settingsSource, limitsSource, preset, parseMessages)) {

                // Each section is looked up in both documents by the same field name. The settings
                // element supplies the value and the limits element is passed next to it.
                XElement settingVrIdentification = settingsSource.Element("VRDOCUMENT").Element(Fields.Identification);
                XElement limitVrIdentification = limitsSource.Element("VRDOCUMENT").Element(Fields.Identification);
                // The two customer tags are read as plain strings and take no preset, unlike the
                // numeric and enum fields below.
                dvr.ID_CUSTOMER_TAG1 = GetString(settingVrIdentification, Fields.CustomerTag1, limitVrIdentification, parseMessages);
                dvr.ID_CUSTOMER_TAG2 = GetString(settingVrIdentification, Fields.CustomerTag2, limitVrIdentification, parseMessages);

                XElement settingProtectionSettings = settingsSource.Element("VRDOCUMENT").Element(Fields.ProtectionSettings);
                XElement limitProtectionSettings = limitsSource.Element("VRDOCUMENT").Element(Fields.ProtectionSettings);
                // A DVR2400 regulator skips this whole block, so its generator-battery and
                // aux-input protection fields are never assigned here.
                if (dvr.regulatorType != RegulatorType.DVR2400) {
                    // Each enum call also receives the property's current value, so the model's
                    // existing value goes to the helper along with the setting and limit elements.
                    dvr.PROT_EN_NCA_BAT_LOW = ParseEnum<DVR.EnableStatus>(settingProtectionSettings, Fields.GeneratorBatteryVoltageEnabled, dvr.PROT_EN_NCA_BAT_LOW, limitProtectionSettings, preset, parseMessages);
                    dvr.PROT_LEVEL_NCA_BAT_LOW = GetDouble(settingProtectionSettings, Fields.GeneratorBatteryVoltage, limitProtectionSettings, preset, parseMessages);
                    // Only the enable flag for ST09 comes from the protection section. Its level
                    // is read later from the thermal section, under the same DVR2400 condition.
                    dvr.PROT_EN_NCA_ST09 = ParseEnum<DVR.EnableStatus>(settingProtectionSettings, Fields.RTCBatteryVoltageEnabled, dvr.PROT_EN_NCA_ST09, limitProtectionSettings, preset, parseMessages);
                    dvr.PROT_EN_NCA_AUX_LOS = ParseEnum<DVR.EnableStatus>(settingProtectionSettings, Fields.LossOfAuxInputControlEnabled, dvr.PROT_EN_NCA_AUX_LOS, limitProtectionSettings, preset, parseMessages);
                    dvr.PROT_LEVEL_NCA_AUX_LOS = GetDouble(settingProtectionSettings, Fields.LossOfAuxInputControl, limitProtectionSettings, preset, parseMessages);
                }
                XElement settingThermalProtections = settingsSource.Element("VRDOCUMENT").Element(Fields.ThermalProtections);
                XElement limitsThermalProtections = limitsSource.Element("VRDOCUMENT").Element(Fields.ThermalProtections);
                // There are eight RTD channels, and each has two enable flags, one for
                // open-circuit and one for short-circuit, stored as the OCKTn and SCKTn
                // properties.
                dvr.PROT_EN_NCA_OCKT1 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD1OpenCircuitAlarm, dvr.PROT_EN_NCA_OCKT1, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_SCKT1 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD1ShortCircuitAlarm, dvr.PROT_EN_NCA_SCKT1, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_OCKT2 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD2OpenCircuitAlarm, dvr.PROT_EN_NCA_OCKT2, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_SCKT2 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD2ShortCircuitAlarm, dvr.PROT_EN_NCA_SCKT2, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_OCKT3 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD3OpenCircuitAlarm, dvr.PROT_EN_NCA_OCKT3, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_SCKT3 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD3ShortCircuitAlarm, dvr.PROT_EN_NCA_SCKT3, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_OCKT4 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD4OpenCircuitAlarm, dvr.PROT_EN_NCA_OCKT4, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_SCKT4 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD4ShortCircuitAlarm, dvr.PROT_EN_NCA_SCKT4, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_OCKT5 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD5OpenCircuitAlarm, dvr.PROT_EN_NCA_OCKT5, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_SCKT5 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD5ShortCircuitAlarm, dvr.PROT_EN_NCA_SCKT5, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_OCKT6 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD6OpenCircuitAlarm, dvr.PROT_EN_NCA_OCKT6, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_SCKT6 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD6ShortCircuitAlarm, dvr.PROT_EN_NCA_SCKT6, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_OCKT7 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD7OpenCircuitAlarm, dvr.PROT_EN_NCA_OCKT7, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_SCKT7 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD7ShortCircuitAlarm, dvr.PROT_EN_NCA_SCKT7, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_OCKT8 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD8OpenCircuitAlarm, dvr.PROT_EN_NCA_OCKT8, limitsThermalProtections, preset, parseMessages);
                dvr.PROT_EN_NCA_SCKT8 = ParseEnum<DVR.EnableStatus>(settingThermalProtections, Fields.RTD8ShortCircuitAlarm, dvr.PROT_EN_NCA_SCKT8, limitsThermalProtections, preset, parseMessages);

                // The threshold is read only when its element exists in the settings thermal
                // section and the regulator is not a DVR2400. Otherwise PROT_LEVEL_NCA_ST09 keeps
                // its current value. This check expects the thermal section itself to be present.
                if (settingThermalProtections.Element(Fields.RTCLowBatteryThreshold) != null && dvr.regulatorType != RegulatorType.DVR2400) {
                    dvr.PROT_LEVEL_NCA_ST09 = GetDouble(settingThermalProtections, Fields.RTCLowBatteryThreshold, limitsThermalProtections, preset, parseMessages);
                }
                // Reaching this point means the base parse succeeded. The result does not depend
                // on whether the individual fields above were read without messages.
                return true;
            }
            return false;
        }
    }
}
