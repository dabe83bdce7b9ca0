using System;
using System.Windows.Input;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// Identification tab: the DVR's identification strings (group 0x51XX) and the customer and plant strings
    /// the user may change and apply.
    /// </summary>
    public class IdentificationViewModel : ViewModelBase
    {
        public ICommand IdentificationApplyCommand { get; private set; }

        public event EventHandler IdentificationApply;

        public IdentificationViewModel(DVR currentDVR)
        {
            Name = "Identification";
            _dvr = currentDVR;
            SetupCommands();
        }

        protected override void SetupCommands()
        {
            IdentificationApplyCommand = new Relay(param => { IdentificationApplyClicked(); });
            base.SetupCommands();
        }

        // Read only
        public string ID_DVR_ID_SN { get { return _dvr.ID_DVR_ID_SN; } }
        public string ID_DVR_FIRMWARE { get { return _dvr.ID_DVR_FIRMWARE; } }
        public string ID_DVR_SETTINGS { get { return _dvr.ID_DVR_SETTINGS; } }
        public string ID_DVR_BORN_DATE { get { return _dvr.ID_DVR_BORN_DATE; } }
        public string ID_DVR_PROG_DATE { get { return _dvr.ID_DVR_PROG_DATE; } }

        // Property setters (16 characters each)
        public string ID_PLANT { get { return _dvr.ID_PLANT; } set { _dvr.ID_PLANT = value; } }
        public string ID_ORDER { get { return _dvr.ID_ORDER; } set { _dvr.ID_ORDER = value; } }
        public string ID_GEN_SN { get { return _dvr.ID_GEN_SN; } set { _dvr.ID_GEN_SN = value; } }
        public string ID_CUSTOMER_TAG1 { get { return _dvr.ID_CUSTOMER_TAG1; } set { _dvr.ID_CUSTOMER_TAG1 = value; } }
        public string ID_CUSTOMER_TAG2 { get { return _dvr.ID_CUSTOMER_TAG2; } set { _dvr.ID_CUSTOMER_TAG2 = value; } }

        public void Group0x51XXChanged() => OnPropertyChanged(string.Empty);

        public void UpdateUI() => Group0x51XXChanged();

        private void IdentificationApplyClicked()
        {
            if (IdentificationApply != null)
                IdentificationApply(this, EventArgs.Empty);
        }
    }
}
