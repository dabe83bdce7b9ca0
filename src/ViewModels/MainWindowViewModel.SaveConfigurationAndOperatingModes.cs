/*
 * Saving the DVR configuration to an XML file, loading factory settings, saving to EEPROM and
 * writing single operating-mode registers, all as handlers on the main window view model. A save
 * gathers values into the dictionary from DataItem.GetFileDataContainer by calling LoadData once
 * per preset, then one of the two SaveXXXConfigDataToFile methods turns it into a VRDOCUMENT tree
 * grouped by each item's Section. Online saves and factory loads run on a worker task and sync
 * with the device poller through ReadAllDataFromDevice and SynchSema, while
 * NonPeriodicOpInProgress is raised for the whole save. Most register writes follow one pattern:
 * call StopDVRReading, build a byte[rows, 2] buffer from a Group0xNNXX table, call
 * CurrentProtocol.Write, then call ResumeDVRReading in a finally.
 */
using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Threading;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DVR_Portal_2_0.ViewModels
{
    using Utilities = DVR_Portal_2_0.Utilities.Utilities;
    /// <summary>
    /// This class is the the view model for the main window. It is designed as an MVVM design pattern.
    /// All states belong to this class and not the view and is communicated to the view via binding between the state and a specific UI component (button, menu, etc);
    /// </summary>
    public partial class MainWindowViewModel : ViewModelBase
    {
        #region DVR 2500 Only Events

        #region Save Configuration Online Event
        
        /// <summary>
        /// Builds a configuration file with no device attached. The four presets are gathered by
        /// switching CFG_PS_ACTIVE locally and calling LoadData for each one, and the user's
        /// original preset is put back afterwards.
        /// </summary>
        private void SaveConfigurationOfflineMode()
        {
            string filename;

            // If the user cancels the save dialog, nothing is sent, no preset is changed and no
            // file is written.
            if (Utilities.ShowFileSaveDialog(out filename))
            {
                // Broadcasts through the MVVM Light default messenger so that any registered
                // recipient can react before the save starts; the message is sent whether or not
                // the save later succeeds.
                Messenger.Default.Send(new PropertyChangedMessage() { Name = "SavingConfigurations" });

                // save the active preset
                DVR.ActivePreset currentPreset = _controlData.CurrentDVR.CFG_PS_ACTIVE;

                // The finally below restores CFG_PS_ACTIVE even when LoadData or the file write
                // throws, so the editor never stays on PRESET4 after a failed save.
                try
                {
                    // get the data container
                    Dictionary<string, DataItem> cfgItemsDictionary = DataItem.GetFileDataContainer();

                    // separate out the presets
                    _controlData.CurrentDVR.CFG_PS_ACTIVE = DVR.ActivePreset.PRESET1;
                    // Each LoadData call fills the same dictionary while a different preset is
                    // active, so every item gathers its value for that preset; the four calls must
                    // all finish before the file is written.
                    LoadData(cfgItemsDictionary);

                    _controlData.CurrentDVR.CFG_PS_ACTIVE = DVR.ActivePreset.PRESET2;
                    LoadData(cfgItemsDictionary);

                    _controlData.CurrentDVR.CFG_PS_ACTIVE = DVR.ActivePreset.PRESET3;
                    LoadData(cfgItemsDictionary);

                    _controlData.CurrentDVR.CFG_PS_ACTIVE = DVR.ActivePreset.PRESET4;
                    LoadData(cfgItemsDictionary);

                    // _metering.DVRType picks the file layout: with DVR2500 all four preset values
                    // are written, and with any other type CreateXMLElement copies Preset1 into
                    // all four slots.
                    SaveOfflineConfigDataToFile(filename, cfgItemsDictionary, _metering.DVRType);
                }
                catch (Exception exception)
                {
                    // Log the error
                    Utilities.Logger.Error("SaveConfigurationOfflineMode exception. Message: " + exception.Message);
                }
                finally
                {
                    // restore the active preset
                    _controlData.CurrentDVR.CFG_PS_ACTIVE = currentPreset;
                }
            }
        }
        
        /// <summary>
        /// Online save. A DVR2500 is refused unless it is in STBY, and the user must confirm that
        /// settings were saved to EEPROM. The device read and file write then run on a worker task
        /// so that the semaphore wait inside them does not block the UI thread.
        /// </summary>
        private void SaveConfigurationOnlineMode()
        {
            // we only allow DVR2500s to save the configuration if they are in standby mode
            if (_controlData.CurrentDVR.regulatorType == RegulatorType.DVR2500 && _controlData.CurrentDVR.UNIT_STATE != DVR.DVRState.STBY)
            {
                // display an error mesage
                MessageBox.Show("The saving of DVR settings is only allowed while the DVR is in STANDBY mode." , "Invalid DVR State for Attempted Operation",
                                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // Leaves before any dialog or task starts, so no status window is shown for a
                // refused save.
                return;
            }

            // verify with the user that they have saved to EEPROM
            if (MessageBox.Show(
                    "Did you save to EEPROM? If not, you will lose all current software settings." + Environment.NewLine + Environment.NewLine + "Click CANCEL to go back and save or click OK to continue saving the configuration file.",
                    "Save to EEPROM", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                string filename;

                if (Utilities.ShowFileSaveDialog(out filename))
                {
                    // Only the text and the property notifications are set here; nothing in this
                    // method hides the status window again once the task ends.
                    StatusWindow.StatusMessage = "Saving DVR Data to File..." + Environment.NewLine + Environment.NewLine + "Please Wait...";

                    OnPropertyChanged("StatusWindowDisplay");
                    OnPropertyChanged("StatusWindowZIndex");

                    // The task is not awaited, so exceptions must be handled inside the two save
                    // methods, which both catch and log them. The branch uses _metering.DVRType,
                    // while the STBY check above uses CurrentDVR.regulatorType.
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        if (_metering.DVRType == RegulatorType.DVR2500)
                        {
                            SaveDVR2500DataToFile(filename);
                        }
                        else
                        {
                            SaveDVR2400DataToFile(filename);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Reads all four presets from a DVR2500 and saves them. It turns preset edit mode on, and
        /// for each preset it makes that preset active on the device, waits for a full read and
        /// copies the values with LoadData. It then writes the file, and in the finally it turns
        /// edit mode off and reactivates the preset that was active before.
        /// </summary>
        private void SaveDVR2500DataToFile(string filename)
        {
            // save the active preset
            DVR.ActivePreset currentPreset = _controlData.CurrentDVR.CFG_PS_ACTIVE;

            // The local edit-mode flag is set first so that row 1 of Group0x53XX, sent right
            // after, carries the value for register 0x5301 (row index 1 matches the address's low
            // byte 0x01).
            _controlData.CurrentDVR.CFG_PS_EDIT_MODE = DVR.PresetEditMode.ENABLED;

            byte[,] buffer = new byte[,] { { _controlData.CurrentDVR.Group0x53XX[1, 0], _controlData.CurrentDVR.Group0x53XX[1, 1] } };

            // If this synchronous write fails, the method returns before the try, so
            // NonPeriodicOpInProgress is never raised and the finally cleanup does not run.
            if (!WriteDataSync(0x5301, buffer, 100))
            {
                return;
            }

            try
            {
                // Raised for the whole multi-preset read and cleared in the finally, including on
                // the early returns inside the try.
                _controlData.NonPeriodicOpInProgress = true;
                
                // get the data container
                Dictionary<string, DataItem> cfgItemsDictionary = DataItem.GetFileDataContainer();

                // separate out the presets
                for (int iPreset = 0; iPreset < 4; iPreset++)
                {
                    // The loop index 0 to 3 is cast straight to DVR.ActivePreset, so the order of
                    // the enum's values decides which preset is read on each pass.
                    WritePreset((DVR.ActivePreset)iPreset, false);

                    // Read the data
                    _controlData.ReadAllDataFromDevice = true;
                    // Setting ReadAllDataFromDevice and then blocking on SynchSema makes this
                    // worker thread wait until the semaphore is signalled elsewhere; the flag is
                    // cleared right after so that later reads go back to normal.
                    _controlData.SynchSema.WaitOne();
                    _controlData.ReadAllDataFromDevice = false;

                    // A lost connection ends the save with no file. The finally still restores the
                    // local active preset but skips all writes to the device.
                    if (!_controlData.CurrentProtocol.IsConnected)
                    {
                        return;
                    }

                    // Runs only after the full read for this preset, so the dictionary receives
                    // the values just read from the device.
                    LoadData(cfgItemsDictionary);
                }

                // The file is written only after all four passes have succeeded; an exception in
                // any pass skips it and is logged below.
                SaveOnlineConfigDataToFile(filename, cfgItemsDictionary);
            }
            catch (Exception exception)
            {
                // Log the error
                Utilities.Logger.Error("An exception was encountered while saving the settings data. Exception: " + exception.Message);
            }
            finally
            {
                // Device cleanup is attempted only while the protocol still reports a connection;
                // otherwise only the local state below is reset.
                if (_controlData.CurrentProtocol.IsConnected) // ideally serial port is still connected since the save should be within the timeout period
                {
                    _controlData.ReadAllDataFromDevice = false;

                    // Mirrors the opening step: edit mode is cleared locally, rebuilt into row 1
                    // and written to 0x5301. The original preset is reactivated on the device only
                    // if that write succeeds.
                    _controlData.CurrentDVR.CFG_PS_EDIT_MODE = DVR.PresetEditMode.DISABLED;
                    buffer = new byte[,] { { _controlData.CurrentDVR.Group0x53XX[1, 0], _controlData.CurrentDVR.Group0x53XX[1, 1] } };

                    if (WriteDataSync(0x5301, buffer, 100))
                    {
                        WritePreset(currentPreset, false);
                    }
                }

                // Runs in every path through the finally, so the local active preset matches what
                // the user had before, even when the device could not be told.
                _controlData.CurrentDVR.CFG_PS_ACTIVE = currentPreset;
                _controlData.NonPeriodicOpInProgress = false;
            }
        }

        /// <summary>
        /// The single-preset version of the online save: one full read through the
        /// ReadAllDataFromDevice and SynchSema handshake, one LoadData, then the file write, all
        /// flagged by NonPeriodicOpInProgress.
        /// </summary>
        private void SaveDVR2400DataToFile(string filename)
        {
            try
            {
                _controlData.NonPeriodicOpInProgress = true;
                
                // get the data container
                Dictionary<string, DataItem> cfgItemsDictionary = DataItem.GetFileDataContainer();

                // Read the data
                _controlData.ReadAllDataFromDevice = true;
                // Blocks until the reading side signals the semaphore; ReadAllDataFromDevice is
                // cleared both here and in the finally, so it is reset even if the wait is left by
                // an exception.
                _controlData.SynchSema.WaitOne();
                _controlData.ReadAllDataFromDevice = false;

                // After a disconnect no file is written; the finally still clears both flags.
                if (!_controlData.CurrentProtocol.IsConnected)
                {
                    return;
                }

                LoadData(cfgItemsDictionary);

                SaveOnlineConfigDataToFile(filename, cfgItemsDictionary);
            }
            catch (Exception exception)
            {
                // Log the error
                Utilities.Logger.Error("An exception was encountered while saving the settings data. Exception: " + exception.Message);
            }
            finally
            {
                _controlData.ReadAllDataFromDevice = false;
                _controlData.NonPeriodicOpInProgress = false;
            }
        }
        
        #endregion

        #region Save Configuration Event Common to DVR2400 and DVR2500
        
        /// <summary>
        /// Entry point for the save-configuration command; OfflineMode alone chooses between
        /// gathering values locally and reading them from the connected DVR.
        /// </summary>
        private void SaveConfigurationClicked(object sender, EventArgs e)
        {
            // check if this is offline mode
            if (OfflineMode)
            {
                SaveConfigurationOfflineMode();
            }
            else
            {
                SaveConfigurationOnlineMode();
            }
        }

        /// <summary>
        /// Writes an offline configuration file: a stylesheet processing instruction, a VRDOCUMENT
        /// root with version, specification and unit type attributes, an Identification block with
        /// empty values, and one child element per Section. Any failure is logged and reported in a
        /// message box, and no exception leaves the method.
        /// </summary>
        private void SaveOfflineConfigDataToFile(string filename, Dictionary<string, DataItem> cfgItemsDictionary, RegulatorType regulatorType = RegulatorType.DVR2500)
        {
            try
            {
                // create the document
                XDocument doc = new XDocument(
                        new XProcessingInstruction("xml-stylesheet", "type='text/xsl' href='C:\\Users\\Public\\Documents\\NorriLix\\Data\\DVRPortalStyleSheet.xsl'"),
                        // add the main header
                        new XElement("VRDOCUMENT",
                            new XAttribute("Version", Globals.CURRENT_XML_DOCUMENT_VERSION),
                            new XAttribute("Specification", Globals.CURRENT_PRODUCT_SPEC),
                            new XAttribute("UnitType", Utilities.GetRegulatorType(regulatorType)),
                        new XElement("Identification",
                                new XElement("SerialNumber", string.Empty),
                                new XElement("SoftwareVersion", string.Empty),
                                new XElement("SettingsVersion", string.Empty),
                                new XElement(Fields.CustomerTag1, string.Empty),
                                new XElement(Fields.CustomerTag2, string.Empty),
                                new XElement("PlantIdentification", string.Empty),
                                new XElement("OrderNumber", string.Empty),
                                new XElement("GeneratorSerialNumber", string.Empty),
                                new XElement("DVRBornOnDate", string.Empty),
                                new XElement("DVRProgrammingDate", string.Empty))));

                // Create the xml document by iterating through all sections
                foreach (string key in cfgItemsDictionary.Keys)
                {
                    // The first key of a given Section creates that section's element, and later
                    // keys with the same Section are appended to it, so sections appear in the
                    // order the dictionary first yields them.
                    XElement element = doc.Element("VRDOCUMENT").Element(cfgItemsDictionary[key].Section);
                    if (element == null)
                    {
                        // Each new section's name has trailing NUL characters and surrounding
                        // whitespace removed. The element from CreateXMLElement is wrapped in new
                        // XElement(...), which copies it before it is added.
                        doc.Element("VRDOCUMENT").Add(new XElement(cfgItemsDictionary[key].Section.TrimEnd('\0').Trim(), new XElement((this.CreateXMLElement(key, cfgItemsDictionary, regulatorType)))));
                    }
                    else
                    {
                        element.Add(new XElement((this.CreateXMLElement(key, cfgItemsDictionary, regulatorType))));
                    }
                }

                // Saving to a path that cannot be written throws, and the exception is handled by
                // the catch below, so the caller gets no sign of the failure other than the log
                // entry and message box.
                doc.Save(filename);
            }
            catch (Exception e)
            {
                // Log the error
                Utilities.Logger.Error("SaveOfflineConfigDataToFile exception. Message: " + e.Message);

                // This can be reached on the UI thread (offline save) or on a worker task (online
                // save through SaveOnlineConfigDataToFile's sibling path), so the dialog appears
                // from whichever thread called.
                MessageBox.Show("An error occured while attempting to save the DVR settings to the file. Please refer to the error log for additional information.", 
                                     "Save DVR Settings Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Writes an online configuration file. It has the same structure as the offline one, but
        /// the unit type comes from the DVR serial number and the Identification block is filled
        /// from _identificationViewModel. When the serial number gives no DVR type, only an error
        /// message is shown and no file is written.
        /// </summary>
        private void SaveOnlineConfigDataToFile(string filename, Dictionary<string, DataItem> cfgItemsDictionary)
        {
            try
            {
                // Get the DVR type
                RegulatorType regulatorType;

                // GetIdentityInfo derives regulatorType from ID_DVR_ID_SN. That derived type, not
                // _metering.DVRType, decides both the UnitType attribute and how CreateXMLElement
                // fills the preset values.
                if (Utilities.GetIdentityInfo(_controlData.CurrentDVR.ID_DVR_ID_SN, out regulatorType))
                {
                    // create the document
                    XDocument doc = new XDocument(
                        new XProcessingInstruction("xml-stylesheet", "type='text/xsl' href='C:\\Users\\Public\\Documents\\NorriLix\\Data\\DVRPortalStyleSheet.xsl'"),
                        // add the main header
                        new XElement("VRDOCUMENT",
                            new XAttribute("Version", Globals.CURRENT_XML_DOCUMENT_VERSION),
                            new XAttribute("Specification", Globals.CURRENT_PRODUCT_SPEC),
                            new XAttribute("UnitType", Utilities.GetRegulatorType(regulatorType)),
                        new XElement("Identification",
                                new XElement("SerialNumber", _identificationViewModel.ID_DVR_ID_SN.TrimEnd('\0').Trim()),
                                new XElement("SoftwareVersion", _identificationViewModel.ID_DVR_FIRMWARE.TrimEnd('\0').Trim()),
                                new XElement("SettingsVersion", _identificationViewModel.ID_DVR_SETTINGS.TrimEnd('\0').Trim()),
                                new XElement("CustomerTag1", _identificationViewModel.ID_CUSTOMER_TAG1.TrimEnd('\0').Trim()),
                                new XElement("CustomerTag2", _identificationViewModel.ID_CUSTOMER_TAG2.TrimEnd('\0').Trim()),
                                new XElement("PlantIdentification", _identificationViewModel.ID_PLANT.TrimEnd('\0').Trim()),
                                new XElement("OrderNumber", _identificationViewModel.ID_ORDER.TrimEnd('\0').Trim()),
                                new XElement("GeneratorSerialNumber", _identificationViewModel.ID_GEN_SN.TrimEnd('\0').Trim()),
                                new XElement("DVRBornOnDate", _identificationViewModel.ID_DVR_BORN_DATE.TrimEnd('\0').Trim()),
                                new XElement("DVRProgrammingDate", _identificationViewModel.ID_DVR_PROG_DATE.TrimEnd('\0').Trim()))));

                    // Create the xml document by iterating through all sections
                    foreach (string key in cfgItemsDictionary.Keys)
                    {
                        XElement element = doc.Element("VRDOCUMENT").Element(cfgItemsDictionary[key].Section);
                        if (element == null)
                        {
                            doc.Element("VRDOCUMENT").Add(new XElement(cfgItemsDictionary[key].Section.TrimEnd('\0').Trim(), new XElement((this.CreateXMLElement(key, cfgItemsDictionary, regulatorType)))));
                        }
                        else
                        {
                            element.Add(new XElement((this.CreateXMLElement(key, cfgItemsDictionary, regulatorType))));
                        }
                    }
                    
                    doc.Save(filename);
                }
                else
                {
                    #region Error

                    // Called from the background save task, so this message box is raised off the
                    // UI thread.
                    MessageBox.Show("The file was not saved because it was not possible to determine the DVR type from the serial number. Please refer to the error log for additional information.", 
                                    "Save DVR Settings Error", MessageBoxButton.OK, MessageBoxImage.Hand);

                    #endregion
                }
            }
            catch (Exception e)
            {
                // Log the error
                Utilities.Logger.Error("SaveConfigDataToFile exception. Message: " + e.Message);

                MessageBox.Show("An error occured while attempting to save the DVR settings to the file. Please refer to the error log for additional information.", 
                                     "Save DVR Settings Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Asks for confirmation, then on a worker task sends the factory-settings command to the
        /// Group0x61XX start address and shows a reload message on success or an error dialog on
        /// failure. It always ends by going back to the metering tab.
        /// </summary>
        private void LoadFactorySettingsClicked(object sender, EventArgs e)
        {
            string message = "Are you sure you want to load the factory settings into VR?";

            if (MessageBox.Show(message, "Load Factory Settings", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                StatusWindow.StatusMessage = string.Empty;

                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // write factory settings
                        byte[,] loadFactorySettingsCommand = new byte[2, 2];
                        // The buffer covers two registers and only the second byte of the first
                        // row is set; every other byte stays zero.
                        loadFactorySettingsCommand[0, 1] = 0x04;

                        // Polling is stopped here but not resumed in this method;
                        // ActivateMeteringTab in the finally resumes it when the protocol is still
                        // connected.
                        StopDVRReading();

                        // WriteToDVR gets the command, a callback that sleeps for
                        // DVR_REFRESH_RATE, and true; its boolean result alone decides which
                        // message is shown.
                        if (WriteToDVR(_controlData.CurrentDVR.Group0x61XXStartAddress, loadFactorySettingsCommand, () => Thread.Sleep(DVR_REFRESH_RATE), true))
                        {
                            StatusWindow.StatusMessage = "Reloading the Data From the DVR..." + Environment.NewLine + Environment.NewLine + "Please Wait...";

                            OnPropertyChanged("StatusWindowDisplay");
                            OnPropertyChanged("StatusWindowZIndex");
                        }
                        else
                        {
                            #region Error

                            message = "An error occured while attempting to load the factory settings. Please refer to the error log for additional information.";
                            MessageBox.Show(message, "Load Factory Settings Error", MessageBoxButton.OK, MessageBoxImage.Hand);

                            #endregion
                        }
                    }
                    finally
                    {
                        // Runs after both success and failure, and also when WriteToDVR throws;
                        // there is no catch, so that exception goes unobserved on the task after
                        // the tab switch.
                        ActivateMeteringTab();
                    }
                });
            }
        }

        /// <summary>
        /// The confirmation text depends on whether the nameplate ratings look unset. Either answer
        /// of Yes calls SaveDataToEEPROM(true), which stores the configuration in non-volatile
        /// memory.
        /// </summary>
        private void SaveToEEPROMClicked(object sender, EventArgs e)
        {
            string message;

            // A value counts as unset when its magnitude is below 0.001. For example, CFG_RATED_KW
            // = 0.0005 or CFG_RATED_PF = -0.0002 each chooses the default-ratings wording, while
            // 0.0015 does not.
            if ((Math.Abs(_controlData.CurrentDVR.CFG_RATED_KW) < 0.001) || (Math.Abs(_controlData.CurrentDVR.CFG_RATED_PF) < 0.001))
            {
                message = "Are you sure you want to save the default nameplate ratings to EEPROM?";
            }
            else
            {
                message = "Are you sure you want to save the settings to EEPROM?";
            }

            if (MessageBox.Show(message, "Save to EEPROM", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // We need to save all config data to non volatile memory location
                SaveDataToEEPROM(true);
            }
        }

        /// <summary>
        /// Resets the UI to the first tab and asks for a full data refresh. Dispatcher.Invoke runs
        /// the body synchronously on the UI thread, so the worker task that calls it waits until it
        /// finishes.
        /// </summary>
        private void ActivateMeteringTab()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(delegate
            {
                try
                {
                    // Polling is paused only when connected, and the finally checks the connection
                    // again before resuming, so a link that drops in between is not resumed.
                    if (_controlData.CurrentProtocol.IsConnected)
                    {
                        StopDVRReading();
                        _controlData.ReadAllData = true;
                    }

                    // Select the first tab
                    _metering.SetFirstTab();
                    // The index is set and then announced by name so the view's binding picks up
                    // the change; the active-tab values read right after reflect the first tab.
                    TabsSelectedIndex = 0;
                    OnPropertyChanged("TabsSelectedIndex");
                    _controlData.ActiveTab = GetActiveTab();
                    _controlData.ActiveConfigurationTab = _configurationViewModel.GetActiveTab();
                }
                finally
                {
                    if (_controlData.CurrentProtocol.IsConnected)
                    {
                        ResumeDVRReading();
                    }
                }
            }));
        }

        /// <summary>
        /// This is a helper method to create an XML element based on a name and a dictionary collection.
        /// </summary>
        /// <param name="strName">The element name</param>
        /// <param name="dictionary">The collection of <see cref="DataItem"></see>'s. </param>
        private XElement CreateXMLElement(string strName, Dictionary<string, DataItem> dictionary, RegulatorType regulatorType)
        {
            // The element is always named after the key and is returned even when the key is not
            // in the dictionary; in that case it has no Unit attribute and no preset children.
            XElement element = new XElement(strName);

            DataItem item;

            // The lookup result is not checked; a missing key leaves item null, and that case is
            // handled by the null test below.
            dictionary.TryGetValue(strName, out item);

            if (item != null)
            {
                try
                {
                    // Set the Unit attribute
                    element.Add(new XAttribute("Unit", item.Unit != null ? item.Unit : string.Empty));
                    // A DVR2500 gets its four preset values written separately, with null values
                    // written as empty text.
                    if (regulatorType == RegulatorType.DVR2500)
                    {
                        element.Add(new XElement("Preset1", item.Preset1 != null ? item.Preset1.ToString() : string.Empty));
                        element.Add(new XElement("Preset2", item.Preset2 != null ? item.Preset2.ToString() : string.Empty));
                        element.Add(new XElement("Preset3", item.Preset3 != null ? item.Preset3.ToString() : string.Empty));
                        element.Add(new XElement("Preset4", item.Preset4 != null ? item.Preset4.ToString() : string.Empty));
                    }
                    else
                    {
                        // Other regulator types have one value, so Preset1 (or an empty string
                        // when null) is repeated in all four preset elements so that every file
                        // keeps the same shape.
                        var preset = item.Preset1 != null ? item.Preset1 : string.Empty;

                        element.Add(new XElement("Preset1", preset));
                        element.Add(new XElement("Preset2", preset));
                        element.Add(new XElement("Preset3", preset));
                        element.Add(new XElement("Preset4", preset));
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            return element;
        }
        

        #endregion

        #region DVR2400 Only Events

        /// <summary>
        /// Forces step bias to zero on a connected DVR2400. The local value is cleared, row 22 of
        /// Group0x20XX is sent to 0x2016 (22 is 0x16), the metering view is refreshed and the write
        /// is logged, all while polling is stopped.
        /// </summary>
        private void StepBiasDisabledClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    // Must come before the buffer is built, because the buffer copies row 22 of
                    // Group0x20XX at that moment.
                    _controlData.CurrentDVR.REG_STEP_BIAS = 0;

                    byte[,] buffer = new byte[,]
                    {
                        {_controlData.CurrentDVR.Group0x20XX[22, 0], _controlData.CurrentDVR.Group0x20XX[22, 1]}
                    };

                    _controlData.CurrentProtocol.Write(0x2016, buffer);

                    // refresh the UI
                    _metering.Group0x20XXChanged(true);

                    // Logs the value as four hex digits, so zero is written as "0x0000", next to
                    // the start address of Group0x20XX plus 22.
                    Utilities.Logger.Info(String.Format("Wrote 0x{0:X4} to 0x{1:X4} register.", (int)_controlData.CurrentDVR.REG_STEP_BIAS, _controlData.CurrentDVR.Group0x20XXStartAddress + 22));
                }
                finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Stores the set point from the event locally, then sends row 3 of Group0x63XX to 0x6303;
        /// the row is read only after CFG_AVR_SP is set.
        /// </summary>
        private void ButtonVoltageSetPointApplyClicked(object sender, DoubleEventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    _controlData.CurrentDVR.CFG_AVR_SP = e.DoubleValue;

                    byte[,] buffer = new byte[,]
                    {
                        {_controlData.CurrentDVR.Group0x63XX[3, 0], _controlData.CurrentDVR.Group0x63XX[3, 1]}
                    };

                    _controlData.CurrentProtocol.Write(0x6303, buffer);
                }
                    finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Sends row 22 of Group0x20XX to 0x2016 as it currently stands; unlike
        /// StepBiasDisabledClicked, it does not change REG_STEP_BIAS or refresh the metering view.
        /// </summary>
        private void ButtonStepChangeApplyClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    byte[,] buffer = new byte[,]
                    {
                        {_controlData.CurrentDVR.Group0x20XX[22, 0], _controlData.CurrentDVR.Group0x20XX[22, 1]}
                    };

                    _controlData.CurrentProtocol.Write(0x2016, buffer);

                    Utilities.Logger.Info(String.Format("Wrote 0x{0:X4} to 0x{1:X4} register.", (int)_controlData.CurrentDVR.REG_STEP_BIAS, _controlData.CurrentDVR.Group0x20XXStartAddress + 22));
                }
                    finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Sends row 1 of Group0x63XX to 0x6301 with polling stopped; it reads whatever the bound
        /// mode setting has already stored in that row.
        /// </summary>
        private void RadioButtonSimPFModeChanged(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    byte[,] buffer = new byte[,]
                    {
                        {_controlData.CurrentDVR.Group0x63XX[1, 0], _controlData.CurrentDVR.Group0x63XX[1, 1]}
                    };

                    _controlData.CurrentProtocol.Write(0x6301, buffer);
                }
                    finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Stores the simulated power-factor set point, then sends row 2 of Group0x63XX to 0x6302.
        /// </summary>
        private void ButtonSimPFApplyClicked(object sender, DoubleEventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    _controlData.CurrentDVR.CFG_SIM_PF_SP = e.DoubleValue;

                    byte[,] buffer = new byte[,]
                    {
                        {_controlData.CurrentDVR.Group0x63XX[2, 0], _controlData.CurrentDVR.Group0x63XX[2, 1]}
                    };

                    _controlData.CurrentProtocol.Write(0x6302, buffer);
                }
                finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Does no write; it only requests a full read.
        /// </summary>
        private void ButtonOperatingModesRefreshClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                // ReadAllData is set while polling is stopped, so the next poll after
                // ResumeDVRReading picks it up.
                _controlData.ReadAllData = true;
                ResumeDVRReading();
            }
        }

        #region Automatic Voltage Controller

        /// <summary>
        /// Writes all six automatic voltage controller values, rows 0 to 5 of Group0x62XX, in one
        /// call starting at the group's start address.
        /// </summary>
        private void ButtonAutomaticVoltageControllerApplyClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                // Row n of the buffer lands at start address plus n, so each row goes to its own
                // register.
                byte[,] buffer =
                {
                    {_controlData.CurrentDVR.Group0x62XX[0, 0], _controlData.CurrentDVR.Group0x62XX[0, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[1, 0], _controlData.CurrentDVR.Group0x62XX[1, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[2, 0], _controlData.CurrentDVR.Group0x62XX[2, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[3, 0], _controlData.CurrentDVR.Group0x62XX[3, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[4, 0], _controlData.CurrentDVR.Group0x62XX[4, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[5, 0], _controlData.CurrentDVR.Group0x62XX[5, 1]}
                };

                try
                {
                    // write the 6 values at once
                    _controlData.CurrentProtocol.Write(_controlData.CurrentDVR.Group0x62XXStartAddress, buffer);
                }
                    finally
                {
                    // Runs in the finally, so the operating-mode display is refreshed even if the
                    // write throws.
                    _configurationViewModel.UpdateOperatingModes();
                    ResumeDVRReading(); 
                }
            }
        }

        #endregion

        #region Field Current Controller

        /// <summary>
        /// Writes the four field current controller values, rows 6 to 9 of Group0x62XX, starting at
        /// 0x6206 (6 is 0x06).
        /// </summary>
        private void ButtonFieldCurrentControllerApplyClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                byte[,] buffer =
                {
                    {_controlData.CurrentDVR.Group0x62XX[6, 0], _controlData.CurrentDVR.Group0x62XX[6, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[7, 0], _controlData.CurrentDVR.Group0x62XX[7, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[8, 0], _controlData.CurrentDVR.Group0x62XX[8, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[9, 0], _controlData.CurrentDVR.Group0x62XX[9, 1]}
                };

                try
                {
                    // write the 4 values at once
                    _controlData.CurrentProtocol.Write(0x6206, buffer);
                }
                    finally
                {
                    // As with the voltage controller, the operating-mode refresh comes before
                    // polling resumes and also runs after a failed write.
                    _configurationViewModel.UpdateOperatingModes();
                    ResumeDVRReading();
                }
            }
        }

        #endregion

        #region VAR Controller

        /// <summary>
        /// Writes the six VAR controller values, rows 12 to 17 of Group0x62XX, starting at 0x620C
        /// (12 is 0x0C).
        /// </summary>
        private void ButtonVARControllerApplyClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                byte[,] buffer =
                {
                    {_controlData.CurrentDVR.Group0x62XX[12, 0], _controlData.CurrentDVR.Group0x62XX[12, 1]}, 
                    {_controlData.CurrentDVR.Group0x62XX[13, 0], _controlData.CurrentDVR.Group0x62XX[13, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[14, 0], _controlData.CurrentDVR.Group0x62XX[14, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[15, 0], _controlData.CurrentDVR.Group0x62XX[15, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[16, 0], _controlData.CurrentDVR.Group0x62XX[16, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[17, 0], _controlData.CurrentDVR.Group0x62XX[17, 1]}
                };

                try
                {
                    // write the 6 values at once
                    _controlData.CurrentProtocol.Write(0x620C, buffer);
                }
                    finally
                {
                    _configurationViewModel.UpdateOperatingModes();
                    ResumeDVRReading();
                }
            }
        }

        #endregion

        #region Power Factor Controller

        /// <summary>
        /// Writes the six power factor controller values, rows 18 to 23 of Group0x62XX, starting at
        /// 0x6212 (18 is 0x12).
        /// </summary>
        private void ButtonPowerFactorControllerApplyClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    byte[,] buffer =
                    {
                        {_controlData.CurrentDVR.Group0x62XX[18, 0], _controlData.CurrentDVR.Group0x62XX[18, 1]},
                        {_controlData.CurrentDVR.Group0x62XX[19, 0], _controlData.CurrentDVR.Group0x62XX[19, 1]},
                        {_controlData.CurrentDVR.Group0x62XX[20, 0], _controlData.CurrentDVR.Group0x62XX[20, 1]},
                        {_controlData.CurrentDVR.Group0x62XX[21, 0], _controlData.CurrentDVR.Group0x62XX[21, 1]},
                        {_controlData.CurrentDVR.Group0x62XX[22, 0], _controlData.CurrentDVR.Group0x62XX[22, 1]},
                        {_controlData.CurrentDVR.Group0x62XX[23, 0], _controlData.CurrentDVR.Group0x62XX[23, 1]}
                    };

                    // write the 6 values at once
                    _controlData.CurrentProtocol.Write(0x6212, buffer);

                    // Unlike the three handlers above, this is inside the try, so the operating
                    // modes are refreshed only when Write returns normally.
                    _configurationViewModel.UpdateOperatingModes();
                }
                    finally
                {
                    ResumeDVRReading();
                }
            }
        }

        #endregion

        #region Power Limit Controller

        /// <summary>
        /// Writes the six power limit controller values, rows 24 to 29 of Group0x62XX, starting at
        /// 0x6218 (24 is 0x18).
        /// </summary>
        private void ButtonPowerLimitControllerApplyClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                byte[,] buffer =
                {
                    {_controlData.CurrentDVR.Group0x62XX[24, 0], _controlData.CurrentDVR.Group0x62XX[24, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[25, 0], _controlData.CurrentDVR.Group0x62XX[25, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[26, 0], _controlData.CurrentDVR.Group0x62XX[26, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[27, 0], _controlData.CurrentDVR.Group0x62XX[27, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[28, 0], _controlData.CurrentDVR.Group0x62XX[28, 1]},
                    {_controlData.CurrentDVR.Group0x62XX[29, 0], _controlData.CurrentDVR.Group0x62XX[29, 1]}
                };

                try
                {
                    // write the 6 values at once
                    _controlData.CurrentProtocol.Write(0x6218, buffer);
                    // Also inside the try, so a throwing write skips the operating-mode refresh
                    // while ResumeDVRReading still runs.
                    _configurationViewModel.UpdateOperatingModes();
                }
                    finally
                {
                    ResumeDVRReading();
                }

            }
        }
        #endregion

        #region Advanced Settings

        /// <summary>
        /// Sends the regulation mode (row 2 of Group0x53XX to 0x5302) and row 24 of Group0x63XX to
        /// 0x6318. For any mode other than AVR1 or AVR3, it then zeroes step bias on the device as
        /// StepBiasDisabledClicked does; all of this happens with polling stopped.
        /// </summary>
        private void ButtonRegulationModeCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    // Write the operating mode
                    byte[,] buffer =
                    {
                        {_controlData.CurrentDVR.Group0x53XX[2, 0], _controlData.CurrentDVR.Group0x53XX[2, 1]}
                    };

                    _controlData.CurrentProtocol.Write(0x5302, buffer);

                    byte[,] buffer2 =
                    {
                        {_controlData.CurrentDVR.Group0x63XX[24, 0], _controlData.CurrentDVR.Group0x63XX[24, 1]}
                    };

                    // This is the same register written by ButtonNumberOfCTsCommandClicked, so a
                    // mode change also resends the current CT setting.
                    _controlData.CurrentProtocol.Write(0x6318, buffer2);

                    // apply the changes on a conditional basis
                    if ((_controlData.CurrentDVR.CFG_REG_MODE != DVR.RegulationMode.AVR1) &&
                        (_controlData.CurrentDVR.CFG_REG_MODE != DVR.RegulationMode.AVR3))
                    {
                        // The mode test reads the local CFG_REG_MODE, so it sees the value just
                        // sent to 0x5302, not a value read back from the device.
                        _controlData.CurrentDVR.REG_STEP_BIAS = 0;

                        byte[,] buffer3 =
                        {
                            {_controlData.CurrentDVR.Group0x20XX[22, 0], _controlData.CurrentDVR.Group0x20XX[22, 1]}
                        };

                        _controlData.CurrentProtocol.Write(0x2016, buffer3);

                        // refresh the UI
                        _metering.Group0x20XXChanged(true);

                        Utilities.Logger.Info(String.Format("Wrote 0x{0:X4} to 0x{1:X4} register.", (int)_controlData.CurrentDVR.REG_STEP_BIAS, _controlData.CurrentDVR.Group0x20XXStartAddress + 22));
                    }
                }
                    finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Sends only row 24 of Group0x63XX to 0x6318 (24 is 0x18) while polling is stopped.
        /// </summary>
        private void ButtonNumberOfCTsCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    byte[,] buffer =
                    {
                        {_controlData.CurrentDVR.Group0x63XX[24, 0], _controlData.CurrentDVR.Group0x63XX[24, 1]}
                    };

                    _controlData.CurrentProtocol.Write(0x6318, buffer);
                }
                    finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// When connected, passes the current CFG_EX_EN value and true to WriteExcitation. This
        /// handler does not stop or resume polling itself.
        /// </summary>
        private void ButtonVRExcitationCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                WriteExcitation(_controlData.CurrentDVR.CFG_EX_EN, true);
            }
        }

        /// <summary>
        /// Sends row 3 of Group0x53XX to 0x5303. The 600 ms sleep sits inside the try, so polling
        /// stays stopped for that whole time and resumes only after the pause, even when the write
        /// throws early.
        /// </summary>
        private void ButtonExcitationPowerSourceCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    byte[,] buffer =
                    {
                        {_controlData.CurrentDVR.Group0x53XX[3, 0], _controlData.CurrentDVR.Group0x53XX[3, 1]}
                    };

                    _controlData.CurrentProtocol.Write(0x5303, buffer);

                    // we have to give the DVR enough time to change to the new excitation source
                    Thread.Sleep(600);
                }
                    finally
                {
                    ResumeDVRReading();
                }
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
