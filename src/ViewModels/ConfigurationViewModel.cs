using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;
using static DVR_Portal_2_0.Models.DVR;

namespace DVR_Portal_2_0.ViewModels
{
    internal partial class ConfigurationViewModel : ViewModelBase
    {
        #region Fields

        private DataTable _protections;

        // undo buffers, filled by the Update... and ...ApplyCommandClicked methods, keyed by the member they hold
        private Dictionary<string, double> _OperatingModes;
        private Dictionary<string, double> _setPointsNumeric;
        private Dictionary<string, string> _setPointsString;
        private Dictionary<string, double> _protectionSettingsNumericUndo;
        private Dictionary<string, string> _protectionSettingsStringsUndo;
        private Dictionary<string, double> _digitalIOs;
        private Dictionary<string, double> _advancedConfiguration;
        private Dictionary<string, ushort> _canAddresses;
        private Dictionary<string, EnableStatus> _canMessagesEnabled;
        private Dictionary<string, double> _canMessageTime;
        private Dictionary<string, int> _canBitData;
        private Dictionary<string, int> _canPriorities;

        // combo box lists, filled by SetupMetadata
        private List<string> _setPointsAuxVoltageValues;
        private List<string> _setPointsDynamicSlopeValues;
        private List<string> _digitalIOPolarities;
        private List<string> _digitalIOContactAdjustMode;
        private List<string> _digitalIOPresetsEditMode;
        private List<int> _advancedConfigurationGeneratorPoles;
        private List<int> _canBusPropagation;
        private List<int> _resyncJumpWidth;
        private List<int> _canMessagePriorities;

        private int _tabsSelectedIndex;

        #endregion

        #region Constructors

        static ConfigurationViewModel()
        {
            GreySquare = LoadLED("GreyLED.gif");
            GreenSquare = LoadLED("GreenLEDOn.gif");
            YellowSquare = LoadLED("YellowLEDOn.gif");
            RedSquare = LoadLED("RedLEDOn.gif");
        }

        public ConfigurationViewModel(DVR dvr)
        {
            Name = "Configuration";
            _dvr = dvr;

            _OperatingModes = new Dictionary<string, double>();
            _setPointsNumeric = new Dictionary<string, double>();
            _setPointsString = new Dictionary<string, string>();
            _protectionSettingsNumericUndo = new Dictionary<string, double>();
            _protectionSettingsStringsUndo = new Dictionary<string, string>();
            _digitalIOs = new Dictionary<string, double>();
            _advancedConfiguration = new Dictionary<string, double>();
            _canAddresses = new Dictionary<string, ushort>();
            _canMessagesEnabled = new Dictionary<string, EnableStatus>();
            _canMessageTime = new Dictionary<string, double>();
            _canBitData = new Dictionary<string, int>();
            _canPriorities = new Dictionary<string, int>();

            SetupMetadata();
            SetupProtectionsDataGrid();
            SetupCommands();
            SetupSubscriptions();
        }

        // The LEDs are shared by the grid on the UI thread and the DVR reading thread, so they are frozen.
        private static BitmapImage LoadLED(string fileName)
        {
            BitmapImage image = new BitmapImage(new Uri("pack://application:,,,/Resources/" + fileName));
            image.Freeze();
            return image;
        }

        #endregion

        #region Properties

        // 0 operating modes, 1 set points, 2 protection settings, 3 digital ios, 4 advanced configurations, 5 can bus configuration
        public int TabsSelectedIndex
        {
            get { return _tabsSelectedIndex; }
            set
            {
                _tabsSelectedIndex = value;
                OnPropertyChanged(nameof(TabsSelectedIndex));
            }
        }

        public DataView Protections => _protections.DefaultView;

        #region ComboBox Lists

        public List<string> SetPointsAuxVoltageValues => _setPointsAuxVoltageValues;
        public List<string> SetPointsDynamicSlopeValues => _setPointsDynamicSlopeValues;
        public List<int> AdvancedConfigurationGeneratorPoles => _advancedConfigurationGeneratorPoles;
        public List<int> CANBusPropagation => _canBusPropagation;
        public List<int> ResyncJumpWidth => _resyncJumpWidth;
        public List<int> CANMessagePriorities => _canMessagePriorities;

