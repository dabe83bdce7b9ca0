/*
 * Holds the shared thread-control state for the background DVR reading workers and shows a status
 * overlay while that state reports a busy operation. It also moves calibration constants between
 * an XML file, the in-memory DVR model and the device. Device writes follow a fixed order:
 * StopDVRReading halts the periodic reader, the write runs, and ResumeDVRReading restarts reading
 * through the StartDVRReading worker. The reference-type members of ThreadControlData (protocol,
 * DVR, comm, event, write buffer) point to the same objects in every copy of the struct, so the UI
 * thread and the workers share them.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;
using System.Timers;
using System.Threading;
using System.Xml.Linq;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Protocols;

namespace DVR_Portal_2_0.ViewModels
{
    using Utilities = DVR_Portal_2_0.Utilities.Utilities;
    public partial class MainWindowViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Child view models for the root tabs; three of them are created lazily by the private
        /// properties in the Root tabs region.
        /// </summary>
        private MeteringViewModel _metering;
        private CalibrationConstantsViewModel _calibrationConstantsViewModel;
        private PortalAdminViewModel _portalAdminViewModel;
        private LoadConfigurationViewModel _loadConfigurationViewModel;
        private AboutViewModel _aboutViewModel;

        /// <summary>
        /// Passed to PortalAdminViewModel when that view model is first created.
        /// </summary>
        private Window _topWindow;

        /// <summary>
        /// Bundle of settings, flags and shared objects for the reading workers; as a struct it is
        /// copied on assignment and boxed as a copy when passed to RunWorkerAsync.
        /// </summary>
        private struct ThreadControlData
        {
            public int DVRRefreshRate;
            public int DVRRegistersReadTimeout;
            /// <summary>
            /// Used as the Thread.Sleep interval, in milliseconds, while StopDVRReading polls the
            /// read worker.
            /// </summary>
            public int DVRThreadIsBusyWaitTime;
            /// <summary>
            /// Any one of these four busy flags being true makes StatusWindowDisplay visible and
            /// raises StatusWindowZIndex.
            /// </summary>
            public bool ConnectingToDVR;
            public bool ReadAllData;
            public bool ReadAllDataFromDevice;
            public bool NonPeriodicOpInProgress;
            public bool WriteData;
            public UInt16 WriteAddress;
            public byte[,] DataToWrite;
            /// <summary>
            /// Set by StopDVRReading and cleared by ResumeDVRReading.
            /// </summary>
            public bool StopReading;
            /// <summary>
            /// Marks that StopDVRReading cancelled the reader, so ResumeDVRReading must start
            /// reading again; without it Resume only clears StopReading.
            /// </summary>
            public bool ReadStopped;
            public string ActiveTab;
            public string ActiveConfigurationTab;
            public string EventLogsTab;
            public CommViewModel CurrentComm;
            public ProtocolViewModel CurrentProtocol;
            public DVR CurrentDVR;
            public AutoResetEvent SynchSema;
            public int DVRReadTimeCount;
        }

        /// <summary>
        /// The live copy of the control data; workers started later receive a snapshot of it taken
        /// at the RunWorkerAsync call.
        /// </summary>
        private ThreadControlData _controlData;
        /// <summary>
        /// StartDVRReading is the worker ResumeDVRReading runs to restart reading; ReadDVR is the
        /// one cancelled and awaited by StopDVRReading.
        /// </summary>
        private BackgroundWorker StartDVRReading;
        private BackgroundWorker ReadDVR;

        #endregion

        #region Properties

        /// <summary>
        /// Uses Hidden rather than Collapsed, so the status window keeps its layout space while it
        /// is not shown.
        /// </summary>
        public Visibility StatusWindowDisplay
        {
            get
            {
                if (_controlData.ConnectingToDVR == true || _controlData.ReadAllData == true || _controlData.ReadAllDataFromDevice == true || _controlData.NonPeriodicOpInProgress == true)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Uses the same condition as StatusWindowDisplay, so the overlay is lifted to 10 exactly
        /// when it is visible; code that changes the flags must raise change notifications for both
        /// properties.
        /// </summary>
        public int StatusWindowZIndex
        {
            get
            {
                if (_controlData.ConnectingToDVR == true || _controlData.ReadAllData == true || _controlData.ReadAllDataFromDevice == true || _controlData.NonPeriodicOpInProgress == true)
                {
                    return 10;
                }
                else
                {
                    return 0;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Does nothing when the protocol is not connected. Reading is stopped first so the
        /// background reader does not use the protocol during the two writes, and the finally block
        /// restarts it whether the writes succeed, return false or throw.
        /// </summary>
        private void CalibrationConstantsWriteToEEPROMClicked(Object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected == true)
            {
                StopDVRReading();

                try
                {
                    // The result of this block write is not checked; only the second write decides
                    // whether the success message appears.
                    _controlData.CurrentProtocol.Write(_controlData.CurrentDVR.Group0x72XXStartAddress, _controlData.CurrentDVR.Group0x72XX);

                    // A 2x2 buffer that is all zero apart from the one byte set below, written to
                    // the start of the 0x61XX group.
                    byte[,] data = new byte[2, 2];

                    data[0, 1] = 0x08;  // we need to reset the Enable field

                    // When this write returns false, no message of any kind is shown.
                    if (_controlData.CurrentProtocol.Write(_controlData.CurrentDVR.Group0x61XXStartAddress, data) == true)
                    {
                        if (_metering.DVRType == RegulatorType.DVR2500)
                        {
                            // The preset is shown one-based, so an active preset value of 0 is
                            // reported as Preset 1.
                            MessageBox.Show(String.Format("The calibration data for Preset {0} has been written to the DVR EEPROM.", ((int)_controlData.CurrentDVR.CFG_PS_ACTIVE + 1)), "Calibration Data Written", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        else
                        {
                            MessageBox.Show("The calibration data for has been written to the DVR EEPROM.", "Calibration Data Written", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from either write end up here; the user is sent to the log rather
                    // than shown the exception text.
                    Utilities.Logger.Error(ex, "Calibration data write.", null);

                    MessageBox.Show("An error was encountered while writing the calibration data to the DVR. Please refer to the error log for additional information.", "Calibration Data Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Loads calibration constants from an XML file into CurrentDVR in three stages: file load,
        /// structure check, then a serial-number check. The serial check runs when the protocol is
        /// connected, or when the DVR is offline with a non-empty serial. It rejects a file with no
        /// SerialNumber element or one whose value differs, and then nothing is assigned.
        /// </summary>
        private void ParseCalibrationConstantsData(string filename)
        {
            XDocument xdoc;
            XElement xroot;

            try
            {
                // A load failure is shown with the exception message but is not logged, unlike the
                // parse failure below.
                xdoc = XDocument.Load(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to load the calibration constants data. Error: " + ex.Message, "File Load Failed", MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }

            try
            {
                // A missing CalibrationData root or Constants element gives a null reference that
                // the catch below reports as a parse error.
                xroot = xdoc.Element("CalibrationData");

                // A Constants element with no child elements counts as having no data, and the
                // model is left untouched.
                if (xroot.Element("Constants").Descendants().Count() == 0)
                {
                    MessageBox.Show("No calibration data found in the file selected.", "File Load Error", MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
            }
            catch (Exception ex)
            {
                Utilities.Logger.Error(ex, "Parse calibration data.", null);

                MessageBox.Show("An error was encountered while parsing the calibration constants data. Please refer to the error log for additional information.", "File Load Failed", MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }

            // Convert the calibration constants xml structure into a CalibrationData
            // structure.
            //
            if (_controlData.CurrentProtocol.IsConnected == true || (_controlData.CurrentDVR.IsOffline == true && _controlData.CurrentDVR.ID_DVR_ID_SN.Length > 0))
            {
                // Compare the DVR serial number against the one recorded in the calibration data file.
                //

                if (xroot.Element("SerialNumber") == null || _controlData.CurrentDVR.ID_DVR_ID_SN != xroot.Element("SerialNumber").Value)
                {
                    MessageBox.Show("The DVR serial number does not match the serial number associated with this calibration file. The loading of calibration data was aborted.", "Serial Number Mismatch", MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
            }

            // After the structure check this element is known to exist and to have at least one
            // descendant.
            XElement xconstants = xroot.Element("Constants");

            // Each missing element sets its constant to 0 instead of keeping the old value. Text
            // is parsed with the invariant culture, so "1.5" reads as 1.5 on any system locale. A
            // value that will not parse throws outside any try block, so the exception reaches the
            // caller, and constants assigned before it stay changed.
            _controlData.CurrentDVR.CAL_VBA_SLOPE = xconstants.Element("Vab") != null ? Convert.ToDouble(xconstants.Element("Vab").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_VCA_SLOPE = xconstants.Element("Vca") != null ? Convert.ToDouble(xconstants.Element("Vca").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_IA_SLOPE = xconstants.Element("Ia") != null ? Convert.ToDouble(xconstants.Element("Ia").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_IB_SLOPE = xconstants.Element("Ib") != null ? Convert.ToDouble(xconstants.Element("Ib").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_IC_SLOPE = xconstants.Element("Ic") != null ? Convert.ToDouble(xconstants.Element("Ic").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_AUX_SLOPE = xconstants.Element("Vanalog") != null ? Convert.ToDouble(xconstants.Element("Vanalog").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_IFIELD_SLOPE = xconstants.Element("Ifield") != null ? Convert.ToDouble(xconstants.Element("Ifield").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_RTD1_SLOPE = xconstants.Element("RTDA") != null ? Convert.ToDouble(xconstants.Element("RTDA").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_RTD2_SLOPE = xconstants.Element("RTDB") != null ? Convert.ToDouble(xconstants.Element("RTDB").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_P_SLOPE = xconstants.Element("Preal") != null ? Convert.ToDouble(xconstants.Element("Preal").Value, CultureInfo.InvariantCulture) : 0;
            // Offsets are parsed as double and then cast to Int16, which drops the fraction toward
            // zero: "12.7" becomes 12 and "-3.9" becomes -3.
            _controlData.CurrentDVR.CAL_RTD1_OFFSET = xconstants.Element("Taoffset") != null ? (Int16)Convert.ToDouble(xconstants.Element("Taoffset").Value, CultureInfo.InvariantCulture) : (Int16)0;
            _controlData.CurrentDVR.CAL_RTD2_OFFSET = xconstants.Element("Tboffset") != null ? (Int16)Convert.ToDouble(xconstants.Element("Tboffset").Value, CultureInfo.InvariantCulture) : (Int16)0;
            _controlData.CurrentDVR.CAL_AUX_OFFSET = xconstants.Element("Auxoffset") != null ? (Int16)Convert.ToDouble(xconstants.Element("Auxoffset").Value, CultureInfo.InvariantCulture) : (Int16)0;
            _controlData.CurrentDVR.CAL_IFIELD_OFFSET = xconstants.Element("CurrentOffset") != null ? (Int16)Convert.ToDouble(xconstants.Element("CurrentOffset").Value, CultureInfo.InvariantCulture) : (Int16)0;
            _controlData.CurrentDVR.CAL_BAT_SLOPE = xconstants.Element("VBAT") != null ? Convert.ToDouble(xconstants.Element("VBAT").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_BAT_OFFSET = xconstants.Element("VBATOFFSET") != null ? (Int16)Convert.ToDouble(xconstants.Element("VBATOFFSET").Value, CultureInfo.InvariantCulture) : (Int16)0;
            _controlData.CurrentDVR.CAL_VUTIL_SLOPE = xconstants.Element("VUTIL") != null ? Convert.ToDouble(xconstants.Element("VUTIL").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_PMG_SLOPE = xconstants.Element("VPMG") != null ? Convert.ToDouble(xconstants.Element("VPMG").Value, CultureInfo.InvariantCulture) : 0;
            _controlData.CurrentDVR.CAL_VBC_SLOPE = xconstants.Element("Vbc") != null ? Convert.ToDouble(xconstants.Element("Vbc").Value, CultureInfo.InvariantCulture) : 0;

            // Called once, after every constant has been assigned.
            CalibrationChanged(true);
        }

        /// <summary>
        /// Writes the serial number from CurrentDVR and the constants from the calibration
        /// constants view model, not from CurrentDVR. The element names match those read by
        /// ParseCalibrationConstantsData. The parser finds elements by name, so the different order
        /// here, with Vbc second, does not matter.
        /// </summary>
        private void SaveCalibrationConstantsData(string filename)
        {
            XDocument xdoc;

            try
            {
                // An empty namespace puts the elements in no namespace, which matches the plain
                // names the parser looks up.
                XNamespace ns = "";

                // All values use the invariant culture so the parser's invariant parsing reads
                // them back with the same decimal separator.
                xdoc = new XDocument(
                            new XElement(ns + "CalibrationData",
                                new XElement(ns + "SerialNumber", _controlData.CurrentDVR.ID_DVR_ID_SN),
                                new XElement(ns + "Constants",
                                    new XElement(ns + "Vab", _calibrationConstantsViewModel.CAL_VBA_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Vbc", _calibrationConstantsViewModel.CAL_VBC_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Vca", _calibrationConstantsViewModel.CAL_VCA_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Ia", _calibrationConstantsViewModel.CAL_IA_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Ib", _calibrationConstantsViewModel.CAL_IB_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Ic", _calibrationConstantsViewModel.CAL_IC_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Vanalog", _calibrationConstantsViewModel.CAL_AUX_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Ifield", _calibrationConstantsViewModel.CAL_IFIELD_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "RTDA", _calibrationConstantsViewModel.CAL_RTD1_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "RTDB", _calibrationConstantsViewModel.CAL_RTD2_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Preal", _calibrationConstantsViewModel.CAL_P_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Taoffset", _calibrationConstantsViewModel.CAL_RTD1_OFFSET.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Tboffset", _calibrationConstantsViewModel.CAL_RTD2_OFFSET.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "Auxoffset", _calibrationConstantsViewModel.CAL_AUX_OFFSET.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "CurrentOffset", _calibrationConstantsViewModel.CAL_IFIELD_OFFSET.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "VBAT", _calibrationConstantsViewModel.CAL_BAT_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "VBATOFFSET", _calibrationConstantsViewModel.CAL_BAT_OFFSET.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "VUTIL", _calibrationConstantsViewModel.CAL_VUTIL_SLOPE.ToString(CultureInfo.InvariantCulture)),
                                    new XElement(ns + "VPMG", _calibrationConstantsViewModel.CAL_PMG_SLOPE.ToString(CultureInfo.InvariantCulture))
                                    )
                                )
                            );

                // Any failure while building or saving the document is logged and reported in the
                // catch below; nothing is rethrown.
                xdoc.Save(filename);
            }
            catch (Exception ex)
            {
                Utilities.Logger.Error(ex, "Calibration data save to file.", null);

                MessageBox.Show("An error was encountered while saving the calibration constants data to the file. Please refer to the error log for additional information.", "File Save Failed", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Re-raises the protocol's property change under the same name, so bindings to same-named
        /// properties of this view model refresh.
        /// </summary>
        protected virtual void ProtocolPropertyChanged(object sender, PropertyChangedEventArgs pcea)
        {
            OnPropertyChanged(pcea.PropertyName);
        }

        /// <summary>
        /// Does the same forwarding for property changes from the serial comm object.
        /// </summary>
        protected virtual void CommSerialPropertyChanged(object sender, PropertyChangedEventArgs pcea)
        {
            OnPropertyChanged(pcea.PropertyName);
        }

        #endregion

        #region Root tabs

        /// <summary>
        /// Built on first access with the comm and DVR held at that moment; later replacements of
        /// those objects in _controlData do not reach the cached instance.
        /// </summary>
        private PortalAdminViewModel PortalAdminViewModel
        {
            get
            {
                if (_portalAdminViewModel == null)
                {
                    _portalAdminViewModel = new PortalAdminViewModel(_topWindow, _controlData.CurrentComm, _controlData.CurrentDVR);
                }

                return _portalAdminViewModel;
            }
        }

        private AboutViewModel AboutViewModel
        {
            get
            {
                if (_aboutViewModel == null)
                {
                    _aboutViewModel = new AboutViewModel();
                }

                return _aboutViewModel;
            }
        }

        private LoadConfigurationViewModel LoadConfigurationViewModel
        {
            get
            {
                if (_loadConfigurationViewModel == null)
                {
                    _loadConfigurationViewModel = new LoadConfigurationViewModel(_controlData.CurrentDVR);
                }

                return _loadConfigurationViewModel;
            }
        }

        /// <summary>
        /// Always the application's UI-thread dispatcher.
        /// </summary>
        private Dispatcher Dispatcher
        {
            get { return Application.Current.Dispatcher; }
        }

        #endregion

        #region DVR reading helper functions

        /// <summary>
        /// Does nothing when there is no reader or a cancellation is already pending; in that case
        /// ReadStopped is not set, so a later Resume will not restart reading. Otherwise it blocks
        /// the calling thread while it polls. If the worker is still busy once the total sleep time
        /// passes DVRRegistersReadTimeout, it disconnects the protocol and resets the connect
        /// button. For example, with a 50 ms wait and a 1000 ms timeout it gives up after the 21st
        /// sleep, at 1050 ms.
        /// </summary>
        private void StopDVRReading()
        {
            if (ReadDVR != null && ReadDVR.CancellationPending == false)
            {
                int totalTimeout = 0;

                // Sets the shared flag as well as CancelAsync, so the worker can be told to stop
                // either through the flag or through CancellationPending.
                _controlData.StopReading = true;

                ReadDVR.CancelAsync();

                // Set before the wait, so even the timeout-and-disconnect path leaves Resume with
                // the job of restarting reading.
                _controlData.ReadStopped = true;

                while (ReadDVR.IsBusy == true)
                {
                    Thread.Sleep(_controlData.DVRThreadIsBusyWaitTime);

                    totalTimeout += _controlData.DVRThreadIsBusyWaitTime;

                    if (totalTimeout > _controlData.DVRRegistersReadTimeout)
                    {
                        _controlData.CurrentProtocol.Disconnect();

                        CommandBar.ConfigureConnectButton(false);

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Restarts reading only if StopDVRReading marked it stopped. It does so by running
        /// StartDVRReading, never ReadDVR directly. Clearing StopReading happens either way.
        /// </summary>
        private void ResumeDVRReading()
        {
            if (StartDVRReading == null)
            {
                return;
            }

            try
            {
                _controlData.StopReading = false;

                if (_controlData.ReadStopped == true)
                {
                    int resumeTimeout = 0;

                    // Waits at most 19 sleeps of 100 ms, about 1.9 s. The counter reaches 20 only
                    // if the cancellation is still pending after the last sleep; if the
                    // cancellation clears, the short-circuit stops the count below 20.
                    while (ReadDVR.CancellationPending == true && ++resumeTimeout < 20)
                    {
                        Thread.Sleep(100);
                    }

                    // A reader whose cancellation never cleared is thrown away and replaced by a
                    // new worker with the same handlers and settings.
                    if (resumeTimeout >= 20)
                    {
                        ReadDVR.DoWork -= ReadDVR_DoWork;
                        ReadDVR.RunWorkerCompleted -= ReadDVR_RunWorkerCompleted;
                        ReadDVR.Dispose();

                        ReadDVR = new BackgroundWorker();

                        ReadDVR.WorkerSupportsCancellation = true;
                        ReadDVR.WorkerReportsProgress = false;

                        ReadDVR.DoWork += ReadDVR_DoWork;
                        ReadDVR.RunWorkerCompleted += ReadDVR_RunWorkerCompleted;
                    }

                    // The worker receives a boxed copy of _controlData taken now, so the
                    // ReadStopped = false on the next line is not visible in that copy.
                    StartDVRReading.RunWorkerAsync(_controlData);

                    // Skipped if RunWorkerAsync throws, so ReadStopped then stays true.
                    _controlData.ReadStopped = false;
                }
            }
            catch (Exception)
            {
                // Reinitialize variables...
                try
                {
                    // Reached when the restart fails, for example if StartDVRReading is still busy
                    // and RunWorkerAsync throws. A new StartDVRReading worker replaces the old one
                    // with the same handlers and is started again.
                    StartDVRReading.DoWork -= StartDVRReading_DoWork;
                    StartDVRReading.RunWorkerCompleted -= StartDVRReading_RunWorkerCompleted;

                    StartDVRReading = new BackgroundWorker();

                    StartDVRReading.WorkerSupportsCancellation = true;
                    StartDVRReading.WorkerReportsProgress = false;

                    StartDVRReading.DoWork += StartDVRReading_DoWork;
                    StartDVRReading.RunWorkerCompleted += StartDVRReading_RunWorkerCompleted;

                    // ReadAllDataFromDevice is left unchanged, so it alone can still keep the
                    // status window visible.
                    _controlData.NonPeriodicOpInProgress = false;
                    _controlData.ReadAllData = false;
                    _controlData.ConnectingToDVR = false;

                    // Notifies both status properties because their values come from the flags
                    // just cleared.
                    OnPropertyChanged("StatusWindowDisplay");
                    OnPropertyChanged("StatusWindowZIndex");

                    // If this second start also throws, the exception is swallowed and reading
                    // stays stopped.
                    StartDVRReading.RunWorkerAsync(_controlData);
                }
                catch (Exception)
                {

                }
            }
        }

        #endregion
    }
}
