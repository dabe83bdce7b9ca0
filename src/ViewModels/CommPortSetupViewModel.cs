using System.Windows.Input;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// View model of the comm port setup dialog: the port, baud rate, data bits and stop bits are chosen from the
    /// lists the comm offers; OK stores them through the CommViewModel (and so in the settings), Cancel drops them.
    /// </summary>
    public class CommPortSetupViewModel : ViewModelBase
    {
        #region Private Members

        private readonly CommViewModel _commViewModel;

        #endregion // Private Members

        #region Constructor

        public CommPortSetupViewModel(CommViewModel commViewModel)
        {
            _commViewModel = commViewModel;
            ShowStoredSettings();
            SetupCommands();
        }

        #endregion // Constructor

        #region Properties

        public string[] PortsAvailable => _commViewModel.PortsAvailable;

        public int[] BaudRatesAvailable => _commViewModel.BaudRatesAvailable;

        public ushort[] DataBitsAvailable => _commViewModel.DataBitsAvailable;

        public string[] StopBitsAvailable => _commViewModel.StopBitsAvailable;

        public string CommPort { get; set; }

        public int BaudRate { get; set; }

        public ushort DataBits { get; set; }

        public string StopBits { get; set; }

        #endregion // Properties

        #region Interface Commands

        /// <summary>
        /// Stores the chosen settings and closes the dialog
        /// </summary>
        public ICommand OKCommand { get; private set; }

        /// <summary>
        /// Closes the dialog without storing the chosen settings
        /// </summary>
        public ICommand CancelCommand { get; private set; }

        #endregion // Interface Commands

        #region Private Methods

        /// <summary>
        /// Create the original set of commands for this view model to process
        /// </summary>
        protected override void SetupCommands()
        {
            OKCommand = new Relay(param => StoreSettings());
            CancelCommand = new Relay(param => { ShowStoredSettings(); OnRequestClose(); });

            base.SetupCommands();
        }

        private void ShowStoredSettings()
        {
            CommPort = _commViewModel.CommPort;
            BaudRate = _commViewModel.BaudRate;
            DataBits = _commViewModel.DataBits;
            StopBits = _commViewModel.StopBits;
            OnPropertyChanged(string.Empty);
        }

        private void StoreSettings()
        {
            _commViewModel.CommPort = CommPort;
            _commViewModel.BaudRate = BaudRate;
            _commViewModel.DataBits = DataBits;
            _commViewModel.StopBits = StopBits;
            OnRequestClose();
        }

        #endregion // Private Methods
    }
}