        #endregion

        #region Operating Modes

        public bool RegulationModeIsAVR1 { get => _dvr.CFG_REG_MODE == RegulationMode.AVR1; set { if (value) SetRegulationMode(RegulationMode.AVR1); } }
        public bool RegulationModeIsAVR3 { get => _dvr.CFG_REG_MODE == RegulationMode.AVR3; set { if (value) SetRegulationMode(RegulationMode.AVR3); } }
        public bool RegulationModeIsAVR => RegulationModeIsAVR1 || RegulationModeIsAVR3;
        public bool RegulationModeIsFCR { get => _dvr.CFG_REG_MODE == RegulationMode.FCR; set { if (value) SetRegulationMode(RegulationMode.FCR); } }
        public bool RegulationModeIsVAR { get => _dvr.CFG_REG_MODE == RegulationMode.VAR; set { if (value) SetRegulationMode(RegulationMode.VAR); } }
        public bool RegulationModeIsPowerFactor { get => _dvr.CFG_REG_MODE == RegulationMode.PF; set { if (value) SetRegulationMode(RegulationMode.PF); } }

        // Input 11 (VAR/PF off) makes the regulator hold the voltage instead (as AuxInputLabel shows).
        public string RegulationModeAdditionalInformaton =>
            (RegulationModeIsVAR || RegulationModeIsPowerFactor) && _dvr.IND_DIGITAL_IN_11 != DigitalInputStatus.INACTIVE
                ? "VAR/PF Off input is active: the regulator holds the voltage set point." : string.Empty;

        // The AVR gains are fixed by the frame size unless it is CUSTOM, and unused in FCR mode.
        public bool AutomaticVoltageControllerEnabled => _dvr.CFG_FSIZE == FrameSize._CUST && _dvr.CFG_REG_MODE != RegulationMode.FCR;

        public bool NumberOfCTsIsNone { get => _dvr.CFG_NUM_CT == NumberOfCurrentTransformers._0; set { if (value) _dvr.CFG_NUM_CT = NumberOfCurrentTransformers._0; } }
        public bool NumberOfCTsIsOne { get => _dvr.CFG_NUM_CT == NumberOfCurrentTransformers._1; set { if (value) _dvr.CFG_NUM_CT = NumberOfCurrentTransformers._1; } }
        public bool NumberOfCTsIsThree { get => _dvr.CFG_NUM_CT == NumberOfCurrentTransformers._3; set { if (value) _dvr.CFG_NUM_CT = NumberOfCurrentTransformers._3; } }

        public bool VRExcitationIsOn { get => _dvr.CFG_EX_EN == ExcitationStatus.ON; set { if (value) _dvr.CFG_EX_EN = ExcitationStatus.ON; } }
        public bool VRExcitationIsOff { get => _dvr.CFG_EX_EN == ExcitationStatus.OFF; set { if (value) _dvr.CFG_EX_EN = ExcitationStatus.OFF; } }

        public bool ExcitationPowerSourceIsShunt { get => _dvr.CFG_EX_SOURCE == InputPowerSource.SHUNT; set { if (value) _dvr.CFG_EX_SOURCE = InputPowerSource.SHUNT; } }
        public bool ExcitationPowerSourceIsExternalSource { get => _dvr.CFG_EX_SOURCE == InputPowerSource.DC; set { if (value) _dvr.CFG_EX_SOURCE = InputPowerSource.DC; } }
        public bool ExcitationPowerSourceIsPMGenerator { get => _dvr.CFG_EX_SOURCE == InputPowerSource.PMG; set { if (value) _dvr.CFG_EX_SOURCE = InputPowerSource.PMG; } }

