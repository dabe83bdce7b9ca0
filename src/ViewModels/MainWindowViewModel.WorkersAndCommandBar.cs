using DVR_Portal_2_0.Interfaces;
using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Utilities;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// MainWindowViewModel class providing MVVM patternsupport for the main window.
    /// </summary>
    public partial class MainWindowViewModel : ViewModelBase
    {
        #region Methods
        bool WriteToDVR(ushort registerAddress, byte[,] data, Action action = null, bool restartBGThread = true)
        {
            try
            {
                _controlData.CurrentProtocol.Write(registerAddress, data);
            }
            catch (Exception ex)
            {
                Logger.Error("An error was encountered while writing data to DVR. Error: " + ex.Message);
                return false;
            }
            finally
            {
                if (action != null)
                {
                    action();
                }

                if (restartBGThread)
                {
                    ResumeDVRReading();
                }
            }

            return true;
        }
        #endregion

        #region Properties
        public ObservableCollection<ViewModelBase> Tabs { get; private set; }
        public CommandBarViewModel CommandBar { get; private set; }
        public DigitalInputPinsViewModel DigitalInputPins { get; private set; }
        public StatusWindowViewModel StatusWindow { get; private set; }
        public int TabsSelectedIndex { get; set; }
        public override string Name
        {
            get
            {
                return base.Name;
            }

            protected set
            {
                if (!String.IsNullOrEmpty(SettingsManager.Instance.SettingSelectedPort))
                {
                    if (SettingsManager.Instance.SettingSelectedPort.StartsWith("COM"))
                    {
                        base.Name = SettingsManager.Instance.SettingSelectedPort + " - ";
                    }
                }

                base.Name += value;
#if DEBUG
                base.Name += " - Build 1 [DEBUG]";
#else
                base.Name += " - Build 1";
#endif
            }
        }
        #endregion

        #region Event Handlers
        void StartDVRReading_DoWork(object sender, DoWorkEventArgs e)
        {
            ThreadControlData data = (ThreadControlData)e.Argument;
            int timeCounter = 0;

            if (ReadDVR.CancellationPending || data.StopReading)
            {
                e.Cancel = true;
                return;
            }

            while (ReadDVR.IsBusy)
            {
                Thread.Sleep(data.DVRThreadIsBusyWaitTime);
                timeCounter += data.DVRThreadIsBusyWaitTime;

                if (timeCounter > data.DVRRegistersReadTimeout)
                {
                    data.CurrentProtocol.Disconnect();
                    return;
                }
            }

            if (!ReadDVR.IsBusy && data.CurrentProtocol.IsConnected)
            {
                ReadDVR.RunWorkerAsync(data);
            }
            else if (ReadDVR.IsBusy)
            {
                data.CurrentProtocol.Disconnect();
            }
        }
        void StartDVRReading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnPropertyChanged("StatusWindowDisplay");
            OnPropertyChanged("StatusWindowZIndex");

            if (!_controlData.CurrentProtocol.IsConnected)
            {
                Messenger.Default.Send(new PropertyChangedMessage { Name = "ConnectedStatus", Value = _controlData.CurrentProtocol.IsConnected });
                CommandBar.ConfigureConnectButton(false);
            }
        }
        void ReadDVR_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ThreadControlData data = (ThreadControlData)e.Argument;

            if (worker.CancellationPending || data.StopReading || !data.CurrentProtocol.IsConnected)
            {
                if (GetDVRData.WorkerSupportsCancellation) { GetDVRData.CancelAsync(); }
                e.Cancel = true;
                return;
            }

            if (!GetDVRData.IsBusy) { GetDVRData.RunWorkerAsync(data); }
            int timeCounter = 0;
            while (GetDVRData.IsBusy) 
            {
                Thread.Sleep(data.DVRThreadIsBusyWaitTime);
                timeCounter += data.DVRThreadIsBusyWaitTime;

                if (timeCounter > data.DVRRegistersReadTimeout)
                {
                    e.Cancel = true;
                    return;
                }
            }
            Thread.Sleep(data.DVRRefreshRate);
        }
        void ReadDVR_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!ReadDVR.CancellationPending && !_controlData.StopReading)
            {
                _controlData.ReadStopped = true;
                ResumeDVRReading();
            }
        }
        void GetDVRData_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ThreadControlData data = (ThreadControlData)e.Argument;

            if (worker.CancellationPending || data.StopReading || !data.CurrentProtocol.IsConnected)
            {
                e.Cancel = true;
                return;
            }

            try
            {
                ReadUserAccess(data);
                if (data.ConnectingToDVR)
                {
                    ReadPreset(data);
                    ReadUnitState(data);
                    ReadMetering(data);
                    ReadAllConfiguration(data);
                    ReadIdentification(data);
                    ReadCalibration(data);
                    data.CurrentDVR.Group0x53XX = data.CurrentProtocol.Read(data.CurrentDVR.Group0x53XXStartAddress, data.CurrentDVR.Group0x53XXNumberOfRegisters);
                    _metering.UpdateStepChangeIsEnabled();

                    HardwareVersion hardwareVersion;
                    if (Utilities.Utilities.GetIdentityInfo(data.CurrentDVR.ID_DVR_ID_SN, out _controlData.CurrentDVR.regulatorType, out hardwareVersion))
                    {
                        SetDVRType(_controlData.CurrentDVR.regulatorType);
                    }
                    else
                    {
                        // Unknown DVR type, could not match the Serial Number to a valid range.
                        Dispatcher.Invoke(new Action(() =>
                        {
                            _controlData.ConnectingToDVR = false;
                            _controlData.ReadAllData = false;
                            OnPropertyChanged("StatusWindowDisplay");
                            OnPropertyChanged("StatusWindowZIndex");
                            MessageBox.Show(String.Format("Could not determine the DVR type from the DVR' Serial Number. Please ensure a valid Serial Number is programmed into the DVR before attempting to use the portal." +
                                "{0}{1}" + "Please check log for additional details.", Environment.NewLine, Environment.NewLine), "Unknown DVR Type", MessageBoxButton.OK, MessageBoxImage.Error);
                            ButtonConnectClicked(this, EventArgs.Empty);
                        }));
                    }
                }
                else if (data.WriteData)
                {
                    data.CurrentProtocol.Write(data.WriteAddress, data.DataToWrite);
                    _controlData.SynchSema.Set();
                }
                else if (data.ReadAllDataFromDevice)
                {
                    Logger.Info(_controlData.CurrentDVR.CFG_PS_ACTIVE + " - reading all data from device.");
                    ReadAllDataFromDevice(data);
                    _controlData.SynchSema.Set();
                }
                else if (!_controlData.NonPeriodicOpInProgress)
                {
                    data.CurrentDVR.Group0x61XX = data.CurrentProtocol.Read(data.CurrentDVR.Group0x61XXStartAddress, data.CurrentDVR.Group0x61XXNumberOfRegisters);
                    byte[,] inputPins = data.CurrentProtocol.Read(data.CurrentDVR.Group0x31XXStartAddress, 1);
                    data.CurrentDVR.SetDigitalInputs(inputPins[0, 0], inputPins[0, 1]);
                    data.CurrentDVR.Group0x31XX[0, 0] = inputPins[0, 0];
                    DigitalInputPins.UnitStateChanged();

                    switch (_controlData.ActiveTab.ToLower())
                    {
                        case "metering":
                            ReadMetering(data);
                            break;
                        case "configuration":
                            ReadConfiguration(data);
                            break;
                        case "identification":
                            if (!_tabRefreshFlags["identification"])
                            {
                                ReadIdentification(data);
                            }
                            break;
                        case "event log":
                            ReadEventLogs(data);
                            break;
                        case "calibration":
                            if (!_tabRefreshFlags["calibration"])
                            {
                                ReadCalibration(data);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _controlData.SynchSema.Set();
                _controlData.CurrentProtocol.Disconnect();
                if (_controlData.ConnectingToDVR)
                {
                    MessageBox.Show("Could not connect to the DVR device. Please check your COM port settings and try again.",
                        "No DVR Connection", MessageBoxButton.OK, MessageBoxImage.Error);                }
                else
                {
                    Logger.Error("The DVRPortal failed to received a response from the DVR and forced a disconnect. " + ex.Message);
                }
                CommandBar.ConfigureConnectButton(false);
                _controlData.ConnectingToDVR = false;
                _controlData.ReadAllData = false;
                _controlData.NonPeriodicOpInProgress = false;
                OnPropertyChanged("StatusWindowDisplay");
                OnPropertyChanged("StatusWindowZIndex");
                e.Cancel = true;
                ActivateMeteringTab();
            }
        }
        void GetDVRData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                UnitStateChanged();
                if (_controlData.ConnectingToDVR)
                {
                    MeteringChanged(_controlData.ConnectingToDVR);
                    ConfigurationChanged(_controlData.ConnectingToDVR, _controlData.ActiveConfigurationTab);
                    IdentificationChanged(_controlData.ConnectingToDVR);
                    CalibrationChanged(_controlData.ConnectingToDVR);
                    _controlData.ConnectingToDVR = false;
                    CommandBar.ConfigureConnectButton(true);
                    Messenger.Default.Send(new PropertyChangedMessage { Name = "ConnectedStatus", Value = _controlData.CurrentProtocol.IsConnected });
                }
                else if (!_controlData.NonPeriodicOpInProgress)
                {
                    switch (_controlData.ActiveTab.ToLower())
                    {
                        case "metering":
                            MeteringChanged(_controlData.ReadAllData);
                            break;
                        case "configuration":
                            ConfigurationChanged(_controlData.ReadAllData, _controlData.ActiveConfigurationTab);
                            break;
                        case "identification":
                            if (!_tabRefreshFlags["identification"])
                            {
                                IdentificationChanged(_controlData.ReadAllData);
                                _tabRefreshFlags["identification"] = true;
                            }
                            break;
                        case "event log":
                            EventLogsChanged(_controlData.ReadAllData);
                            break;
                        case "calibration":
                            if (!_tabRefreshFlags["calibration"])
                            {
                                CalibrationChanged(_controlData.ReadAllData);
                                _tabRefreshFlags["calibration"] = true;
                            }
                            break;
                    }
                }
            }

            string activeTab = GetActiveTab();

            if (activeTab != "event log")
            {
                _controlData.ReadAllData = false;
            }

            if (_controlData.ActiveTab != activeTab ||
                _controlData.ActiveConfigurationTab != _configurationViewModel.GetActiveTab() ||
                _controlData.EventLogsTab != _eventLogViewModel.GetActiveTab())
            {
                _controlData.ActiveTab = activeTab;
                _controlData.ActiveConfigurationTab = _configurationViewModel.GetActiveTab();
                _controlData.EventLogsTab = _eventLogViewModel.GetActiveTab();
                _tabRefreshFlags[activeTab] = false;
                if (_controlData.CurrentProtocol.IsConnected)
                {
                    if (_controlData.ActiveTab != "event log")
                    {
                        _controlData.ReadAllData = true;
                        _controlData.DVRReadTimeCount = 0;  //log data refreshes slowly.  This will ensure that a screen change doesnt leave that tab with stale data.
                    }
                    else
                    {
                        _controlData.ReadAllData = (_controlData.EventLogsTab != "event logs") ? true : false;
                    }

                    if (activeTab.ToLower() != "event log")
                    {
                        StatusWindow.StatusMessage = "Refreshing data...";
                        OnPropertyChanged("StatusWindowDisplay");
                        OnPropertyChanged("StatusWindowZIndex");
                    }
                }
            }
        }
        void ButtonConnectClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                if (_controlData.CurrentProtocol.Disconnect())
                {
                    _controlData.CurrentDVR.UNIT_STATE = DVR.DVRState.OFF;
                    _controlData.CurrentDVR.InitializeDigitalInputs();
                    CommandBar.UnitStateChanged();
                    DigitalInputPins.UnitStateChanged();
                    _metering.UpdateUI();
                    _identificationViewModel.UpdateUI();
                    TabsSelectedIndex = 0;
                    OnPropertyChanged("TabsSelectedIndex");
                }
            }
            else
            {
                if (String.IsNullOrEmpty(_controlData.CurrentProtocol.CommDevice.CommPort) || _controlData.CurrentProtocol.CommDevice.CommPort == "COMxyz")
                {
                    SetupCommunications();
                }

                _controlData.CurrentDVR.InitializeDigitalInputs();

                if (_controlData.CurrentProtocol.Connect())
                {
                    _metering.SetFirstTab();
                    TabsSelectedIndex = 0;
                    OnPropertyChanged("TabsSelectedIndex");
                    _controlData.ActiveTab = GetActiveTab();
                    _controlData.ActiveConfigurationTab = _configurationViewModel.GetActiveTab();
                    _controlData.ConnectingToDVR = true;
                    _controlData.ReadAllData = true;
                    StatusWindow.StatusMessage = "Connecting to DVR...";
                    OnPropertyChanged("StatusWindowDisplay");
                    OnPropertyChanged("StatusWindowZIndex");
                    _controlData.ReadStopped = true;
                    ResumeDVRReading();
                }
                else
                {
                    MessageBox.Show("Could not connect to the DVR device. Please check your COM port settings and try again.",
                        "No DVR Connection", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        void ButtonAdministrationClicked(object sender, EventArgs e)
        {
            if (_adminWindowFactory != null)
            {
                _adminWindowFactory.ShowWindow(_topWindow, PortalAdminViewModel);
            }
        }

        void ButtonAboutClicked(object sender, EventArgs e)
        {
            if (_aboutWindowFactory != null)
            {
                _aboutWindowFactory.ShowWindow(_topWindow, AboutViewModel);
            }
        }

        void LoadConfigurationClicked(object sender, EventArgs e)
        {
            if (_loadConfigurationFactory != null)
            {
                _loadConfigurationFactory.ShowWindow(_topWindow, LoadConfigurationViewModel);
            }
        }
        #endregion
    }
}
