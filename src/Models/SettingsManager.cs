using DVR_Portal_2_0.Interfaces;

namespace DVR_Portal_2_0.Models
{
    /// <summary>
    /// The settings store of the portal: every change is saved at once.
    /// </summary>
    public class SettingsManager : ISettings
    {
        private readonly Settings _settings = Settings.Default;

        private SettingsManager()
        {
        }

        public static SettingsManager Instance { get; } = new SettingsManager();

        public bool SettingWorkOffline { get => _settings.WorkOffline; set { _settings.WorkOffline = value; _settings.Save(); } }

        public string SettingOfflineDeviceType { get => _settings.OfflineDeviceType; set { _settings.OfflineDeviceType = value; _settings.Save(); } }

        public bool SettingOverrideDVRType { get => _settings.OverrideDVRType; set { _settings.OverrideDVRType = value; _settings.Save(); } }

        public string SettingOverrideDeviceType { get => _settings.OverrideDeviceType; set { _settings.OverrideDeviceType = value; _settings.Save(); } }

        public string SettingSelectedPort { get => _settings.SelectedPort; set { _settings.SelectedPort = value; _settings.Save(); } }

        public string SettingSelectedBaudRate { get => _settings.SelectedBaudRate; set { _settings.SelectedBaudRate = value; _settings.Save(); } }

        public string SettingSelectedDataBits { get => _settings.SelectedDataBits; set { _settings.SelectedDataBits = value; _settings.Save(); } }

        public string SettingSelectedStopBits { get => _settings.SelectedStopBits; set { _settings.SelectedStopBits = value; _settings.Save(); } }

        public string SettingSuperUserPassword { get => _settings.SuperUserPassword; set { _settings.SuperUserPassword = value; _settings.Save(); } }

        public string AdminCode => _settings.AdminCode;

        public string MasterPassword => _settings.MasterPassword;

        public int CommReadTimeout => _settings.CommReadTimeout;

        public int CommWriteTimeout => _settings.CommWriteTimeout;
    }
}
