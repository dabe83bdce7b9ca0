namespace DVR_Portal_2_0.Other
{
    /// <summary>
    /// One setting of a configuration file: its section, unit, and its value for the DVR and each preset.
    /// </summary>
    public class DataItem
    {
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
    }
}
