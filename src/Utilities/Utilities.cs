using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using DVR_Portal_2_0.Models;
using NLog;

namespace DVR_Portal_2_0.Utilities
{
    public static class Utilities
    {
        public static NLog.Logger Logger { get; } = LogManager.GetLogger("DVR_Portal");

        /// <summary>
        /// The folder of the portal's data (defaulted-settings reports, the Data folder of calibration files), created on first use.
        /// </summary>
        public static string ProgramDataFolderName
        {
            get
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DVR Portal");
                Directory.CreateDirectory(Path.Combine(folder, "Data"));
                return folder;
            }
        }

        public static string GetDescriptionFromEnum(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute != null ? attribute.Description : value.ToString();
        }

        /// <summary>
        /// The member of the enumeration whose Description (or name) is the given text; the text itself when none is.
        /// </summary>
        public static object GetEnumFromDescription(string description, Type enumType)
        {
            foreach (var field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = field.GetCustomAttribute<DescriptionAttribute>();
                if (string.Equals(attribute?.Description, description, StringComparison.InvariantCultureIgnoreCase) ||
                    string.Equals(field.Name, description, StringComparison.InvariantCultureIgnoreCase))
                    return field.GetValue(null);
            }
            return description;
        }

        /// <summary>
        /// The UnitType of the configuration files: "DVR2400" or "DVR2500".
        /// </summary>
        public static string GetRegulatorType(RegulatorType regulatorType)
        {
            return regulatorType.ToString();
        }

        public static bool GetIdentityInfo(string serialNumber, out RegulatorType regulatorType)
        {
            return GetIdentityInfo(serialNumber, out regulatorType, out _);
        }

        /// <summary>
        /// Tells the DVR type and hardware version from the serial number (ID_DVR_ID_SN): its first two digits are
        /// the model, 24 (DVR2400) or 25 (DVR2500), the next two the hardware version, 11 or 12 (else version 0).
        /// A serial number of any other model is refused. A technician's override of the DVR type (settings) decides the type
        /// of a known one.
        /// </summary>
        public static bool GetIdentityInfo(string serialNumber, out RegulatorType regulatorType, out HardwareVersion hardwareVersion)
        {
            regulatorType = RegulatorType.DVR2500;
            hardwareVersion = HardwareVersion.ZERO;
            var sn = (serialNumber ?? string.Empty).Trim();
            if (sn.Length < 2 || !int.TryParse(sn.Substring(0, 2), out var model) || !Enum.IsDefined(typeof(RegulatorType), model))
            {
                Logger.Error($"Could not match the serial number '{sn}' to a DVR type.");
                return false;
            }
            regulatorType = (RegulatorType)model;
            if (SettingsManager.Instance.SettingOverrideDVRType)
                regulatorType = SettingsManager.Instance.SettingOverrideDeviceType == "2400" ? RegulatorType.DVR2400 : RegulatorType.DVR2500;
            var revision = sn.Length >= 4 ? sn.Substring(2, 2) : string.Empty;
            hardwareVersion = revision == "11" ? HardwareVersion.ELEVEN : revision == "12" ? HardwareVersion.TWELVE : HardwareVersion.ZERO;
            return true;
        }

        /// <summary>
        /// Protects a password for the settings store, for the current Windows user.
        /// </summary>
        public static string Encrypt(string plainText)
        {
            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;
            var data = ProtectedData.Unprotect(Convert.FromBase64String(cipherText), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(data);
        }

        public static bool ShowFileOpenDialog(out string fileName)
        {
            var dialog = new System.Windows.Forms.OpenFileDialog
            {
                Title = "Load VR Configuration",
                Filter = "Config Files (*.xml)|*.xml|All Files (*.*)|*.*"
            };
            var accepted = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            fileName = dialog.FileName;
            return accepted;
        }

        public static bool ShowFileSaveDialog(out string fileName)
        {
            var dialog = new System.Windows.Forms.SaveFileDialog
            {
                Title = "Save VR Configuration",
                Filter = "Config Files (*.xml)|*.xml|All Files (*.*)|*.*",
                DefaultExt = "xml"
            };
            var accepted = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            fileName = dialog.FileName;
            return accepted;
        }
    }

    /// <summary>
    /// The portal's log, for the callers that write Logger.Error/Info/Warn.
    /// </summary>
    public static class Logger
    {
        public static void Error(string message) => Utilities.Logger.Error(message);

        public static void Info(string message) => Utilities.Logger.Info(message);

        public static void Warn(string message) => Utilities.Logger.Warn(message);
    }
}
