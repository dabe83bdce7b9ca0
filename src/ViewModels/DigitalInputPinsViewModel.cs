using System.Windows;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// The state of the DVR's digital inputs, for the pins display of the main window.
    /// </summary>
    public class DigitalInputPinsViewModel : ViewModelBase
    {
        public DigitalInputPinsViewModel(DVR dvr)
        {
            _dvr = dvr;
        }

        // Inputs 7 to 10 exist on the DVR2500 only.
        public Visibility DVR2500InputsVisible => DVRType == RegulatorType.DVR2500 ? Visibility.Visible : Visibility.Collapsed;

        public DVR.DigitalInputStatus IND_DIGITAL_IN_06 => _dvr.IND_DIGITAL_IN_06;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_07 => _dvr.IND_DIGITAL_IN_07;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_08 => _dvr.IND_DIGITAL_IN_08;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_09 => _dvr.IND_DIGITAL_IN_09;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_10 => _dvr.IND_DIGITAL_IN_10;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_11 => _dvr.IND_DIGITAL_IN_11;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_12 => _dvr.IND_DIGITAL_IN_12;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_13 => _dvr.IND_DIGITAL_IN_13;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_14 => _dvr.IND_DIGITAL_IN_14;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_15 => _dvr.IND_DIGITAL_IN_15;

        public void UnitStateChanged()
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
