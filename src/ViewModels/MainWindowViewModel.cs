/*
 * Builds the main window's view model. It fills the shared _controlData with timing values, the
 * serial link, a Modbus RTU protocol on that link and a DVR2500 model, then creates child view
 * models that all share that model and lists them as tabs. Commands raised by the command bar and
 * the child view models are routed to handler methods, and MvvmLight messenger messages switch
 * offline mode, push login changes to the DVR and start a configuration load. A load builds the
 * preset list, converts files from other device types, then hands off to the in-memory, DVR2500 or
 * DVR2400 writer. Excitation and user-access writes stop the reading thread first, and preset
 * writes do so when restartReading is true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using DVR_Portal_2_0.Factories;
using DVR_Portal_2_0.Interfaces;
using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using DVR_Portal_2_0.Protocols;
using GalaSoft.MvvmLight.Messaging;
using static DVR_Portal_2_0.Models.DVR;

namespace DVR_Portal_2_0.ViewModels
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        #region Constants

        /// <summary>
        /// Besides pacing reads, WritePreset passes this as the wait for its synchronous write and
        /// sleeps this long after its asynchronous one.
        /// </summary>
        private const int DVR_REFRESH_RATE = 250;                   // ms between two reads of the DVR, and given to the DVR after a write
        private const int DVR_REGISTERS_READ_TIMEOUT = 2000;        // ms
        private const int DVR_THREAD_IS_BUSY_WAIT_TIME = 50;        // ms
        private const int DVR_LOG_EVENT_READ_MAX_RETRIES = 4;       // also the number of reads between two refreshes of the clock page
        private const string DEFAULT_DVR_SETTINGS_FILE = "DefaultDVRSettings.xml";     // what a DVR2000 settings file is converted into

        #endregion

        #region Fields

        private BackgroundWorker GetDVRData;
        private ConfigurationViewModel _configurationViewModel;
        private IdentificationViewModel _identificationViewModel;
        private EventLogViewModel _eventLogViewModel;
        /// <summary>
        /// Keyed by tab name; the constructor starts it with "identification" and "calibration",
        /// both false.
        /// </summary>
        private Dictionary<string, bool> _tabRefreshFlags;
        private IWindowFactory _adminWindowFactory;
        private IWindowFactory _aboutWindowFactory;
        private IWindowFactory _loadConfigurationFactory;

        #endregion

        #region Constructor

        public MainWindowViewModel(Window topWindow)
        {
            _topWindow = topWindow;

            _controlData.DVRRefreshRate = DVR_REFRESH_RATE;
            _controlData.DVRRegistersReadTimeout = DVR_REGISTERS_READ_TIMEOUT;
            _controlData.DVRThreadIsBusyWaitTime = DVR_THREAD_IS_BUSY_WAIT_TIME;
            // Starts unsignalled, so the first SynchSema.WaitOne in a file load blocks until it is
            // set; the save paths raise ReadAllDataFromDevice just before waiting.
            _controlData.SynchSema = new AutoResetEvent(false);
            // The link is built bottom-up: the serial comm, then Modbus RTU over that same comm
            // object, then a DVR2500 model that SetDVRType can retype later through its
            // regulatorType field.
            _controlData.CurrentComm = new CommViewModel(new SerialComm());
            _controlData.CurrentProtocol = new ProtocolViewModel(new ModbusRTU(_controlData.CurrentComm));
            _controlData.CurrentDVR = new DVR2500();
            _controlData.ActiveTab = "metering";
            _controlData.ActiveConfigurationTab = "operating modes";
            _controlData.EventLogsTab = "event logs";

            StatusWindow = new StatusWindowViewModel();
            // Every child view model receives the same CurrentDVR instance, so values written into
            // the model are seen by each of them.
            CommandBar = new CommandBarViewModel(_controlData.CurrentProtocol, _controlData.CurrentDVR);
            DigitalInputPins = new DigitalInputPinsViewModel(_controlData.CurrentDVR);

            _metering = new MeteringViewModel(_controlData.CurrentDVR);
            _configurationViewModel = new ConfigurationViewModel(_controlData.CurrentDVR);
            _identificationViewModel = new IdentificationViewModel(_controlData.CurrentDVR);
            _eventLogViewModel = new EventLogViewModel(_controlData.CurrentDVR);
            _calibrationConstantsViewModel = new CalibrationConstantsViewModel(_controlData.CurrentDVR);
            // The list order here is the order the tabs appear in the collection.
            Tabs = new ObservableCollection<ViewModelBase> { _metering, _configurationViewModel, _identificationViewModel, _eventLogViewModel, _calibrationConstantsViewModel };
            _tabRefreshFlags = new Dictionary<string, bool> { { "identification", false }, { "calibration", false } };

            _adminWindowFactory = new AdminWindowFactory();
            _aboutWindowFactory = new AboutWindowFactory();
            _loadConfigurationFactory = new LoadConfigurationFactory();

            // Subscriptions come last because they attach to CommandBar, _metering and the other
            // child view models created above; any of them still null would throw.
            SetupBackgroundWorkers();
            _controlData.CurrentProtocol.PropertyChanged += ProtocolPropertyChanged;
            _controlData.CurrentComm.PropertyChanged += CommSerialPropertyChanged;
            SetupSubscriptions();

            Name = "DVR Portal";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Checked first in LoadDataToDevice, so an offline model is loaded in memory even when a
        /// port is connected.
        /// </summary>
        private bool OfflineMode => _controlData.CurrentDVR.IsOffline;

        // the DVR type chosen for offline work in the Setup dialog
        private static RegulatorType OfflineDVRType => Storage.SettingOfflineDeviceType == "2400" ? RegulatorType.DVR2400 : RegulatorType.DVR2500;

        #endregion

        #region Setups

        /// <summary>
        /// Wires each command event to its handler and registers one messenger callback that
        /// dispatches on the message name; names not listed in the switch are ignored.
        /// </summary>
        private void SetupSubscriptions()
        {
            CommandBar.Connect += ButtonConnectClicked;
            CommandBar.Administration += ButtonAdministrationClicked;
            CommandBar.About += ButtonAboutClicked;
            CommandBar.Load += LoadConfigurationClicked;
            CommandBar.Save += SaveConfigurationClicked;
            CommandBar.LoadFactorySettings += LoadFactorySettingsClicked;
            CommandBar.SaveToEEPROM += SaveToEEPROMClicked;

            _metering.StepBiasDisabled += StepBiasDisabledClicked;
            _metering.VoltageSetPointApply += ButtonVoltageSetPointApplyClicked;
            _metering.StepChangeApply += ButtonStepChangeApplyClicked;
            _metering.SimPFMode += RadioButtonSimPFModeChanged;
            _metering.SimPFApply += ButtonSimPFApplyClicked;

            _configurationViewModel.OperatingModesRefresh += ButtonOperatingModesRefreshClicked;
            _configurationViewModel.AutomaticVoltageControllerApply += ButtonAutomaticVoltageControllerApplyClicked;
            _configurationViewModel.FieldCurrentControllerApply += ButtonFieldCurrentControllerApplyClicked;
            _configurationViewModel.VARControllerApply += ButtonVARControllerApplyClicked;
            _configurationViewModel.PowerFactorControllerApply += ButtonPowerFactorControllerApplyClicked;
            _configurationViewModel.PowerLimitControllerApply += ButtonPowerLimitControllerApplyClicked;
            _configurationViewModel.RegulationModeSelected += ButtonRegulationModeCommandClicked;
            _configurationViewModel.NumberOfCTsSelected += ButtonNumberOfCTsCommandClicked;
            _configurationViewModel.VRExcitationSelected += ButtonVRExcitationCommandClicked;
            _configurationViewModel.ExcitationPowerSourceSelected += ButtonExcitationPowerSourceCommandClicked;
            _configurationViewModel.VRModeSelected += ButtonVRModeCommandClicked;
            _configurationViewModel.FrameSizeSelectionApply += FrameSizeApply;
            _configurationViewModel.SetPointsApply += ButtonSetPointsApplyCommandClicked;
            _configurationViewModel.SetPointsRefresh += ButtonSetPointsRefreshCommandClicked;
            _configurationViewModel.AuxControlApply += ButtonAuxControlApplyCommandClicked;
            _configurationViewModel.AuxInputTypeSelected += AuxiliaryInputTypeChanged;
            _configurationViewModel.ProtectionsApply += ButtonProtectionsApplyCommandClicked;
            _configurationViewModel.ProtectionsRefresh += ButtonProtectionsRefreshCommandClicked;
            _configurationViewModel.LimitsApply += ButtonLimitsApplyCommandClicked;
            _configurationViewModel.LimitsRefresh += ButtonLimitsRefreshCommandClicked;
            _configurationViewModel.ThermalProtectionsApply += ButtonProtectionSettingsThermalSettingsApplyCommandClicked;
            _configurationViewModel.ThermalProtectionsRefresh += ButtonProtectionSettingsThermalSettingsRefreshCommandClicked;
            _configurationViewModel.DigitalIOsApply += ButtonDigitalIOsApplyCommandClicked;
            _configurationViewModel.DigitalIOsRefresh += ButtonDigitalIOsRefreshCommandClicked;
            _configurationViewModel.PresetTypeChanged += PresetTypeChanged;
            _configurationViewModel.ExternalContactModeChanged += ExternalContactModeChanged;
            _configurationViewModel.PresetsEditModeChanged += PresetsEditModeChanged;
            _configurationViewModel.DroopOffPolarityChanged += DroopOffPolarityChanged;
            _configurationViewModel.ExcitationOffPolarityChanged += ExcitationOffPolarityChanged;
            _configurationViewModel.VarPfPolarityChanged += VarPfPolarityChanged;
            _configurationViewModel.VoltageMatchPolarityChanged += VoltageMatchPolarityChanged;
            _configurationViewModel.AdvancedConfigurationApply += ButtonAdvancedApplyCommandClicked;
            _configurationViewModel.AdvancedConfigurationRefresh += ButtonAdvancedRefreshCommandClicked;
            _configurationViewModel.CANBusConfigurationApply += ButtonCANBusApplyCommandClicked;
            _configurationViewModel.CANBusConfigurationRefresh += ButtonCANBusRefreshCommandClicked;

            _identificationViewModel.IdentificationApply += ButtonIdentificationApplyClicked;

            _eventLogViewModel.GetEventsLog += ButtonGetEventsLogClicked;
            _eventLogViewModel.SaveEventsLog += ButtonSaveEventsLogClicked;
            _eventLogViewModel.SetDVRClock += ButtonSetDVRClockClicked;

            _calibrationConstantsViewModel.LoadCalibrationConstants += ButtonCalibrationConstantsLoadClicked;
            _calibrationConstantsViewModel.SaveCalibrationConstants += ButtonCalibrationConstantsSaveClicked;
            _calibrationConstantsViewModel.WriteToEEPROMCalibrationConstants += CalibrationConstantsWriteToEEPROMClicked;

            Messenger.Default.Register<PropertyChangedMessage>(this, message =>
            {
                switch (message.Name)
                {
                    case "WorkOffline":
                        // Only switching offline on retypes the model and refreshes the
                        // configuration pages; switching it off changes nothing here.
                        if ((bool)message.Value)
                        {
                            SetDVRType(OfflineDVRType);
                            SetUpConfigurationScreenBinding();
                        }
                        break;
                    case "Login":
                        // Sends whatever password and access level the model holds at this moment.
                        WriteUserAccess();
                        break;
                    case "Logout":
                        // Clears the model's password to eight NUL characters and drops the access
                        // level to CUSTOMER, then sends both through the same write as Login;
                        // while disconnected, only the model changes.
                        _controlData.CurrentDVR.USER_PASSWORD = new string('\0', 8);
                        _controlData.CurrentDVR.USER_ACCESS_LEVEL = AccessLevel.CUSTOMER;
                        WriteUserAccess();
                        break;
                    case "LoginState":
                        CommandBar.LoginTypeChanged();
                        break;
                    case "LoadDataToDevice":
                        // The cast requires the message value to be a LoadConfigurationMetadata;
                        // any other type throws InvalidCastException here.
                        LoadDataToDevice((LoadConfigurationMetadata)message.Value);
                        break;
                }
            });
        }

        #endregion

        #region Methods

        /// <summary>
        /// The DVR type, wherever it is shown or decides what is read and written.
        /// </summary>
        private void SetDVRType(RegulatorType regulatorType)
        {
            // Updates the model, this view model and three child view models; the identification,
            // event log and calibration view models are not touched here.
            _controlData.CurrentDVR.regulatorType = regulatorType;
            DVRType = regulatorType;
            _metering.DVRType = regulatorType;
            DigitalInputPins.DVRType = regulatorType;
            _configurationViewModel.DVRType = regulatorType;
        }

        /// <summary>
        /// Writes the password and access level (group 0x52) to the DVR; the DVR answers with the access level it grants
        /// on the next read.
        /// </summary>
        private void WriteUserAccess()
        {
            // While disconnected nothing is sent, and the model keeps the values the caller set.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                // Reading is stopped first, the same order that WriteExcitation and WritePreset's
                // restart branch use.
                StopDVRReading();
                WriteToDVR(_controlData.CurrentDVR.Group0x52XXStartAddress, _controlData.CurrentDVR.Group0x52XX);
            }
        }

        /// <summary>
        /// Asks for the comm port while none is chosen.
        /// </summary>
        private void SetupCommunications()
        {
            // A new factory and CommPortSetupViewModel are created on each call over the shared
            // CurrentComm, so the dialog edits the same comm object the protocol was built on.
            new CommPortSetupWindowFactory().ShowWindow(_topWindow, new CommPortSetupViewModel(_controlData.CurrentComm));
        }

        private void WriteExcitation(ExcitationStatus excitationStatus, bool restartReading)
        {
            StopDVRReading();
            // The property is set before row 5 of Group0x53XX is copied, and row 5 goes to
            // register 0x5305, the group start 0x5300 plus the row index.
            _controlData.CurrentDVR.CFG_EX_EN = excitationStatus;
            byte[,] data = { { _controlData.CurrentDVR.Group0x53XX[5, 0], _controlData.CurrentDVR.Group0x53XX[5, 1] } };
            WriteToDVR(0x5305, data, null, restartReading);
        }

        /// <summary>
        /// Makes the preset the DVR's active one (register 0x5300) and the model's, giving the DVR time to switch: through
        /// the reading thread, which goes on, when restartReading is false (the file jobs); else with the reading stopped,
        /// then resumed with a full read.
        /// </summary>
        private void WritePreset(ActivePreset preset, bool restartReading)
        {
            // One register, with the high byte zero and the low byte the enum value; for example,
            // a preset whose value is 2 is sent as 0x00 0x02.
            byte[,] data = { { 0x00, (byte)preset } };

            if (restartReading)
            {
                StopDVRReading();
                // In this branch the model is updated before the write, whether or not the DVR
                // accepts it, and ReadAllData is set ahead of the write.
                _controlData.CurrentDVR.CFG_PS_ACTIVE = preset;
                _controlData.ReadAllData = true;
                WriteToDVR(_controlData.CurrentDVR.Group0x53XXStartAddress, data, () => Thread.Sleep(DVR_REFRESH_RATE));
            }
            else if (WriteDataSync(_controlData.CurrentDVR.Group0x53XXStartAddress, data, DVR_REFRESH_RATE))
            {
                // Here the model follows the DVR only after WriteDataSync reports success; on
                // failure, CFG_PS_ACTIVE keeps its old value.
                _controlData.CurrentDVR.CFG_PS_ACTIVE = preset;
            }
        }

        /// <summary>
        /// Loads the presets of the configuration file chosen in the Load dialog into the DVR, or into the in-memory DVR
        /// while offline; a DVR2000 (1.6.3) settings file is converted first.
        /// </summary>
        private void LoadDataToDevice(LoadConfigurationMetadata loadDataToDeviceMetadata)
        {
            // Keys are the presets to load, and values are the names that the save paths hand to
            // the parser with each preset.
            var presetContainer = new Dictionary<ActivePreset, string>();
            foreach (ActivePreset preset in Enum.GetValues(typeof(ActivePreset)))
            {
                // SelectedPreset is numbered one higher than ActivePreset. ALL takes every preset;
                // otherwise only the preset whose value plus one equals it is taken. For example,
                // a SelectedPreset of 2 matches the ActivePreset with value 1 and stores
                // "Preset2". If nothing matches, the dictionary stays empty.
                if (loadDataToDeviceMetadata.SelectedPreset == PresetType.ALL || (int)loadDataToDeviceMetadata.SelectedPreset == (int)preset + 1)
                {
                    presetContainer[preset] = "Preset" + ((int)preset + 1);
                }
            }

            if (loadDataToDeviceMetadata.SourceDataType != DeviceType.DVR2400_2500)
            {
                // The converted XML replaces the document in the metadata, so every later step
                // reads the converted data; on failure the error is shown and nothing is loaded.
                var converted = InputFileConverter.ConvertLegacyData(loadDataToDeviceMetadata.SourceDataType, loadDataToDeviceMetadata.XmlDocument, DEFAULT_DVR_SETTINGS_FILE);
                if (!converted.IsSuccess)
                {
                    MessageBox.Show(_topWindow, converted.ErrorMsg, "File Conversion Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                loadDataToDeviceMetadata.XmlDocument = converted.XmlData;
            }

            // Offline takes precedence over a live connection; when the model is neither offline
            // nor connected, the call does nothing after the conversion.
            if (OfflineMode)
            {
                SaveDataToInMemoryDVR(presetContainer, loadDataToDeviceMetadata);
            }
            else if (_controlData.CurrentProtocol.IsConnected)
            {
                if (DVRType == RegulatorType.DVR2500)
                {
                    // Called directly because it starts its own task for the blocking work.
                    SaveDataTo2500Device(presetContainer, loadDataToDeviceMetadata);
                }
                else
                {
                    // it waits on the reading thread
                    Task.Factory.StartNew(() => SaveDataTo2400Device(presetContainer, loadDataToDeviceMetadata));
                }
            }
        }

        /// <summary>
        /// Shows on the configuration pages what the DVR model holds now (after a file was loaded into it).
        /// </summary>
        private void SetUpConfigurationScreenBinding()
        {
            // Each configuration page group is refreshed from the shared model; the metering,
            // identification, event log and calibration view models are not refreshed here.
            _configurationViewModel.UpdateOperatingModes();
            _configurationViewModel.UpdateSetPoints();
            _configurationViewModel.UpdateProtectionSettings();
            _configurationViewModel.UpdateProtectionSettingLimits();
            _configurationViewModel.UpdateProtectionSettingsThermal();
            _configurationViewModel.UpdateDigitalIOs();
            _configurationViewModel.UpdateAdvancedConfiguration();
            _configurationViewModel.UpdateCANBusConfiguration();
        }

        #endregion
    }
}
