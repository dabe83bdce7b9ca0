using System.Configuration;

namespace DVR_Portal_2_0.Models
{
    /// <summary>
    /// The portal's settings, kept between runs: the user's choices in the user's configuration file, and the
    /// application's own (admin code, master password, serial timeouts) in the program's configuration file.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool WorkOffline { get => (bool)this[nameof(WorkOffline)]; set => this[nameof(WorkOffline)] = value; }

        [UserScopedSetting, DefaultSettingValue("2500")]
        public string OfflineDeviceType { get => (string)this[nameof(OfflineDeviceType)]; set => this[nameof(OfflineDeviceType)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool OverrideDVRType { get => (bool)this[nameof(OverrideDVRType)]; set => this[nameof(OverrideDVRType)] = value; }

        [UserScopedSetting, DefaultSettingValue("2500")]
        public string OverrideDeviceType { get => (string)this[nameof(OverrideDeviceType)]; set => this[nameof(OverrideDeviceType)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SelectedPort { get => (string)this[nameof(SelectedPort)]; set => this[nameof(SelectedPort)] = value; }

        [UserScopedSetting, DefaultSettingValue("9600")]
        public string SelectedBaudRate { get => (string)this[nameof(SelectedBaudRate)]; set => this[nameof(SelectedBaudRate)] = value; }

        [UserScopedSetting, DefaultSettingValue("8")]
        public string SelectedDataBits { get => (string)this[nameof(SelectedDataBits)]; set => this[nameof(SelectedDataBits)] = value; }

        [UserScopedSetting, DefaultSettingValue("One")]
        public string SelectedStopBits { get => (string)this[nameof(SelectedStopBits)]; set => this[nameof(SelectedStopBits)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SuperUserPassword { get => (string)this[nameof(SuperUserPassword)]; set => this[nameof(SuperUserPassword)] = value; }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string AdminCode => (string)this[nameof(AdminCode)];

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string MasterPassword => (string)this[nameof(MasterPassword)];

        [ApplicationScopedSetting, DefaultSettingValue("500")]
        public int CommReadTimeout => (int)this[nameof(CommReadTimeout)];

        [ApplicationScopedSetting, DefaultSettingValue("500")]
        public int CommWriteTimeout => (int)this[nameof(CommWriteTimeout)];
    }
}
