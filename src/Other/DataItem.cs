using System.Collections.Generic;

namespace DVR_Portal_2_0.Other
{
    /// <summary>
    /// One setting of a configuration file: its section, unit, and its value for the DVR and each preset.
    /// </summary>
    public class DataItem
    {
        // The unit of each setting that has one (scaling of its register, labels of the protection grid).
        private static readonly Dictionary<string, string> Units = new Dictionary<string, string>();

        static DataItem()
        {
            AddUnit("V", Fields.RegulatorVoltageSetPoint, Fields.GeneratorBatteryVoltage, Fields.MinimumStartupVoltageInStandby);
            AddUnit("A", Fields.FieldCurrentSetPoint, Fields.OELevel, Fields.OEHysteresis, Fields.LossOfAuxInputControl, Fields.FieldCurrentLimit);
            AddUnit("%", Fields.VarsSetPoint, Fields.Droop, Fields.OVLevel, Fields.OVHysteresis, Fields.UVLevel, Fields.UVHysteresis,
                Fields.UnderExcitationFault, Fields.UnderExcitationHysteresis, Fields.ReversePowerThreshold, Fields.ReversePowerHysteresis,
                Fields.VoltageImbalance, Fields.VoltageImbalanceHysteresis, Fields.GeneratorLossAVR1, Fields.GeneratorLossAVR3);
            AddUnit("s", Fields.OVTimer, Fields.UVTimer, Fields.OETimer, Fields.UnderExcitationTimer, Fields.ReversePowerTimer,
                Fields.VoltageImbalanceTimer, Fields.LossOfCANCommunicationTimer, Fields.SoftStartRampTime,
                Fields.GeneratorMetering, Fields.RegulatorMetering, Fields.GeneratorAndRegulatorStatus, Fields.TemperatureMetering,
                Fields.GeneratorProtectionSettings, Fields.RegulatorSettings, Fields.DiagnosticAndTestParameters, Fields.RegulatorIdentification);
            AddUnit("ms", Fields.LossOfSensingTimer);
            AddUnit("kW", Fields.RatedPower);
            AddUnit("Hz", Fields.UnderfrequencyKnee, Fields.SoftStartCutInFreq, Fields.RunCutOutHysteresis, Fields.IdleCutInFreq, Fields.IdleCutOutHysteresis);
            foreach (var setting in Fields.ProgramEntities[Fields.ThermalProtections])
            {
                if (setting.EndsWith("Level") || setting.EndsWith("Hysteresis"))
                {
                    Units[setting] = "°C";
                }
            }
        }

        public string Section { get; set; }

        public string Unit { get; set; }

        public string Value { get; set; }

        public bool Enabled { get; set; }

        public string Preset1 { get; set; }

        public string Preset2 { get; set; }

        public string Preset3 { get; set; }

        public string Preset4 { get; set; }

        public bool Preset1Enabled { get; set; }

        public bool Preset2Enabled { get; set; }

        public bool Preset3Enabled { get; set; }

        public bool Preset4Enabled { get; set; }

        /// <summary>
        /// An empty item for every setting of a configuration file, keyed by its element name, in file order.
        /// </summary>
        public static Dictionary<string, DataItem> GetFileDataContainer()
        {
            var container = new Dictionary<string, DataItem>();
            foreach (var section in Fields.ProgramEntities)
            {
                foreach (var setting in section.Value)
                {
                    Units.TryGetValue(setting, out var unit);
                    container[setting] = new DataItem { Section = section.Key, Unit = unit ?? string.Empty };
                }
            }
            return container;
        }

        private static void AddUnit(string unit, params string[] settings)
        {
            foreach (var setting in settings)
            {
                Units[setting] = unit;
            }
        }
    }
}
