/*
 * Settings contract with read-write values for offline mode, device-type override, serial port
 * parameters held as strings, and the super-user password, plus a read-only admin code, master
 * password, and communication read and write timeouts.
 */
namespace DVR_Portal_2_0.Interfaces
{
    public interface ISettings
    {
        bool SettingWorkOffline { get; set; }
        string SettingOfflineDeviceType { get; set; }
        bool SettingOverrideDVRType { get; set; }
        string SettingOverrideDeviceType { get; set; }
        string SettingSelectedPort { get; set; }
        string SettingSelectedBaudRate { get; set; }
        string SettingSelectedDataBits { get; set; }
        string SettingSelectedStopBits { get; set; }
        string SettingSuperUserPassword { get; set; }

        string AdminCode { get; }
        string MasterPassword { get; }

        int CommReadTimeout { get; }
        int CommWriteTimeout { get; }
    }
}
