using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using Xunit;
using static DVR_Portal_2_0.Models.DVR;

namespace DVR_Portal_2_0.Tests
{
    public class ConfigurationFileTests
    {
        private const string DefaultSettings = "DefaultDVRSettings.xml";

        // A configuration file as the program saves it, built from the shipped default settings.
        private static XDocument SettingsFile(string unitType)
        {
            var file = XDocument.Load(DefaultSettings);
            file.Root.Add(new XAttribute("UnitType", unitType));
            return file;
        }

        private static void Set(XDocument file, string setting, params string[] presets)
        {
            var element = file.Descendants(setting).Single();
            for (var i = 0; i < 4; i++)
            {
                element.Element("Preset" + (i + 1)).Value = presets[i % presets.Length];
            }
        }

        // Loads the presets of a file into the DVR as MainWindowViewModel does (SaveDataToInMemoryDVR).
        private static List<string> Load(DVR dvr, XDocument file, string limitsFile, int presets = 1)
        {
            var parser = new DVR2500DataFileParser();
            var limits = XDocument.Load(limitsFile);
            var messages = new List<string>();
            for (var preset = 0; preset < presets; preset++)
            {
                dvr.CFG_PS_ACTIVE = (ActivePreset)preset;
                Assert.True(parser.Parse(dvr, file, limits, "Preset" + (preset + 1), messages));
            }
            return messages;
        }

        [Fact]
        public void Dvr2500FileLoadsEachPresetIntoItsOwnPreset()
        {
            var file = SettingsFile("DVR2500");
            Set(file, Fields.RegulationMode, "AVR3", "AVR1", "FCR", "PF");
            Set(file, Fields.RegulatorVoltageSetPoint, "208", "240", "480", "600.5");
            Set(file, Fields.RTD1LABEL, "Stator", "Bearing", "Exciter", "Ambient");
            var dvr = new DVR2500();

            Assert.Empty(Load(dvr, file, "allSettingsLimits2500.xml", 4));

            var expected = new[] { (RegulationMode.AVR3, 208, "Stator"), (RegulationMode.AVR1, 240, "Bearing"), (RegulationMode.FCR, 480, "Exciter"), (RegulationMode.PF, 600.5, "Ambient") };
            for (var preset = 0; preset < 4; preset++)
            {
                dvr.CFG_PS_ACTIVE = (ActivePreset)preset;
                Assert.Equal(expected[preset], (dvr.CFG_REG_MODE, dvr.CFG_AVR_SP, dvr.PROT_LABEL_1));
            }
        }

        // Save writes each setting of DataItem.GetFileDataContainer() under its section, with its unit and the four
        // presets (a DVR2400's one preset in all four): enumerations by description, frame sizes without the '_'.
        // A DVR2400 has no loss of aux input control: it holds 0 there. Nothing is defaulted on the way back.
        [Theory]
        [InlineData(RegulatorType.DVR2500, "allSettingsLimits2500.xml", "0.002")]
        [InlineData(RegulatorType.DVR2400, "allSettingsLimits2400.xml", "0.000")]
        public void AFileInTheFormatThatSaveWritesLoadsBack(RegulatorType type, string limitsFile, string lossOfAuxInputControl)
        {
            var values = XDocument.Load(DefaultSettings);
            var file = new XDocument(new XElement("VRDOCUMENT",
                new XAttribute("Version", Globals.CURRENT_XML_DOCUMENT_VERSION),
                new XAttribute("Specification", Globals.CURRENT_PRODUCT_SPEC),
                new XAttribute("UnitType", Utilities.Utilities.GetRegulatorType(type)),
                new XElement(Fields.Identification, new XElement(Fields.CustomerTag1, "Tag"), new XElement(Fields.CustomerTag2, string.Empty))));
            foreach (var item in DataItem.GetFileDataContainer())
            {
                var section = file.Root.Element(item.Value.Section);
                if (section == null)
                {
                    file.Root.Add(section = new XElement(item.Value.Section));
                }
                var value = values.Root.Element(item.Value.Section).Element(item.Key).Element("Preset1").Value;
                section.Add(new XElement(item.Key, new XAttribute("Unit", item.Value.Unit),
                    Enumerable.Range(1, 4).Select(preset => new XElement("Preset" + preset, value))));
            }
            Set(file, Fields.GeneratorFrameSize, FrameSize._572.ToString().Replace("_", ""));
            Set(file, Fields.CurrentSensingPhases, Utilities.Utilities.GetDescriptionFromEnum(NumberOfCurrentTransformers._1));
            Set(file, Fields.RegulatorVoltageSetPoint, 416.3.ToString(CultureInfo.InvariantCulture));
            Set(file, Fields.LossOfAuxInputControl, lossOfAuxInputControl);
            var dvr = new DVR2500 { regulatorType = type };

            Assert.Empty(Load(dvr, file, limitsFile, type == RegulatorType.DVR2400 ? 1 : 4));
            Assert.Equal((FrameSize._572, NumberOfCurrentTransformers._1, 416.3, "Tag"), (dvr.CFG_FSIZE, dvr.CFG_NUM_CT, dvr.CFG_AVR_SP, dvr.ID_CUSTOMER_TAG1));
        }

