using System.Xml.Linq;

namespace DVR_Portal_2_0.Other
{
    /// <summary>
    /// A configuration file chosen to be loaded into the DVR: its document, its source format and the presets to load.
    /// </summary>
    public class LoadConfigurationMetadata
    {
        public PresetType SelectedPreset { get; set; }

        public XDocument XmlDocument { get; set; }

        public DeviceType SourceDataType { get; set; }
    }
}
