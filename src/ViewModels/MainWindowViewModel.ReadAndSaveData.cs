/*
 * Loads preset settings from an XML file into the in-memory DVR model, commands the connected
 * device to save its settings to EEPROM, hands synchronous writes to another thread, and runs the
 * per-tab reads that fill the register groups of CurrentDVR through CurrentProtocol.Read. Reading
 * and notifying are split: each Read method takes a ThreadControlData and only refreshes register
 * arrays, and the matching Changed method then pushes those arrays into the metering,
 * configuration, identification, event log or calibration view models. The ReadAllData and
 * ConnectingToDVR flags decide whether a full or a reduced set of groups is read, and a Changed
 * method told to refresh fully expects its groups to have been read in full. State is shared
 * through _controlData: the active preset, the tab names, the write request fields, SynchSema and
 * the clock retry counter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using DVR_Portal_2_0.Messages;
using static DVR_Portal_2_0.Models.DVR;
using DVR_Portal_2_0.Other;
using GalaSoft.MvvmLight.Messaging;
using System.Xml.Linq;

namespace DVR_Portal_2_0.ViewModels
{
    using Utilities = DVR_Portal_2_0.Utilities.Utilities;
    public partial class MainWindowViewModel : ViewModelBase
    {
        #region Data Saving and Loading

        /// <summary>
        /// Parses the presets named in presetContainer from the file's XmlDocument into CurrentDVR,
        /// one preset at a time, then restores the preset that was active on entry and rebuilds the
        /// configuration binding. Each key is the preset to fill and each value is the preset name
        /// handed to the parser. Presets parsed before a failure stay in the model, because nothing
        /// is rolled back.
        /// </summary>
        private void SaveDataToInMemoryDVR(
            Dictionary<ActivePreset, string> presetContainer,
            LoadConfigurationMetadata loadDataToDeviceMetadata)
        {
            // Captured before the loop below switches CFG_PS_ACTIVE for every preset it parses;
            // the finally block writes it back.
            ActivePreset originalActivePreset = _controlData.CurrentDVR.CFG_PS_ACTIVE;
            // Collects, across every parsed preset, the descriptions of settings that the parser
            // replaced with defaults.
            List<String> defaultedSettingsList = new List<string>();
            // Starts true and turns false on a failed parse or an exception, so the
            // defaulted-settings report is only written when every selected preset parsed.
            bool loadingComplete = true;

            try
            {
                // The same parser type is created for both regulator types; only the limits file
                // below differs.
                DVRDataFileParser dvrDataFileParser = new DVR2500DataFileParser();
                XDocument settingsLimitsDocument;

                // A DVR2500 loads its own limits file and every other regulator type loads the
                // 2400 file. Both are relative file names, and a missing or malformed file throws
                // into the catch below.
                if (DVRType == RegulatorType.DVR2500)
                {
                    settingsLimitsDocument = XDocument.Load("allSettingsLimits2500.xml");
                    Utilities.Logger.Info("Loaded DVR2500 settings limits");
                }
                else
                {
                    settingsLimitsDocument = XDocument.Load("allSettingsLimits2400.xml");
                    Utilities.Logger.Info("Loaded DVR2400 settings limits");
                }

                // When the file is not supported, no preset is parsed and no message is shown, but
                // the finally block still restores the preset and rebinds the screen.
                if (dvrDataFileParser.IsFileSupported(loadDataToDeviceMetadata.XmlDocument, settingsLimitsDocument))
                {
                    if (presetContainer.Count == 1)
                    {
                        Utilities.Logger.Info(
                            "A single preset selected for load from file: "
                            + presetContainer.Values.ToList()[0]);
                    }
                    else
                    {
                        Utilities.Logger.Info("Data for all presets has been selected for load from file.");
                    }

                    // The order of dictionary enumeration decides which presets are already filled
                    // if a later one fails.
                    foreach (var item in presetContainer)
                    {
                        // The parser writes into whichever preset is active, so the active preset
                        // is switched to the target before each parse.
                        _controlData.CurrentDVR.CFG_PS_ACTIVE = item.Key;
                        // A false result stops the loop at the first failing preset and suppresses
                        // the defaulted-settings report.
                        if (!dvrDataFileParser.Parse(
                            _controlData.CurrentDVR,
                            loadDataToDeviceMetadata.XmlDocument,
                            settingsLimitsDocument,
                            item.Value,
                            defaultedSettingsList))
                        {
                            // Setting this before the break keeps the finally block from reporting
                            // defaults collected before the failure.
                            loadingComplete = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from loading the limits or from parsing ends up here, including
                // one thrown partway through a multi-preset load.
                MessageBox.Show("An exception was encountered while parsing the settings file. " +
                    "If more then one presets were selected (DVR2500, only), data associated with some of " +
                    "the presets might have been set in the device." +
                    Environment.NewLine + Environment.NewLine +
                    "Please refer to the log for additional details.", "File Parsing Error", MessageBoxButton.OK, MessageBoxImage.Error);
                Utilities.Logger.Error("There was an error parsing the XML file. Error: " + ex.Message);
                // Marks the load as incomplete so the finally block skips the defaulted-settings
                // report.
                loadingComplete = false;
            }
            finally
            {
                // The report appears only when all presets parsed and at least one setting was
                // defaulted. An empty list or a failed load skips it.
                if (loadingComplete && defaultedSettingsList.Count > 0)
                {
                    // The name carries the time to the minute, so two loads within the same minute
                    // produce the same path and WriteAllLines replaces the earlier file.
                    string filePath = Path.Combine(Utilities.ProgramDataFolderName, "DefaultedSettings - " + DateTime.Now.ToString("yyyy-MM-dd HH-mm") + ".txt");
                    File.WriteAllLines(filePath, defaultedSettingsList);
                    if (MessageBox.Show(_topWindow, "Out of range values have been detected for one or more settings. Defaulted " +
                        "values have been loaded for those settings. Additional details can be found in file shown below: " + Environment.NewLine +
                        Environment.NewLine + filePath + Environment.NewLine + Environment.NewLine +
                        "Would you like to see the contents of the file now?", "Setting(s) Defaulted",  MessageBoxButton.YesNo,
                        MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        // Opens the written text file with the application associated with it.
                        System.Diagnostics.Process.Start(filePath);
                    }

                }

                // assume data was loaded into the preset that was active when this function was called - this might not always be the case
                // back it back to that preset
                if (_controlData.CurrentDVR.CFG_PS_ACTIVE != originalActivePreset)
                {
                    Utilities.Logger.Info("Preset set back to " + _controlData.CurrentDVR.CFG_PS_ACTIVE);
                }
                // The restore is unconditional, so even a single-preset load leaves the device
                // model on the preset that was active on entry.
                _controlData.CurrentDVR.CFG_PS_ACTIVE = originalActivePreset;

                // Runs after the active preset is restored, so the configuration screen binds to
                // that preset rather than to the last one parsed.
                SetUpConfigurationScreenBinding();

				// can't depend on device CFG_PS_ACTIVE to bind the new preset in the UI, as the device is in this case not
				// modified and the active preset remains the same. Forcing the binding here.
                ActivateMeteringTab();
            }
        }

        /// <summary>
        /// Saves the device configuration to EEPROM.
        /// </summary>
        /// <param name="displayMsgToUser">
        /// A flag identifying whether result of the operation is to be notified to the user via popup.
        /// </param>
        private void SaveDataToEEPROM(bool displayMsgToUser = false)
        {
            // Returns silently when disconnected, even when displayMsgToUser asks for feedback.
            if (!_controlData.CurrentProtocol.IsConnected)
                return;

            // Background reading stays paused for the whole command and poll sequence, and the
            // finally block resumes it on every exit path after this point.
            StopDVRReading();
            // Each row is one register as a high byte then a low byte, the same layout ReadPreset
            // combines, so this writes two registers starting at the 0x61XX group.
            byte[,] data = new byte[2, 2] { { 0, 3 }, { 0, 0 } };
            try
            {
                // A false result from this first write leads to the generic error popup, and only
                // when displayMsgToUser is set.
                if (WriteToDVR(_controlData.CurrentDVR.Group0x61XXStartAddress, data, null, false))
                {
                    // after this write command, DVR device specifies the result of the operation.
                    // date goes through 4 states after attempting to write.
                    int retryCount = 0;
                    bool isEEPROMSaved = false;
                    // Polls at most four times, each after a 100 ms sleep, so the device has
                    // roughly 400 ms to report PRESET_SAVED before the save counts as failed.
                    while (retryCount++ < 4)
                    {
                        // wait a bit till the DVR device changes the states
                        Thread.Sleep(100);

                        // read the command state back from the device.
                        _controlData.CurrentDVR.Group0x61XX = _controlData.CurrentProtocol.Read(
                            _controlData.CurrentDVR.Group0x61XXStartAddress,
                            _controlData.CurrentDVR.Group0x61XXNumberOfRegisters);

                        // check at which state is the device in
                        if (_controlData.CurrentDVR.UNIT_IFACE_CONTROL == DVRInterfaceControl.PRESET_SAVED)
                        {
                            // In silent mode the loop stops as soon as the save is seen, without
                            // the clearing write. isEEPROMSaved stays false, but the failure popup
                            // below is gated on displayMsgToUser, so nothing is shown.
                            if (displayMsgToUser == false)
                                break;

                            // write 9 to unit control so that the error is cleared and the flow can continue
                            data[0, 1] = 9;
                            // Reuses the same array with only the first register's low byte
                            // changed from 3 to 9. The second register is still zero.
                            if (WriteToDVR(_controlData.CurrentDVR.Group0x61XXStartAddress, data, null, false))
                            {
                                MessageBox.Show(
                                    "The user settings have been saved to EEPROM.",
                                    "Save to EEPROM",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                            }

                            // Counts as saved even when the clearing write fails; in that case
                            // only the success popup is skipped.
                            isEEPROMSaved = true;
                            break;
                        }
                    }

                    // Reached after four polls without PRESET_SAVED, or after a silent-mode break.
                    if (!isEEPROMSaved)
                    {
                        if (displayMsgToUser)
                        {
                            MessageBox.Show(
                                "The writing of user settings to EEPROM failed.",
                                "Save to EEPROM",
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                        }
                    }
                }
                else
                {
                    if (displayMsgToUser)
                    {
                        MessageBox.Show(
                            "An error occured while attempting to save the EEPROM. See log for additional " +
                            "details.",
                            "Save to EEPROM Error",
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                    }
                }

            }
            catch (Exception)
            {
                // With a popup requested the exception is swallowed here. Otherwise it is rethrown
                // unchanged to the caller after the finally block resumes reading.
                if (displayMsgToUser)
                {
                    MessageBox.Show(
                            "An error occured while attempting to save the EEPROM. See log for additional " + 
                            "details.",
                            "Save to EEPROM Error",
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                // Runs after every path that passed the connection check, including the rethrow,
                // so reading never stays paused.
                ResumeDVRReading();
            }
        }

        /// <summary>
        /// Synchronzied write to the DVR device. This function blocks till the write is complete.
        /// </summary>
        /// <returns>True if write was sucessful, False otherwise.</returns>
        private bool WriteDataSync(ushort startAddress, byte[,] data, int msToSleep)
        {
            try
            {
                // The write is not performed here: the address, the payload and the WriteData flag
                // are published through the shared control data for another thread to act on.
                this._controlData.WriteAddress = startAddress;
                this._controlData.DataToWrite = data;
                this._controlData.WriteData = true;

                // Blocks on SynchSema with no timeout until another thread signals it, so calling
                // this from the thread that signals SynchSema would never return.
                this._controlData.SynchSema.WaitOne();
                this._controlData.WriteData = false;    // written once: the next cycle must not write it again
                // Returns false only when the connection is gone after the wait. An exception
                // still propagates, after the finally block has cleared the flag.
                if (this._controlData.CurrentProtocol.IsConnected == false)
                {
                    return false;
                }

                // sleep for a little time to give time to the device to process the data
                Thread.Sleep(msToSleep);
            }
            finally
            {
                // Clears the request again on every exit, including an exception thrown before the
                // flag was reset in the try block.
                this._controlData.WriteData = false;
            }

            // A true result means the wait finished while still connected and the settle delay
            // passed. A msToSleep of 0 adds no delay.
            return true;
        }

        #endregion

        #region Data Read

        /// <summary>
        /// Sets up the background workers for the main window.
        /// </summary>
        private void SetupBackgroundWorkers()
        {
            // Creates three independent workers. Each is cancellable and reports no progress, and
            // each is wired to its own DoWork and completion handlers.
            this.StartDVRReading = new BackgroundWorker();
            this.ReadDVR = new BackgroundWorker();
            this.GetDVRData = new BackgroundWorker();

            // Start the background worker that reads data from the device
            this.StartDVRReading.WorkerSupportsCancellation = true;
            this.StartDVRReading.WorkerReportsProgress = false;
            this.StartDVRReading.DoWork += new DoWorkEventHandler(StartDVRReading_DoWork);
            this.StartDVRReading.RunWorkerCompleted += new RunWorkerCompletedEventHandler(StartDVRReading_RunWorkerCompleted);

            this.ReadDVR.WorkerSupportsCancellation = true;
            this.ReadDVR.WorkerReportsProgress = false;
            this.ReadDVR.DoWork += new DoWorkEventHandler(ReadDVR_DoWork);
            this.ReadDVR.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReadDVR_RunWorkerCompleted);

            this.GetDVRData.WorkerSupportsCancellation = true;
            this.GetDVRData.WorkerReportsProgress = false;
            this.GetDVRData.DoWork += new DoWorkEventHandler(GetDVRData_DoWork);
            this.GetDVRData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetDVRData_RunWorkerCompleted);

            // Marks reading as stopped until one of the workers starts it.
            this._controlData.ReadStopped = true;
        }

        /// <summary>
        /// Gets the active tab.
        /// </summary>
        /// <returns>Name of the active tab in lower case.</returns>
        private string GetActiveTab()
        {
            // An index outside 0 to 4, such as -1 when no tab is selected, returns this empty
            // string.
            string activeTab = string.Empty;
            // The returned names must match the tab order of TabsSelectedIndex. Changing the order
            // of tabs means changing these cases.
            switch (TabsSelectedIndex)
            {
                case 0:
                    activeTab = "metering";
                    break;

                case 1:
                    activeTab = "configuration";
                    break;

                case 2:
                    activeTab = "identification";
                    break;

                case 3:
                    activeTab = "event log";
                    break;

                case 4:
                    activeTab = "calibration";
                    break;
            }

            return activeTab;
        }

        /// <summary>
        /// Sets a tab as the active one.
        /// </summary>
        /// <param name="tab">Tab to set as the active one.</param>
        private void SetActiveTab(ViewModelBase tab)
        {
            // Selection is driven through the default collection view of Tabs rather than through
            // TabsSelectedIndex.
            ICollectionView view = CollectionViewSource.GetDefaultView(this.Tabs);
            if (view != null)
            {
                // The bool result of MoveCurrentTo is ignored, so passing a tab that is not in
                // Tabs gives the caller no signal.
                view.MoveCurrentTo(tab);
            }
        }

		/// <summary>
		/// Read the unit state.
		/// </summary>
		/// <param name="controlData">Thread control data.</param>
		/// <returns>True if read operation was successful, False otherwise.</returns>
		private bool ReadUnitState(ThreadControlData controlData)
        {
            // read latest data from the device for group 31xx
            controlData.CurrentDVR.Group0x31XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x31XXStartAddress,
                controlData.CurrentDVR.Group0x31XXNumberOfRegisters);
            // Returns true whenever Read does not throw. A communication error surfaces as an
            // exception, not as false.
            return true;
        }

        /// <summary>
        /// Read the unit preset state.
        /// </summary>
        /// <param name="controlData">Thread control data.</param>
        private void ReadPreset(ThreadControlData controlData)
        {
            // Reads only the first register of the 0x53XX group, where the active preset number is
            // held.
            byte[,] preset = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x53XXStartAddress,
                1);
            // The high byte is shifted up 8 bits and the low byte is added, so the pair {0x00,
            // 0x02} gives 2, which is then cast to ActivePreset.
            controlData.CurrentDVR.CFG_PS_ACTIVE = (ActivePreset)((preset[0, 0] << 8) + preset[0, 1]);
        }

        /// <summary>
        /// Read the user access level.
        /// </summary>
        /// <param name="controlData">Thread control data.</param>
        private void ReadUserAccess(ThreadControlData controlData)
        {
            // Saved before the group read overwrites USER_ACCESS_LEVEL, so a change can be
            // detected afterwards.
            AccessLevel prevLevel = controlData.CurrentDVR.USER_ACCESS_LEVEL;

            // After this read a LoginState message is sent when the level changed or while
            // connecting, so a new connection always announces its level even when it equals the
            // previous one.
            controlData.CurrentDVR.Group0x52XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x52XXStartAddress,
                controlData.CurrentDVR.Group0x52XXNumberOfRegisters);

            //if the user access level has changed or we are connecting then notify the screen that the user state has changed
            if ((prevLevel != controlData.CurrentDVR.USER_ACCESS_LEVEL) || (controlData.ConnectingToDVR == true))
                Messenger.Default.Send(new PropertyChangedMessage {Name = "LoginState", Value = controlData.CurrentDVR.USER_ACCESS_LEVEL});
        }

        /// <summary>
        /// Notifies the screen that the unit state has changed.
        /// </summary>
        private void UnitStateChanged()
        {
            // Both panels are told about unit state changes; no group is read here.
            DigitalInputPins.UnitStateChanged();
            CommandBar.UnitStateChanged();
        }

		/// <summary>
		/// Read metering data from the device.
		/// </summary>
		/// <param name="controlData">Threading control data.</param>
		/// <returns></returns>
		private bool ReadMetering(ThreadControlData controlData)
        {
            //read metering screen data from the device
            controlData.CurrentDVR.Group0x10XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x10XXStartAddress,
                controlData.CurrentDVR.Group0x10XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x11XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x11XXStartAddress,
                controlData.CurrentDVR.Group0x11XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x30XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x30XXStartAddress,
                controlData.CurrentDVR.Group0x30XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x31XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x31XXStartAddress,
                controlData.CurrentDVR.Group0x31XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x40XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x40XXStartAddress,
                controlData.CurrentDVR.Group0x40XXNumberOfRegisters);

            // A full read happens on an explicit refresh or while connecting. Otherwise only a
            // reduced part of 0x20XX is read, and 0x54XX and 0x63XX keep their previous contents.
            if ((controlData.ReadAllData == true) || (controlData.ConnectingToDVR == true))
            {
                //read all of the data (including set points)
                controlData.CurrentDVR.Group0x20XX = controlData.CurrentProtocol.Read(
                    controlData.CurrentDVR.Group0x20XXStartAddress,
                   controlData.CurrentDVR.Group0x20XXNumberOfRegisters);
                controlData.CurrentDVR.Group0x54XX = controlData.CurrentProtocol.Read(
                    controlData.CurrentDVR.Group0x54XXStartAddress,
                    controlData.CurrentDVR.Group0x54XXNumberOfRegisters);
                controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                    controlData.CurrentDVR.Group0x63XXStartAddress,
                    controlData.CurrentDVR.Group0x63XXNumberOfRegisters);
            }
            else
            {
                //only read what we need for the set points and keep the bias values from the device
                byte[,] set20xxData = controlData.CurrentProtocol.Read(
                    controlData.CurrentDVR.Group0x20XXStartAddress,
                    23);

				// REG_STEP_BIAS is saved and written back around the assignment below, so the
				// reduced read refreshes set points without replacing the bias the model already
				// holds.
				double originalBias = controlData.CurrentDVR.REG_STEP_BIAS;
				// Clone assigns a copy of the freshly read array rather than the array returned by
				// Read. Only the first 23 registers of the group are read on this path.
				controlData.CurrentDVR.Group0x20XX = (byte[,])set20xxData.Clone();
				controlData.CurrentDVR.REG_STEP_BIAS = originalBias;
			}

			// Returns true whenever the reads do not throw. A failed read surfaces as an
			// exception.
			return true;
        }

        /// <summary>
        /// Notifies the screen that the metering data has changed.
        /// </summary>
        private void MeteringChanged(bool RefreshAllData = false)
        {
            //tell the metering screen that data has changed
            this._metering.Group0x10XXChanged();
            // The 0x20XX notification receives RefreshAllData so the metering view can tell a full
            // reload from the reduced set-point refresh.
            this._metering.Group0x11XXChanged();
            this._metering.Group0x20XXChanged(RefreshAllData);
            this._metering.Group0x30XXChanged();
            this._metering.Group0x31XXChanged();
            this._metering.Group0x40XXChanged();

            // Pass true only after ReadMetering took its full-read path; otherwise 0x54XX and
            // 0x63XX would be reported as changed while still holding old data.
            if(RefreshAllData == true)
            {
                this._metering.Group0x54XXChanged();
                this._metering.Group0x63XXChanged();
            }
        }

		/// <summary>
		/// Read configuration data from the device.
		/// </summary>
		/// <param name="controlData">Threading control data.</param>
		/// <returns></returns>
		private bool ReadConfiguration(ThreadControlData controlData)
        {
            // A full read loads the groups of the active configuration sub-tab only. The case
            // strings must match ActiveConfigurationTab exactly, and an unmatched name reads
            // nothing.
            if (controlData.ReadAllData == true)
            {
                // The groups read in each case must match what the same case in
                // ConfigurationChanged and in ReadAllConfiguration expects.
                switch (controlData.ActiveConfigurationTab)
                {
                    case "operating modes":
                        controlData.CurrentDVR.Group0x53XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x53XXStartAddress,
                            controlData.CurrentDVR.Group0x53XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x62XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x62XXStartAddress,
                            controlData.CurrentDVR.Group0x62XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x63XXStartAddress,
                            controlData.CurrentDVR.Group0x63XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x71XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x71XXStartAddress,
                            controlData.CurrentDVR.Group0x71XXNumberOfRegisters);

                        break;

                    // This case replaces the whole 0x20XX group, including the bias registers that
                    // the reduced path below refreshes one by one.
                    case "set points":
                        //read all of the data
                        controlData.CurrentDVR.Group0x20XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x20XXStartAddress,
                            controlData.CurrentDVR.Group0x20XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x54XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x54XXStartAddress,
                            controlData.CurrentDVR.Group0x54XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x63XXStartAddress,
                            controlData.CurrentDVR.Group0x63XXNumberOfRegisters);

                        break;

                    case "protection settings":
                        //read all of the data
                        controlData.CurrentDVR.Group0x31XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x31XXStartAddress,
                            controlData.CurrentDVR.Group0x31XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x54XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x54XXStartAddress,
                            controlData.CurrentDVR.Group0x54XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x55XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x55XXStartAddress,
                            controlData.CurrentDVR.Group0x55XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x63XXStartAddress,
                            controlData.CurrentDVR.Group0x63XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x70XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x70XXStartAddress,
                            controlData.CurrentDVR.Group0x70XXNumberOfRegisters);

                        break;

                    case "digital ios":
                        //read digital data
                        controlData.CurrentDVR.Group0x31XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x31XXStartAddress,
                            controlData.CurrentDVR.Group0x31XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x63XXStartAddress,
                            controlData.CurrentDVR.Group0x63XXNumberOfRegisters);
                        controlData.CurrentDVR.Group0x53XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x53XXStartAddress,
                            controlData.CurrentDVR.Group0x53XXNumberOfRegisters);

                        break;

                    case "advanced configurations":
                        //read 0x63xx group
                        controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x63XXStartAddress,
                            controlData.CurrentDVR.Group0x63XXNumberOfRegisters);

                        break;

                    case "can bus configuration":
                        //read 0x60xx group
                        controlData.CurrentDVR.Group0x60XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x60XXStartAddress,
                            controlData.CurrentDVR.Group0x60XXNumberOfRegisters);

                        break;
                }
            }
            else if (controlData.ActiveConfigurationTab == "set points")
            {
                // Group 0x20xx bias only values need to be updated periodically via read command. This tab only tolds error data for those settings, hence only a reduced set of data is read here.
                // set the error offsets for specific register values
                byte[,] set20xxData = controlData.CurrentProtocol.Read(
                    (ushort)(controlData.CurrentDVR.Group0x20XXStartAddress + 18),
                    6);

                // The read covered 6 registers starting at offset 18, so row i holds register 18 +
                // i. For example, row 2 feeds Set20xxBias(20, high byte, low byte).
                controlData.CurrentDVR.Set20xxBias(18, set20xxData[0, 0], set20xxData[0, 1]);
                controlData.CurrentDVR.Set20xxBias(19, set20xxData[1, 0], set20xxData[1, 1]);
                controlData.CurrentDVR.Set20xxBias(20, set20xxData[2, 0], set20xxData[2, 1]);
                controlData.CurrentDVR.Set20xxBias(21, set20xxData[3, 0], set20xxData[3, 1]);
                controlData.CurrentDVR.Set20xxBias(22, set20xxData[4, 0], set20xxData[4, 1]);
                controlData.CurrentDVR.Set20xxBias(23, set20xxData[5, 0], set20xxData[5, 1]);
            }

            // Returns true whenever the reads do not throw, including for tab names that match no
            // case.
            return true;
        }

		/// <summary>
		/// Read all configuration from the device.
		/// Used after a file load.
		/// </summary>
		/// <param name="controlData">Threading control data.</param>
		private void ReadAllConfiguration(ThreadControlData controlData)
        {
            //read all data from the device
            controlData.CurrentDVR.Group0x53XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x53XXStartAddress,
                controlData.CurrentDVR.Group0x53XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x62XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x62XXStartAddress,
                controlData.CurrentDVR.Group0x62XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x63XXStartAddress,
                controlData.CurrentDVR.Group0x63XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x71XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x71XXStartAddress,
                controlData.CurrentDVR.Group0x71XXNumberOfRegisters);
            // Each sub-tab's groups are read and its view model is updated before the next sub-tab
            // is handled, in the same order as the cases in ReadConfiguration.
            _configurationViewModel.UpdateOperatingModes();

            controlData.CurrentDVR.Group0x20XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x20XXStartAddress,
                controlData.CurrentDVR.Group0x20XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x54XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x54XXStartAddress,
                controlData.CurrentDVR.Group0x54XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x63XXStartAddress,
                controlData.CurrentDVR.Group0x63XXNumberOfRegisters);
            _configurationViewModel.UpdateSetPoints();

            // 0x31XX, 0x54XX, 0x63XX and 0x53XX are read again for later sub-tabs, so each update
            // uses a group fetched just before it, as the per-tab path would.
            controlData.CurrentDVR.Group0x31XX = controlData.CurrentProtocol.Read(
                    controlData.CurrentDVR.Group0x31XXStartAddress,
                    controlData.CurrentDVR.Group0x31XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x54XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x54XXStartAddress,
                controlData.CurrentDVR.Group0x54XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x55XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x55XXStartAddress,
                controlData.CurrentDVR.Group0x55XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x63XXStartAddress,
                controlData.CurrentDVR.Group0x63XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x70XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x70XXStartAddress,
                controlData.CurrentDVR.Group0x70XXNumberOfRegisters);
            // This path refreshes protection limits and thermal settings as well, which
            // ConfigurationChanged does not do for the same sub-tab.
            _configurationViewModel.UpdateProtectionSettings();
            _configurationViewModel.UpdateProtectionSettingLimits();
            _configurationViewModel.UpdateProtectionSettingsThermal();

            controlData.CurrentDVR.Group0x31XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x31XXStartAddress,
                controlData.CurrentDVR.Group0x31XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x63XXStartAddress,
                controlData.CurrentDVR.Group0x63XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x53XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x53XXStartAddress,
                controlData.CurrentDVR.Group0x53XXNumberOfRegisters);
            _configurationViewModel.UpdateDigitalIOs();

            controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x63XXStartAddress,
                controlData.CurrentDVR.Group0x63XXNumberOfRegisters);
            _configurationViewModel.UpdateAdvancedConfiguration();

            controlData.CurrentDVR.Group0x60XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x60XXStartAddress,
                controlData.CurrentDVR.Group0x60XXNumberOfRegisters);
            // The CAN bus update is the last step. Unlike ReadAllDataFromDevice, every group read
            // in this method is pushed to the configuration view model.
            _configurationViewModel.UpdateCANBusConfiguration();
        }

		/// <summary>
		/// Read data for the Event Log tab.
		/// Only the clock state is read in this case.
		/// </summary>
		/// <param name="controlData">Threading control data.</param>
		private void ReadEventLogs(ThreadControlData controlData)
        {
            //check if we need to read all data (done at connect and when the tab changes)
            if (controlData.ReadAllData == true)
            {
                //check what tab we are on
                switch (controlData.EventLogsTab)
                {
                    // Only the clock sub-tab reads anything, and only on a full read. On any other
                    // sub-tab, or on a reduced read, this method does nothing.
                    case "clock":
                        // Sets the status text from the reading thread before the exchange with
                        // the clock begins.
                        StatusWindow.StatusMessage = "Refreshing data...";

                        // The order matters: both the status and the command register must read as
                        // idle before a new time request is written.
                        WaitForRTCStatus(controlData);

                        WaitForRTCCommand(controlData);
                        // Changes only the model. The device sees the request through the write
                        // below.
                        controlData.CurrentDVR.RTC_CONTROL = RTCControl.GET_TIME;
                        // The payload is the first register of the cached 0x50XX group, taken from
                        // _controlData rather than from the controlData parameter.
                        byte[,] data = new byte[1, 2] { { _controlData.CurrentDVR.Group0x50XX[0, 0], 
                            _controlData.CurrentDVR.Group0x50XX[0, 1] } };

                        // Writes this single register at the 0x50XX start address with a direct
                        // protocol call, not through the WriteDataSync hand-off.
                        controlData.CurrentProtocol.Write(
                            controlData.CurrentDVR.Group0x50XXStartAddress,
                            data);

                        // Reads back the whole 0x50XX group, which is where EventLogsChanged later
                        // takes the RTC fields from.
                        controlData.CurrentDVR.Group0x50XX = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x50XXStartAddress,
                            controlData.CurrentDVR.Group0x50XXNumberOfRegisters);

                        // sleep for 50 ms
                        Thread.Sleep(DVR_THREAD_IS_BUSY_WAIT_TIME);

                        // Waits again for the status and the command to go idle before returning,
                        // so the next cycle starts with the clock free.
                        WaitForRTCStatus(controlData);

						WaitForRTCCommand(controlData);
						break;
                }
            }
        }

		/// <summary>
		/// This method waits for the rtc status to be cleared.
		/// </summary>
		/// <param name="controlData">Associated control data.</param>
		private void WaitForRTCStatus(ThreadControlData controlData)
        {
            // Has no retry limit: it returns only when the low byte reads zero, and an exception
            // from Read is the only other way out.
            while(true) 
            {
                // Reads one register at the fixed address 0x5001 rather than at an offset from a
                // group start address.
                byte[,] data = controlData.CurrentProtocol.Read(
                            0x5001,
                            1);

                // Only the low byte is checked. A nonzero high byte does not keep the loop
                // waiting.
                if(data[0,1] == 0)
                {
                    break;
                }

                // sleep for 50 ms
                Thread.Sleep(DVR_THREAD_IS_BUSY_WAIT_TIME);
            }
        }

		/// <summary>
		/// This method waits for the rtc command to be cleared.
		/// </summary>
		/// <param name="controlData">Associated control data.</param>
		private void WaitForRTCCommand(ThreadControlData controlData)
        {
            // Same unbounded polling as WaitForRTCStatus, applied to the first register of the
            // 0x50XX group.
            while(true) 
            {
                // Reads only the first register of the group, so the rest of the cached 0x50XX
                // data is left untouched.
                byte[,] data = controlData.CurrentProtocol.Read(
                            controlData.CurrentDVR.Group0x50XXStartAddress,
                            1);

                if(data[0,1] == 0)
                {
                    break;
                }

                // sleep for 50 ms
                Thread.Sleep(DVR_THREAD_IS_BUSY_WAIT_TIME);
            }
        }

        /// <summary>
        /// Pushes freshly read configuration groups into the configuration view model. The
        /// full-refresh switch mirrors the cases in ReadConfiguration. Without a full refresh, only
        /// the set points sub-tab gets a bias update, which matches the reduced read of registers
        /// 18 to 23.
        /// </summary>
        private void ConfigurationChanged(bool RefreshAllData, string ActiveConfigurationTab)
        {
            //if we have read all of the data then tell the screen to update fully
            if (RefreshAllData == true)
            {
                //check what tab we are on
                switch (ActiveConfigurationTab)
                {
                    case "operating modes":
                        _configurationViewModel.UpdateOperatingModes();
                        break;

                    case "set points":
                        _configurationViewModel.UpdateSetPoints();
                        break;

                    case "protection settings":
                        _configurationViewModel.UpdateProtectionSettings();
                        break;

                    case "digital ios":
                        _configurationViewModel.UpdateDigitalIOs();
                        break;

                    case "advanced configurations":
                        _configurationViewModel.UpdateAdvancedConfiguration();
                        break;

                    case "can bus configuration":
                        _configurationViewModel.UpdateCANBusConfiguration();
                        break;
                }
            }
            else
            {
                //check if on the setpoints tab and then if yes (we need to update the biases see the note above in the read function)
                if (ActiveConfigurationTab == "set points")
                    this._configurationViewModel.UpdateSetPointsBias();
            }
        }

		/// <summary>
		/// Read data for the identification tab.
		/// </summary>
		/// <param name="controlData">Threading control data.</param>
		/// <returns></returns>
		private bool ReadIdentification(ThreadControlData controlData)
        {
            // Identification data is read once on a full refresh or while connecting. On other
            // cycles the 0x51XX group keeps its previous contents.
            if ((controlData.ReadAllData == true) || (controlData.ConnectingToDVR == true))
            {
                controlData.CurrentDVR.Group0x51XX = controlData.CurrentProtocol.Read(
                        controlData.CurrentDVR.Group0x51XXStartAddress,
                        controlData.CurrentDVR.Group0x51XXNumberOfRegisters);
            }

            return true;
        }

        /// <summary>
        /// Notifies the identification view only after a full refresh, because a reduced cycle
        /// reads nothing for this tab.
        /// </summary>
        private void IdentificationChanged(bool RefreshAllData = false)
        {
            //if we have read all of the data then tell the screen to update fully
            if (RefreshAllData == true)
            {
                this._identificationViewModel.Group0x51XXChanged();
            }
        }

        /// <summary>
        /// On a full refresh, copies the device clock and the PC clock into the event log view and
        /// restarts the retry count. On the clock sub-tab it then decides whether the next cycle
        /// reads the clock in full, by writing the shared ReadAllData flag that the other read
        /// methods also use.
        /// </summary>
        private void EventLogsChanged(bool RefreshAllData = false)
        {
            //check if we have read all of the data and tell the screen to update metering related items
            if (RefreshAllData == true)
            {
                // The times are updated only while RTC_CONTROL is idle or holds GET_TIME. RTC_YEAR
                // is an offset from 2000, so 24 becomes 2024, and a RTC_MONTH of 0 is treated as
                // unset, which gives the default DateTime. Out-of-range fields would make the
                // DateTime constructor throw.
                if ((this._controlData.CurrentDVR.RTC_CONTROL == RTCControl.WAIT_RTC_CMD) || (this._controlData.CurrentDVR.RTC_CONTROL == RTCControl.GET_TIME))
                {
                    // update the pc time
                    this._eventLogViewModel.PCDateTime = DateTime.Now;

                    // only update the dvr datetime if it has already been set
                    if (this._controlData.CurrentDVR.RTC_MONTH != 0)
                        this._eventLogViewModel.DVRDateTime = new DateTime(this._controlData.CurrentDVR.RTC_YEAR + 2000, this._controlData.CurrentDVR.RTC_MONTH, this._controlData.CurrentDVR.RTC_DAY, this._controlData.CurrentDVR.RTC_HOUR, this._controlData.CurrentDVR.RTC_MINUTE, this._controlData.CurrentDVR.RTC_SECOND);
                    else
                        this._eventLogViewModel.DVRDateTime = new DateTime();
                }

                // Resetting to 0 makes the increment below count from 1 within this same call.
                this._controlData.DVRReadTimeCount = 0;
            }

            // Every call on the clock sub-tab advances the counter, whether or not this call was a
            // full refresh.
            if (this._controlData.EventLogsTab == "clock")
            {
                // With a limit of 3, a full refresh sets the count to 1 (reduced next), the next
                // two calls make it 2 (reduced) and 3 (full), and the full refresh then resets it,
                // so the clock is read in full every third cycle.
                if (++this._controlData.DVRReadTimeCount >= DVR_LOG_EVENT_READ_MAX_RETRIES)
                {
                    // This flag is shared with the other read methods, so it also switches them to
                    // their full paths on the next cycle.
                    this._controlData.ReadAllData = true;
                }
                else
                {
                    this._controlData.ReadAllData = false;
                }
            }
        }

		/// <summary>
		/// Read calibration tab data for a device.
		/// </summary>
		/// <param name="controlData">Threading control data.</param>
		/// <returns></returns>
		private bool ReadCalibration(ThreadControlData controlData)
        {
            // Unlike the other tabs, calibration reads its whole group on every cycle, whatever
            // ReadAllData is.
            controlData.CurrentDVR.Group0x72XX = controlData.CurrentProtocol.Read(
                    controlData.CurrentDVR.Group0x72XXStartAddress,
                    controlData.CurrentDVR.Group0x72XXNumberOfRegisters);

            return true;
        }

        /// <summary>
        /// Reads every group the other methods handle, in a single pass and without notifying any
        /// view model. The callers are left to push the data to the screens.
        /// </summary>
        private void ReadAllDataFromDevice(ThreadControlData controlData)
        {
            // The identification group is read first, unconditionally, unlike ReadIdentification.
            controlData.CurrentDVR.Group0x51XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x51XXStartAddress,
                controlData.CurrentDVR.Group0x51XXNumberOfRegisters);

            controlData.CurrentDVR.Group0x10XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x10XXStartAddress,
                controlData.CurrentDVR.Group0x10XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x11XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x11XXStartAddress,
                controlData.CurrentDVR.Group0x11XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x30XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x30XXStartAddress,
                controlData.CurrentDVR.Group0x30XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x31XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x31XXStartAddress,
                controlData.CurrentDVR.Group0x31XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x40XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x40XXStartAddress,
                controlData.CurrentDVR.Group0x40XXNumberOfRegisters);
            // The full 0x20XX read here replaces the bias values that ReadMetering's reduced path
            // keeps.
            controlData.CurrentDVR.Group0x20XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x20XXStartAddress,
                controlData.CurrentDVR.Group0x20XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x54XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x54XXStartAddress,
                controlData.CurrentDVR.Group0x54XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x63XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x63XXStartAddress,
                controlData.CurrentDVR.Group0x63XXNumberOfRegisters);

            controlData.CurrentDVR.Group0x53XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x53XXStartAddress,
                controlData.CurrentDVR.Group0x53XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x62XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x62XXStartAddress,
                controlData.CurrentDVR.Group0x62XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x71XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x71XXStartAddress,
                controlData.CurrentDVR.Group0x71XXNumberOfRegisters);

            controlData.CurrentDVR.Group0x55XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x55XXStartAddress,
                controlData.CurrentDVR.Group0x55XXNumberOfRegisters);

            // The calibration, CAN bus and protection groups come last. The 0x50XX, 0x52XX and
            // 0x61XX groups are not read by this method.
            controlData.CurrentDVR.Group0x72XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x72XXStartAddress,
                controlData.CurrentDVR.Group0x72XXNumberOfRegisters);

            controlData.CurrentDVR.Group0x60XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x60XXStartAddress,
                controlData.CurrentDVR.Group0x60XXNumberOfRegisters);
            controlData.CurrentDVR.Group0x70XX = controlData.CurrentProtocol.Read(
                controlData.CurrentDVR.Group0x70XXStartAddress,
                controlData.CurrentDVR.Group0x70XXNumberOfRegisters);
        }

        /// <summary>
        /// Notifies the calibration view only when asked for a full refresh, even though
        /// ReadCalibration reads its group on every cycle.
        /// </summary>
        private void CalibrationChanged(bool RefreshAllData = false)
        {
            //check if we have read all of the data and tell the screen to update metering related items
            if (RefreshAllData == true)
            {
                this._calibrationConstantsViewModel.Group0x72XXChanged();
            }
        }

        #endregion
    }
}