        // VR (test) mode, written by VRModeCommand (register 0x7103)
        public bool VRModeIsStandard { get => _dvr.TEST_DVR_OP_MODE == TestDVROperatingMode.OP_MODE_STANDARD; set { if (value) _dvr.TEST_DVR_OP_MODE = TestDVROperatingMode.OP_MODE_STANDARD; } }
        public bool VRModeIsTest { get => _dvr.TEST_DVR_OP_MODE == TestDVROperatingMode.OP_MODE_TEST; set { if (value) _dvr.TEST_DVR_OP_MODE = TestDVROperatingMode.OP_MODE_TEST; } }
        public bool VRModeIsFCT { get => _dvr.TEST_DVR_OP_MODE == TestDVROperatingMode.OP_MODE_FCT; set { if (value) _dvr.TEST_DVR_OP_MODE = TestDVROperatingMode.OP_MODE_FCT; } }

        #endregion

        #region Set Points

        // rated kVAR of the generator, as the basis of the under excitation protection
        public double RatedVARSetPoint =>
            _dvr.CFG_RATED_PF != 0 && _dvr.CFG_RATED_PF >= -1 && _dvr.CFG_RATED_PF <= 1
                ? Math.Round(_dvr.CFG_RATED_KW * Math.Sqrt(Math.Pow(1 / _dvr.CFG_RATED_PF, 2) - 1), 1) : 0;

        public bool AuxInputTypeIsOff { get => _dvr.CFG_AUX_TYPE == AuxiliaryInputType.OFF; set { if (value) _dvr.CFG_AUX_TYPE = AuxiliaryInputType.OFF; } }
        public bool AuxInputTypeIsControl1 { get => _dvr.CFG_AUX_TYPE == AuxiliaryInputType.CONTROL_MODE_1; set { if (value) _dvr.CFG_AUX_TYPE = AuxiliaryInputType.CONTROL_MODE_1; } }
        public bool AuxInputTypeIsControl2 { get => _dvr.CFG_AUX_TYPE == AuxiliaryInputType.CONTROL_MODE_2; set { if (value) _dvr.CFG_AUX_TYPE = AuxiliaryInputType.CONTROL_MODE_2; } }
        public bool AuxInputTypeIsDynamicSlope { get => _dvr.CFG_AUX_TYPE == AuxiliaryInputType.SLOPE_CONTROL; set { if (value) _dvr.CFG_AUX_TYPE = AuxiliaryInputType.SLOPE_CONTROL; } }

        public bool IsDynamicSlopeEnabled => AuxInputTypeIsDynamicSlope;
        public bool IsAuxControlEnabled => !AuxInputTypeIsOff;

        #endregion

        #region Limits

        public bool FieldCurrentLimitIsEnabled { get => _dvr.PROT_EN_LIM_FCL == EnableStatus.ENABLED; set => _dvr.PROT_EN_LIM_FCL = ToEnableStatus(value); }
        public bool PowerLimitIsEnabled { get => _dvr.PROT_EN_LIM_PL == EnableStatus.ENABLED; set => _dvr.PROT_EN_LIM_PL = ToEnableStatus(value); }

        #endregion

        #region Thermal Protections

        public bool RTD1PreAlarmIsEnabled { get => _dvr.PROT_EN_CA_TPA1 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CA_TPA1 = ToEnableStatus(value); }
        public bool RTD2PreAlarmIsEnabled { get => _dvr.PROT_EN_CA_TPA2 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CA_TPA2 = ToEnableStatus(value); }
        public bool RTD3PreAlarmIsEnabled { get => _dvr.PROT_EN_CA_TPA3 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CA_TPA3 = ToEnableStatus(value); }
        public bool RTD4PreAlarmIsEnabled { get => _dvr.PROT_EN_CA_TPA4 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CA_TPA4 = ToEnableStatus(value); }
        public bool RTD5PreAlarmIsEnabled { get => _dvr.PROT_EN_CA_TPA5 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CA_TPA5 = ToEnableStatus(value); }
        public bool RTD6PreAlarmIsEnabled { get => _dvr.PROT_EN_CA_TPA6 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CA_TPA6 = ToEnableStatus(value); }
        public bool RTD7PreAlarmIsEnabled { get => _dvr.PROT_EN_CA_TPA7 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CA_TPA7 = ToEnableStatus(value); }
        public bool RTD8PreAlarmIsEnabled { get => _dvr.PROT_EN_CA_TPA8 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CA_TPA8 = ToEnableStatus(value); }

