using System.Configuration;
using DVR_Portal_2_0.Models;
using Xunit;
using Utility = DVR_Portal_2_0.Utilities.Utilities;

// The tests share the user's settings file, which every stored setting rewrites: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DVR_Portal_2_0.Tests
{
    internal static class SettingsFile
    {
        // Mono's settings provider writes each setting not read yet as empty, which then fails to parse: a test that
        // stores a setting reads them all first (.NET reads them all at the first one).
        internal static void ReadAll()
        {
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                _ = Settings.Default[property.Name];
            }
        }
    }

    public class UtilitiesTests
    {
        [Theory]
        [InlineData("24110001", true, RegulatorType.DVR2400, HardwareVersion.ELEVEN)]
        [InlineData("2512A0042", true, RegulatorType.DVR2500, HardwareVersion.TWELVE)]
        [InlineData("25000007", true, RegulatorType.DVR2500, HardwareVersion.ZERO)]
        [InlineData("20110001", false, RegulatorType.DVR2500, HardwareVersion.ZERO)]
        [InlineData("", false, RegulatorType.DVR2500, HardwareVersion.ZERO)]
        public void TheSerialNumberTellsTheDvrTypeAndAnUnknownOneIsRefused(string serialNumber, bool known, RegulatorType type, HardwareVersion version)
        {
            Assert.Equal(known, Utility.GetIdentityInfo(serialNumber, out var regulatorType, out var hardwareVersion));
            Assert.Equal(type, regulatorType);
            Assert.Equal(version, hardwareVersion);
        }

        [Fact]
        public void ATechniciansOverrideDecidesTheTypeOfAKnownSerialNumber()
        {
            SettingsFile.ReadAll();
            var settings = SettingsManager.Instance;
            var (overrideType, deviceType) = (settings.SettingOverrideDVRType, settings.SettingOverrideDeviceType);
            try
            {
                settings.SettingOverrideDVRType = true;
                settings.SettingOverrideDeviceType = "2400";

                Assert.True(Utility.GetIdentityInfo("25110001", out var regulatorType));
                Assert.Equal(RegulatorType.DVR2400, regulatorType);
                Assert.False(Utility.GetIdentityInfo("20110001", out _));
            }
            finally
            {
                settings.SettingOverrideDVRType = overrideType;
                settings.SettingOverrideDeviceType = deviceType;
            }
        }

        [Fact]
        public void APasswordEncryptedForTheSettingsDecryptsBack()
        {
            var stored = Utility.Encrypt("secret-1");

            Assert.NotEqual("secret-1", stored);
            Assert.Equal("secret-1", Utility.Decrypt(stored));
            Assert.Equal(string.Empty, Utility.Decrypt(string.Empty));
        }

        [Fact]
        public void EnumDescriptionsOfTheConfigurationFileTranslateBothWays()
        {
            Assert.Equal("Single Phase", Utility.GetDescriptionFromEnum(DVR.NumberOfCurrentTransformers._1));
            Assert.Equal("PMG", Utility.GetDescriptionFromEnum(DVR.InputPowerSource.PMG));
            Assert.Equal(DVR.AuxiliaryInputType.CONTROL_MODE_2, Utility.GetEnumFromDescription("auxillary-control2", typeof(DVR.AuxiliaryInputType)));
            Assert.Equal(DVR.FrameSize._572, Utility.GetEnumFromDescription("_572", typeof(DVR.FrameSize)));
            Assert.Equal(DVR.RegulationMode.FCR, Utility.GetEnumFromDescription("FCR", typeof(DVR.RegulationMode)));
        }
    }
}
