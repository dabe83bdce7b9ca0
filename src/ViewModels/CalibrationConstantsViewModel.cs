/*
 * Exposes a device's calibration slopes and offsets for binding, and turns three button commands
 * into events. Each property reads and writes straight through to the DVR model given at
 * construction, so the view and the model never hold separate copies. Setters raise no change
 * notification. When the model's values change by other means, Group0x72XXChanged must be called
 * so bindings re-read them. Loading, saving and writing are not done here; they happen only in
 * whatever handlers subscribe to the three events.
 */
using System;
using System.Windows.Input;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.ViewModels
{
    public class CalibrationConstantsViewModel : ViewModelBase
    {
        public ICommand LoadCalibrationConstantsCommand { get; private set; }
        public ICommand SaveCalibrationConstantsCommand { get; private set; }
        public ICommand WriteToEEPROMCalibrationConstantsCommand { get; private set; }

        public event EventHandler LoadCalibrationConstants;
        public event EventHandler SaveCalibrationConstants;
        public event EventHandler WriteToEEPROMCalibrationConstants;

        /// <summary>
        /// The model is stored before SetupCommands runs; no command or property touches it until
        /// then, and every property accessor would throw if currentDVR were null.
        /// </summary>
        public CalibrationConstantsViewModel(DVR currentDVR)
        {
            Name = "Calibration Constants";
            _dvr = currentDVR;
            SetupCommands();
        }

        /// <summary>
        /// Each command ignores its parameter and raises its matching event. base.SetupCommands is
        /// called after the three commands are assigned.
        /// </summary>
        protected override void SetupCommands()
        {
            LoadCalibrationConstantsCommand = new Relay(param => { LoadCalibrationConstantsClicked(); });
            SaveCalibrationConstantsCommand = new Relay(param => { SaveCalibrationConstantsClicked(); });
            WriteToEEPROMCalibrationConstantsCommand = new Relay(param => { WriteToEEPROMCalibrationConstantsClicked(); });
            base.SetupCommands();
        }

        // Property setters 
        public double CAL_VBA_SLOPE { get { return _dvr.CAL_VBA_SLOPE; } set { _dvr.CAL_VBA_SLOPE = value; } }
        public double CAL_VBC_SLOPE { get { return _dvr.CAL_VBC_SLOPE; } set { _dvr.CAL_VBC_SLOPE = value; } }
        public double CAL_VCA_SLOPE { get { return _dvr.CAL_VCA_SLOPE; } set { _dvr.CAL_VCA_SLOPE = value; } }
        public double CAL_IA_SLOPE { get { return _dvr.CAL_IA_SLOPE; } set { _dvr.CAL_IA_SLOPE = value; } }
        public double CAL_IB_SLOPE { get { return _dvr.CAL_IB_SLOPE; } set { _dvr.CAL_IB_SLOPE = value; } }
        public double CAL_IC_SLOPE { get { return _dvr.CAL_IC_SLOPE; } set { _dvr.CAL_IC_SLOPE = value; } }
        public double CAL_AUX_SLOPE { get { return _dvr.CAL_AUX_SLOPE; } set { _dvr.CAL_AUX_SLOPE = value; } }
        public double CAL_IFIELD_SLOPE { get { return _dvr.CAL_IFIELD_SLOPE; } set { _dvr.CAL_IFIELD_SLOPE = value; } }
        public double CAL_PMG_SLOPE { get { return _dvr.CAL_PMG_SLOPE; } set { _dvr.CAL_PMG_SLOPE = value; } }
        public double CAL_VUTIL_SLOPE { get { return _dvr.CAL_VUTIL_SLOPE; } set { _dvr.CAL_VUTIL_SLOPE = value; } }
        public double CAL_RTD1_SLOPE { get { return _dvr.CAL_RTD1_SLOPE; } set { _dvr.CAL_RTD1_SLOPE = value; } }
        public double CAL_RTD2_SLOPE { get { return _dvr.CAL_RTD2_SLOPE; } set { _dvr.CAL_RTD2_SLOPE = value; } }
        public double CAL_P_SLOPE { get { return _dvr.CAL_P_SLOPE; } set { _dvr.CAL_P_SLOPE = value; } }
        public short CAL_RTD1_OFFSET { get { return _dvr.CAL_RTD1_OFFSET; } set { _dvr.CAL_RTD1_OFFSET = value; } }
        public short CAL_RTD2_OFFSET { get { return _dvr.CAL_RTD2_OFFSET; } set { _dvr.CAL_RTD2_OFFSET = value; } }
        public short CAL_IFIELD_OFFSET { get { return _dvr.CAL_IFIELD_OFFSET; } set { _dvr.CAL_IFIELD_OFFSET = value; } }
        public short CAL_AUX_OFFSET { get { return _dvr.CAL_AUX_OFFSET; } set { _dvr.CAL_AUX_OFFSET = value; } }
        public double CAL_BAT_SLOPE { get { return _dvr.CAL_BAT_SLOPE; } set { _dvr.CAL_BAT_SLOPE = value; } }
        public short CAL_BAT_OFFSET { get { return _dvr.CAL_BAT_OFFSET; } set { _dvr.CAL_BAT_OFFSET = value; } }


        /// <summary>
        /// Raises PropertyChanged for each of the 19 pass-through properties, so every bound
        /// control re-reads the model. The property setters notify nothing, so without this call a
        /// value replaced inside the model stays stale on screen.
        /// </summary>
        public void Group0x72XXChanged()
        {
            // update the observers
            OnPropertyChanged("CAL_VBA_SLOPE");
            // These strings must match the property names exactly; a misspelled name compiles but
            // leaves that one binding stale.
            OnPropertyChanged("CAL_VBC_SLOPE");
            OnPropertyChanged("CAL_VCA_SLOPE");
            OnPropertyChanged("CAL_IA_SLOPE");
            OnPropertyChanged("CAL_IB_SLOPE");
            OnPropertyChanged("CAL_IC_SLOPE");
            OnPropertyChanged("CAL_AUX_SLOPE");
            OnPropertyChanged("CAL_IFIELD_SLOPE");
            OnPropertyChanged("CAL_PMG_SLOPE");
            OnPropertyChanged("CAL_VUTIL_SLOPE");
            OnPropertyChanged("CAL_RTD1_SLOPE");
            OnPropertyChanged("CAL_RTD2_SLOPE");
            OnPropertyChanged("CAL_P_SLOPE");
            OnPropertyChanged("CAL_RTD1_OFFSET");
            OnPropertyChanged("CAL_RTD2_OFFSET");
            OnPropertyChanged("CAL_IFIELD_OFFSET");
            OnPropertyChanged("CAL_AUX_OFFSET");
            OnPropertyChanged("CAL_BAT_SLOPE");
            OnPropertyChanged("CAL_BAT_OFFSET");
        }

        /// <summary>
        /// If no handler is subscribed, the click does nothing. Handlers run synchronously on the
        /// thread that executed the command.
        /// </summary>
        private void LoadCalibrationConstantsClicked()
        {
            if (LoadCalibrationConstants != null)
                LoadCalibrationConstants(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same pattern as the load click: nothing happens when no handler is attached.
        /// </summary>
        private void SaveCalibrationConstantsClicked()
        {
            if (SaveCalibrationConstants != null)
                SaveCalibrationConstants(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same pattern again; the write itself happens only in a subscriber.
        /// </summary>
        private void WriteToEEPROMCalibrationConstantsClicked()
        {
            if (WriteToEEPROMCalibrationConstants != null)
                WriteToEEPROMCalibrationConstants(this, EventArgs.Empty);
        }
    }
}