        public bool RTD1OCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_OCKT1 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_OCKT1 = ToEnableStatus(value); }
        public bool RTD2OCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_OCKT2 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_OCKT2 = ToEnableStatus(value); }
        public bool RTD3OCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_OCKT3 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_OCKT3 = ToEnableStatus(value); }
        public bool RTD4OCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_OCKT4 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_OCKT4 = ToEnableStatus(value); }
        public bool RTD5OCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_OCKT5 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_OCKT5 = ToEnableStatus(value); }
        public bool RTD6OCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_OCKT6 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_OCKT6 = ToEnableStatus(value); }
        public bool RTD7OCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_OCKT7 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_OCKT7 = ToEnableStatus(value); }
        public bool RTD8OCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_OCKT8 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_OCKT8 = ToEnableStatus(value); }

        public bool RTD1SCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_SCKT1 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_SCKT1 = ToEnableStatus(value); }
        public bool RTD2SCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_SCKT2 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_SCKT2 = ToEnableStatus(value); }
        public bool RTD3SCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_SCKT3 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_SCKT3 = ToEnableStatus(value); }
        public bool RTD4SCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_SCKT4 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_SCKT4 = ToEnableStatus(value); }
        public bool RTD5SCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_SCKT5 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_SCKT5 = ToEnableStatus(value); }
        public bool RTD6SCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_SCKT6 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_SCKT6 = ToEnableStatus(value); }
        public bool RTD7SCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_SCKT7 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_SCKT7 = ToEnableStatus(value); }
        public bool RTD8SCAlarmIsEnabled { get => _dvr.PROT_EN_NCA_SCKT8 == EnableStatus.ENABLED; set => _dvr.PROT_EN_NCA_SCKT8 = ToEnableStatus(value); }

        public bool RTD1OverTemperatureIsEnabled { get => _dvr.PROT_EN_CS_OT1 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CS_OT1 = ToEnableStatus(value); }
        public bool RTD2OverTemperatureIsEnabled { get => _dvr.PROT_EN_CS_OT2 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CS_OT2 = ToEnableStatus(value); }
        public bool RTD3OverTemperatureIsEnabled { get => _dvr.PROT_EN_CS_OT3 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CS_OT3 = ToEnableStatus(value); }
        public bool RTD4OverTemperatureIsEnabled { get => _dvr.PROT_EN_CS_OT4 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CS_OT4 = ToEnableStatus(value); }
        public bool RTD5OverTemperatureIsEnabled { get => _dvr.PROT_EN_CS_OT5 == EnableStatus.ENABLED; set => _dvr.PROT_EN_CS_OT5 = ToEnableStatus(value); }

        private static EnableStatus ToEnableStatus(bool isEnabled) => isEnabled ? EnableStatus.ENABLED : EnableStatus.DISABLED;

        #endregion

        #endregion

        #region public events

        public event EventHandler DigitalIOsApply;
        public event EventHandler DigitalIOsRefresh;
        public event EventHandler<IntEventArgs> PresetTypeChanged;
        public event EventHandler<IntEventArgs> ExternalContactModeChanged;
        public event EventHandler<IntEventArgs> PresetsEditModeChanged;
        public event EventHandler<IntEventArgs> DroopOffPolarityChanged;
        public event EventHandler<IntEventArgs> ExcitationOffPolarityChanged;
        public event EventHandler<IntEventArgs> VarPfPolarityChanged;
        public event EventHandler<IntEventArgs> VoltageMatchPolarityChanged;
        public event EventHandler AdvancedConfigurationApply;
        public event EventHandler AdvancedConfigurationRefresh;
        public event EventHandler CANBusConfigurationApply;
        public event EventHandler CANBusConfigurationRefresh;

        #endregion

        #region Register group hooks

        public void Group0x53XXChanged() => OnPropertyChanged(string.Empty);

        public void Group0x60XXChanged() => OnPropertyChanged(string.Empty);

        public void Group0x62XXChanged() => OnPropertyChanged(string.Empty);

        public void Group0x71XXChanged() => OnPropertyChanged(string.Empty);

        #endregion

        #region private methods

        // A mode change drops the unapplied gains of the mode left.
        private void SetRegulationMode(RegulationMode mode)
        {
            if (_OperatingModes.Count > 0)
                RestorePreviousValues(mode);
            _dvr.CFG_REG_MODE = mode;
        }

        // Puts back the values an undo buffer holds; its keys are the names of the members they were read from.
        private static void RestoreValues<T>(object target, Dictionary<string, T> undoValues, string keyPrefix = "")
        {
            foreach (KeyValuePair<string, T> entry in undoValues.Where(x => x.Key.StartsWith(keyPrefix)))
            {
                PropertyInfo property = target.GetType().GetProperty(entry.Key.Substring(keyPrefix.Length));
                property.SetValue(target, Convert.ChangeType(entry.Value, property.PropertyType));
            }
        }

        #endregion

        #region Thermal Protections

        private void ThermalProtectionsRefreshCommandClicked()
        {
            ThermalProtectionsRefresh?.Invoke(this, EventArgs.Empty);
        }

        private void ThermalProtectionsUndo()
        {
            RestoreValues(this, _protectionSettingsNumericUndo, "Thermal:");
            RestoreValues(this, _protectionSettingsStringsUndo, "Thermal:");
            Group0x54XXChanged();
        }

        private void ThermalProtectionsUndoCommandClicked()
        {
            ThermalProtectionsUndo();
        }

        #endregion

        #region Digital IOs and Presets

        private void DigitalIOsApplyCommandClicked()
        {
            DigitalIOsApply?.Invoke(this, EventArgs.Empty);
            UpdateDigitalIOs();
        }

        private void DigitalIOsUndo()
        {
            RestoreValues(_dvr, _digitalIOs);
            Group0x63XXChanged();
        }

        private void DigitalIOsUndoCommandClicked()
        {
            DigitalIOsUndo();
        }

        private void DigitalIOsRefreshCommandClicked()
        {
            DigitalIOsRefresh?.Invoke(this, EventArgs.Empty);
        }

        // presetType: 0..3 = DVR.ActivePreset
        private void PresetTypeCommandChanged(int presetType)
        {
            PresetTypeChanged?.Invoke(this, new IntEventArgs(presetType));
        }

        #endregion

        #region Advanced Configuration

        private void AdvancedConfigurationApplyCommandClicked()
        {
            AdvancedConfigurationApply?.Invoke(this, EventArgs.Empty);
            UpdateAdvancedConfiguration();
        }

        private void AdvancedConfigurationUndo()
        {
            RestoreValues(_dvr, _advancedConfiguration);
            Group0x63XXChanged();
        }

        private void AdvancedConfigurationUndoCommandClicked()
        {
            AdvancedConfigurationUndo();
        }

        private void AdvancedConfigurationRefreshCommandClicked()
        {
            AdvancedConfigurationRefresh?.Invoke(this, EventArgs.Empty);
        }

        // The speeds are shown in RPM (= Hz * 120 / poles) or in Hz.
        private void AdvancedConfigurationShowRpmCommandClicked(bool showRpm)
        {
            AdvancedConfigurationShowRPM = showRpm;
            Group0x63XXChanged();
        }

        // AdvancedConfigDoubleRule converts the speed limits to RPM with the number of poles.
        private void AdvancedConfigurationPolesChanged()
        {
            Messenger.Default.Send(new PropertyChangedMessage { Name = "GenPolesChanged", Value = _dvr.CFG_GEN_POLES });
        }

        #endregion

        #region CAN Bus Configuration

        private void CANBusConfigurationApplyCommandClicked()
        {
            CANBusConfigurationApply?.Invoke(this, EventArgs.Empty);
            UpdateCANBusConfiguration();
        }

        private void CANBusConfigurationUndo()
        {
            RestoreValues(_dvr, _canAddresses);
            RestoreValues(_dvr, _canMessagesEnabled);
            RestoreValues(_dvr, _canMessageTime);
            RestoreValues(_dvr, _canBitData);
            RestoreValues(_dvr, _canPriorities);
            Group0x60XXChanged();
        }

        private void CANBusConfigurationUndoCommandClicked()
        {
            CANBusConfigurationUndo();
        }

        private void CANBusConfigurationRefreshCommandClicked()
        {
            CANBusConfigurationRefresh?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
