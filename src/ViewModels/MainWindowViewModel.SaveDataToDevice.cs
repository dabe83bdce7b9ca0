/*
 * Writes the presets chosen from a loaded settings XML into a connected DVR2500 or DVR2400, one
 * preset at a time; the DVR2400 path stops after the first. For each preset, the device's current
 * values are first pulled into the shared model through the reading thread, using the
 * ReadAllDataFromDevice flag and the SynchSema handshake. The parser, given a per-model limits
 * file, then overlays the file's values onto the model, and SaveSettingsToDevice sends the result.
 * The DVR2500 path also switches the active preset and turns preset edit mode on around the loop,
 * and puts both back afterwards. Both paths finish on the UI dispatcher: they clear the busy
 * flags, report defaulted settings through a timestamped text file and return to the metering tab.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DVR_Portal_2_0.Models;
using static DVR_Portal_2_0.Models.DVR;
using DVR_Portal_2_0.Other;
using DVR_Portal_2_0.Protocols;
using DVR_Portal_2_0.Utilities;
using DVR_Portal_2_0.Views;
using GalaSoft.MvvmLight.Command;
using System.Xml.Linq;
using Microsoft.Win32;
using System.Xml;
using MessageBox = System.Windows.MessageBox;

namespace DVR_Portal_2_0.ViewModels
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Runs the whole write on a background task and returns at once, so the caller can stay on
        /// the UI thread while the task blocks on SynchSema. NonPeriodicOpInProgress is raised
        /// before the task starts and is cleared only inside the finally block's dispatcher call.
        /// </summary>
        private void SaveDataTo2500Device(Dictionary<ActivePreset, string> presetContainer, 
                                      LoadConfigurationMetadata loadDataToDeviceMetadata)
        {
            _controlData.NonPeriodicOpInProgress = true;
            
            // Captured before the task starts so the finally block can make this preset active
            // again after the loop has switched through the selected ones.
            var originallyActivePreset = _controlData.CurrentDVR.CFG_PS_ACTIVE;
            Task.Factory.StartNew(() =>
            {
                var userMessages = new List<string>();
                var success = true;
                try
                {
                    DVRDataFileParser parser = new DVR2500DataFileParser();
                    // A relative path, so it is resolved against the process's current directory;
                    // a missing or malformed file makes XDocument.Load throw, which lands in the
                    // catch below.
                    var loadedFileMinMaxRanges = XDocument.Load("allSettingsLimits2500.xml");
                    // When the file is not supported, nothing is written and no dialog is shown,
                    // since success stays true and userMessages stays empty. The finally block
                    // still writes the original preset and edit mode back.
                    if (parser.IsFileSupported(loadDataToDeviceMetadata.XmlDocument, loadedFileMinMaxRanges))
                    {
                        StatusWindow.StatusMessage = "Loading Data and Writing to DVR..." + Environment.NewLine +
                                                     Environment.NewLine +
                                                     "Please Wait...";
                        OnPropertyChanged(nameof(StatusWindowDisplay));
                        OnPropertyChanged(nameof(StatusWindowZIndex));

                        // The model property is set first and row 1 of Group0x53XX is copied after
                        // it. Row 1 matches register 0x5301, the group start 0x5300 plus the row
                        // index; row 0 is the active-preset register that WritePreset writes.
                        _controlData.CurrentDVR.CFG_PS_EDIT_MODE = PresetEditMode.ENABLED;
                        
                        var arrayCfgPsEditMode = new[,]
                        {
                            {
                                _controlData.CurrentDVR.Group0x53XX[1, 0],
                                _controlData.CurrentDVR.Group0x53XX[1, 1]
                            }
                        };
                        
                        // CFG_PS_ACTIVE_DISPLAY
                        if (!WriteDataSync(0x5301, arrayCfgPsEditMode, 100))
                        {
                            // Returning from inside the try still runs the finally block, so a
                            // failed edit-mode write still leads to the preset and edit-mode
                            // restore.
                            return;
                        }

                        // userMessages collects entries across every preset, so one
                        // defaulted-settings file covers the whole load; a preset that fails to
                        // parse stops the loop, and presets already saved stay written in the
                        // device.
                        foreach (var preset in presetContainer)
                        {
                            // Passing false keeps the reading thread running and takes
                            // WritePreset's synchronous branch, so the model's CFG_PS_ACTIVE
                            // changes only when that write succeeds.
                            WritePreset(preset.Key, false);

                            // Asks the reading thread for a full read of the now-active preset and
                            // blocks until SynchSema is set, so the parser works on the model as
                            // just read from the device. SynchSema is an AutoResetEvent, so each
                            // signal releases one wait.
                            _controlData.ReadAllDataFromDevice = true;
                            _controlData.SynchSema.WaitOne();
                            _controlData.ReadAllDataFromDevice = false;

                            if (parser.Parse(_controlData.CurrentDVR, loadDataToDeviceMetadata.XmlDocument,
                                    loadedFileMinMaxRanges, preset.Value, userMessages))
                            {
                                SaveSettingsToDevice();
                            }
                            else
                            {
                                // A false success also suppresses the defaulted-settings report in
                                // the finally block.
                                success = false;
                                break;
                            }
                        }
                    }
                }

                catch (Exception dvrDataStreamEx)
                {
                    // This runs on the background task, so the dialog is marshalled to the UI
                    // thread; it is skipped when the link has dropped, while the log line below is
                    // written either way.
                    if (_controlData.CurrentProtocol.IsConnected)
                    {
                        Dispatcher.Invoke(new Action(() =>
                        {
                            MessageBox.Show("An exception was encountered while parsing the settings file. " +
                                            "If more then one presets were selected (DVR2500, only), " + 
                                            "data associated with some of the presets might have been set in the device."+ Environment.NewLine +
                                            Environment.NewLine +
                                            "Please refer to the log for additional details.",
                                "File Parsing Error",
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                        }));
                    }
                    Utilities.Utilities.Logger.Error($"There was an error parsing the XML file. Error: {dvrDataStreamEx.Message}");
                    success = false;
                }
                finally
                {
                    // All of the wind-down runs only while connected, and inside Dispatcher.Invoke
                    // because it raises binding notifications and shows dialogs from the
                    // background task.
                    if (_controlData.CurrentProtocol.IsConnected)
                    {
                        Dispatcher.Invoke(new Action(() =>
                        {
                            _controlData.NonPeriodicOpInProgress = false;
                            _controlData.ReadAllData = false;
                            
                            // Raised after the flags are cleared, so any binding that re-reads
                            // these properties sees the finished state.
                            OnPropertyChanged(nameof(StatusWindowZIndex));
                            OnPropertyChanged(nameof(StatusWindowDisplay));


                            // Only a fully successful run with at least one defaulted setting
                            // writes the report; a failed run drops the collected messages.
                            if (success && userMessages.Count > 0)
                            {
                                // Output Defaulted Setting list to a file
                                var defaultedSettingsFileName = 
                                    Path.Combine(Utilities.Utilities.ProgramDataFolderName, 
                                    $"DefaultedSettings - {DateTime.Now:yyyy-MM-dd HH-mm}.txt");
                                // The name carries the time only to the minute, so two loads in
                                // the same minute produce the same name and File.WriteAllLines
                                // overwrites the earlier report.
                                File.WriteAllLines(defaultedSettingsFileName, userMessages);

                                if (MessageBox.Show(_topWindow,
                                                    $"Out of range values have been detected for one or more settings. " +
                                                    $"Defaulted values have been loaded for those settings. " + 
                                                    $"Additional details can be found in file shown below: {Environment.NewLine}" +
                                                    $"{Environment.NewLine}" +
                                                    $"{defaultedSettingsFileName}{Environment.NewLine}" +
                                                    $"{Environment.NewLine}" +
                                                    $"Would you like to see the contents of the file now?",
                                        "Setting(s) Defaulted",
                                        MessageBoxButton.YesNo,
                                        MessageBoxImage.Warning) == MessageBoxResult.Yes)
                                {
                                    // Process.Start is handed the report's path to open it for the
                                    // user.
                                    Process.Start(defaultedSettingsFileName);
                                }
                            }


                            // Only the log line depends on this comparison; the write below runs
                            // every time, putting the original preset back on the device even when
                            // the model already shows it.
                            if (_controlData.CurrentDVR.CFG_PS_ACTIVE != originallyActivePreset)
                            {
                                Utilities.Utilities.Logger.Info($"Setting preset back to {originallyActivePreset}");   
                            }
                            
                            // This synchronous preset write is made on the UI thread from inside
                            // the dispatcher call, with reading left running.
                            WritePreset(originallyActivePreset, false);

                            // some of the values set in the device might be override by values loaded via this tool.
                            // Disable CFG_PS_ACTIVE_DISPLAY.
                            _controlData.CurrentDVR.CFG_PS_EDIT_MODE = PresetEditMode.DISABLED;
                            
                            var arrayCfgPsEditMode = new[,]
                            {
                                {
                                    _controlData.CurrentDVR.Group0x53XX[1, 0],
                                    _controlData.CurrentDVR.Group0x53XX[1, 1]
                                }
                            };

                            // If this write fails, the return leaves the dispatcher lambda and
                            // ActivateMeteringTab is not called.
                            if (!WriteDataSync(0x5301, arrayCfgPsEditMode, 100))
                            {
                                return;
                            }
                            
                            ActivateMeteringTab();
                        }));
                    }


                }
            });
        }

        /// <summary>
        /// Unlike the DVR2500 path, this runs on the calling thread and blocks on SynchSema, so
        /// LoadDataToDevice starts it on a task. It changes neither the active preset nor edit
        /// mode, and its finally block restores neither.
        /// </summary>
        private void SaveDataTo2400Device(Dictionary<ActivePreset, string> presetContainer, LoadConfigurationMetadata loadDataToDeviceMetadata)
        {
            _controlData.NonPeriodicOpInProgress = true;
            var userMessages = new List<string>();
            var success = true;


            try
            {
                // The DVR2500 parser is used here too; only the limits file differs, and it is
                // again resolved against the current directory.
                DVRDataFileParser parser = new DVR2500DataFileParser();
                var loadedFileMinMaxRanges = XDocument.Load("allSettingsLimits2400.xml");
                if (parser.IsFileSupported(loadDataToDeviceMetadata.XmlDocument, loadedFileMinMaxRanges))
                {
                    StatusWindow.StatusMessage = "Loading Data and Writing to DVR..." + Environment.NewLine +
                                                 Environment.NewLine +
                                                 "Please Wait...";
                    OnPropertyChanged(nameof(StatusWindowDisplay));
                    OnPropertyChanged(nameof(StatusWindowZIndex));

                    // note: setting CFG_PS_ACTIVE_DISPLAY isn't necessary for DVR2400. The device aggregates
                    // all the parameters from the .XML file and stores them automatically per the device's
                    // definition of supported presets.
                    foreach (var preset in presetContainer)
                    {
                        // Only the first entry the dictionary enumerates is ever processed,
                        // because both branches below break. Before parsing, the same full-read
                        // handshake as the DVR2500 path loads the device's values into the model.
                        _controlData.ReadAllDataFromDevice = true;
                        _controlData.SynchSema.WaitOne();
                        _controlData.ReadAllDataFromDevice = false;

                        if (parser.Parse(_controlData.CurrentDVR, loadDataToDeviceMetadata.XmlDocument,
                                loadedFileMinMaxRanges, preset.Value, userMessages))
                        {
                            // no intermittent presets handling is required for the DVR2400. All the presets'
                            // settings are available when we first connect to the device and read them all in

                            // Save the writable portion of the DVR structure to the DVR
                            SaveSettingsToDevice();
                            // note: DVR2400 has only a single CFG_PS_ACTIVE
                            break;
                        }
                        else
                        {
                            // Marks the run as failed so the finally block writes no
                            // defaulted-settings report.
                            success = false;
                            break;
                        }
                    }
                }
            }

            catch (Exception dvrDataStreamEx)
            {
                // Same handling as the DVR2500 path: the dialog is shown only while connected, and
                // the log entry is always written.
                if (_controlData.CurrentProtocol.IsConnected)
                {
                    Dispatcher.Invoke(new Action(() =>
                    {
                        MessageBox.Show("An exception was encountered while parsing the settings file. " +
                                        "If more then one presets were selected (DVR2500, only), " + 
                                        "data associated with some of the presets might have been set in the device."+ Environment.NewLine +
                                        Environment.NewLine +
                                        "Please refer to the log for additional details.",
                            "File Parsing Error",
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                    }));
                }
                Utilities.Utilities.Logger.Error($"There was an error parsing the XML file. Error: {dvrDataStreamEx.Message}");
                success = false;
            }
            finally
            {
                // Runs only while connected; there is no preset or edit-mode write to undo, so it
                // goes from clearing the flags and reporting defaults straight to
                // ActivateMeteringTab.
                if (_controlData.CurrentProtocol.IsConnected)
                {
                    Dispatcher.Invoke(new Action(() =>
                    {
                        _controlData.NonPeriodicOpInProgress = false;
                        _controlData.ReadAllData = false;
                        
                        OnPropertyChanged(nameof(StatusWindowZIndex));
                        OnPropertyChanged(nameof(StatusWindowDisplay));

                        // Same report rule and file naming as the DVR2500 path: success is needed,
                        // and there must be at least one defaulted setting.
                        if (success && userMessages.Count > 0)
                        {
                            // Output Defaulted Setting list to a file
                            var defaultedSettingsFileName = 
                                Path.Combine(Utilities.Utilities.ProgramDataFolderName, 
                                $"DefaultedSettings - {DateTime.Now:yyyy-MM-dd HH-mm}.txt");
                            File.WriteAllLines(defaultedSettingsFileName, userMessages);

                            if (MessageBox.Show(_topWindow,
                                                $"Out of range values have been detected for one or more settings. " +
                                                $"Defaulted values have been loaded for those settings. " + 
                                                $"Additional details can be found in file shown below: " + Environment.NewLine +
                                                $"{Environment.NewLine}" +
                                                defaultedSettingsFileName + Environment.NewLine +
                                                $"{Environment.NewLine}" +
                                                $"Would you like to see the contents of the file now?",
                                    "Setting(s) Defaulted",
                                    MessageBoxButton.YesNo,
                                    MessageBoxImage.Warning) == MessageBoxResult.Yes)
                            {
                                Process.Start(defaultedSettingsFileName);
                            }
                        }
                        
                        ActivateMeteringTab();
                    }));
                }
            }
        }
        
    }
}