        [Fact]
        public void Dvr2400FileLoadsWithoutWhatTheDvr2400Lacks()
        {
            var file = SettingsFile("DVR2400");
            file.Root.Element(Fields.CANBus).Remove();
            file.Descendants(Fields.ExcitationPowerSource).Remove();
            Set(file, Fields.CurrentSensingPhases, "Three Phase");
            Set(file, Fields.OVLevel, "15");
            var dvr = new DVR2500 { regulatorType = RegulatorType.DVR2400 };

            var messages = Load(dvr, file, "allSettingsLimits2400.xml");

            Assert.Equal(15, dvr.PROT_LEVEL_CS_OV, 3);
            Assert.Equal(NumberOfCurrentTransformers._0, dvr.CFG_NUM_CT);
            Assert.Contains("'CurrentSensingPhases' with value 'Three Phase' is invalid", Assert.Single(messages));
        }

        [Fact]
        public void OutOfRangeSettingsAreDefaultedAndReported()
        {
            var file = SettingsFile("DVR2500");
            Set(file, Fields.OVLevel, "25");
            Set(file, Fields.RegulationMode, "XYZ");
            Set(file, Fields.RTD1LABEL, "Winding A1");
            var dvr = new DVR2500();

            var messages = Load(dvr, file, "allSettingsLimits2500.xml");

            Assert.Equal(20, dvr.PROT_LEVEL_CS_OV, 3);
            Assert.Equal(RegulationMode.AVR3, dvr.CFG_REG_MODE);
            Assert.Equal("Winding", dvr.PROT_LABEL_1);
            Assert.Collection(messages,
                m => Assert.StartsWith("Setting 'RegulationMode' with value 'XYZ' is invalid.", m),
                m => Assert.StartsWith("Setting 'OVLevel' with value '25.0000' exceeds the maximum allowed value (20).", m),
                m => Assert.StartsWith("Label 'RTD1LABEL' with value 'Winding A1' exceeds the maximum length of 8.", m));
        }

        [Fact]
        public void Dvr2000SettingsFileConvertsIntoALoadableFile()
        {
            // A DVR 1.6.3 settings file: one row per parameter, values of the EC+, E+ and E+ Rev columns.
            XElement Row(string name, string value) => new XElement("Parameter", new XElement("Name", name), new XElement("Units"),
                new XElement("ECPlus", "?"), new XElement("EPlus", value), new XElement("EPlusRev", "?"));
            var defaults = XDocument.Load(DefaultSettings).Root;
            var overrides = new Dictionary<string, string>
            {
                { Fields.RegulatorVoltageSetPoint, "240.5" }, { Fields.ReversePowerThreshold, "20.004" }, { Fields.AuxInputType, "Auxillary-Control" },
                { "SensingPhases", "Three Phase" }, { Fields.CustomerTag1, "Plant 7" }, { Fields.CustomerTag2, "" }
            };
            // an older file without the KWKd parameter keeps the default there
            var legacy = new XDocument(new XElement("DVR16Settings", new XElement("Info", new XElement("Version", "1.6.3")),
                defaults.Descendants().Where(e => e.Element("Preset1") != null && !overrides.ContainsKey(e.Name.LocalName) && e.Name.LocalName != "KWKd")
                    .Select(e => Row(e.Name.LocalName, e.Element("Preset1").Value)),
                overrides.Select(o => Row(o.Key, o.Value))));

            // converted on a machine whose decimal separator is a comma
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var result = InputFileConverter.ConvertLegacyData(DeviceType.DVR2000EPlus, legacy, DefaultSettings);
            CultureInfo.CurrentCulture = culture;
            Assert.True(result.IsSuccess, result.ErrorMsg);

            var dvr = new DVR2500();
            Assert.Empty(Load(dvr, result.XmlData, "allSettingsLimits2500.xml", 4));
            Assert.Equal("DVR2500", result.XmlData.Root.Attribute("UnitType").Value);
            Assert.Equal((240.5, -20.0, AuxiliaryInputType.CONTROL_MODE_1, NumberOfCurrentTransformers._3, "Plant 7"),
                (dvr.CFG_AVR_SP, dvr.PROT_LEVEL_CS_RP, dvr.CFG_AUX_TYPE, dvr.CFG_NUM_CT, dvr.ID_CUSTOMER_TAG1));

            var missing = InputFileConverter.ConvertLegacyData(DeviceType.DVR2000EPlus, legacy, "NoSuchSettings.xml");
            Assert.Equal((false, "Could not find the default settings file 'NoSuchSettings.xml'."), (missing.IsSuccess, missing.ErrorMsg));

            // a DVR2500 settings file with the DVR2000 E+ data source left selected holds none of the parameters
            var wrongSource = InputFileConverter.ConvertLegacyData(DeviceType.DVR2000EPlus, SettingsFile("DVR2500"), DefaultSettings);
            Assert.False(wrongSource.IsSuccess);
            Assert.Contains("Please ensure that the selected file matches the selected data source.", wrongSource.ErrorMsg);
            Assert.Null(wrongSource.XmlData);
        }
    }
}
