/*
 * Handles confirmation of the load-configuration dialog. It checks that the unit's state allows a
 * load, closes the dialog and asks for a file. It then parses the file as XML and sends it, with
 * the selected device type, in a "LoadDataToDevice" messenger message. The four bool flags are
 * bound selections; when several are true, the first in a fixed order wins.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Xml;
using System.Xml.Linq;
using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using GalaSoft.MvvmLight.Messaging;

namespace DVR_Portal_2_0.ViewModels
{
    using Utilities = DVR_Portal_2_0.Utilities.Utilities;
    public class LoadConfigurationViewModel : ViewModelBase
    {
        // Destination...
        public ICommand ConfirmCommand { get; private set; }

        /// <summary>
        /// Defaults to the 2400/2500 choice so a type is selected before the user picks one.
        /// </summary>
        public bool IsDVR24002500 { get; set; } = true;
        public bool IsDVR2000ECPlus { get; set; }
        public bool IsDVR2000EPlus { get; set; }
        public bool IsDVR2000EPlusRev { get; set; }

        private int _presetValue = 1;

        public LoadConfigurationViewModel(DVR dvr)
        {
            _dvr = dvr;
            SetupCommands();
        }

        protected override void SetupCommands()
        {
            ConfirmCommand = new Relay(param => { LoadConfiguration(); });
            base.SetupCommands();
        }

        /// <summary>
        /// A load is accepted in STBY, IDLE or RUN_I, or in any state while the model reports
        /// offline; otherwise a warning is shown and the dialog closes.
        /// </summary>
        private void LoadConfiguration()
        {            
            // don't allow manual change to the DVR unless it is connected or offline is enabled
            if (_dvr.UNIT_STATE != DVR.DVRState.STBY && _dvr.UNIT_STATE != DVR.DVRState.IDLE && _dvr.UNIT_STATE != DVR.DVRState.RUN_I && !_dvr.IsOffline)
            {
                MessageBox.Show("The loading of the DVR settings is only allowed while the DVR is in STANDBY/IDLE/RUN.I states.", "Invalid DVR State for Attempted Operation", MessageBoxButton.OK, MessageBoxImage.Warning);
                OnRequestClose();
                return;
            }

            // The dialog closes before the file dialog opens, so cancelling the file choice
            // returns without reopening it or showing anything.
            OnRequestClose();
            string strPath;
            if (!Utilities.ShowFileOpenDialog(out strPath))
                return;

            try
            {
                DeviceType dt;
                // The first true flag in this order decides the type; if none is true, the
                // 2400/2500 type is used.
                if (IsDVR2000ECPlus)
                    dt = DeviceType.DVR2000ECPlus;
                else if (IsDVR2000EPlus)
                    dt = DeviceType.DVR2000EPlus;
                else if (IsDVR2000EPlusRev)
                    dt = DeviceType.DVR2000EPlusRev;
                else
                    dt = DeviceType.DVR2400_2500;

                XDocument doc;
                // DTDs are ignored and no resolver is set, so the reader fetches no external
                // entities or schemas while parsing.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                using (var reader = XmlReader.Create(strPath, settings))
                    doc = XDocument.Load(reader);
                // The whole document is always sent with PresetType.ALL; no preset selection is
                // applied here.
                var lcm = new LoadConfigurationMetadata {SelectedPreset = PresetType.ALL, XmlDocument = doc, SourceDataType = dt};

                // send the data back to the DVRWindow                    
                Messenger.Default.Send(new PropertyChangedMessage { Name = "LoadDataToDevice", Value = lcm });
            }
            catch (Exception ex)
            {
                // Any failure in opening, parsing or sending is reported with a generic box, and
                // only the exception message is logged.
                MessageBox.Show("There was a problem opening the file. Check the log for additional details.", "Error Opening File", MessageBoxButton.OK, MessageBoxImage.Error);
                Utilities.Logger.Error("LoadConfiguration. Error: " + ex.Message);
            }
        }
    }
}
