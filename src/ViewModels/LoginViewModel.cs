using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// View model of the login dialog. The password is not checked here: it goes into the DVR model's
    /// USER_PASSWORD and the "Login" message asks for it to be written to the DVR, which checks it and
    /// reports the access level it grants on the next read.
    /// </summary>
    public class LoginViewModel : ViewModelBase
    {
        #region Constructor

        public LoginViewModel(DVR dvr)
        {
            _dvr = dvr;
            SetupCommands();
        }

        #endregion // Constructor

        #region Properties

        public string Password { get; set; } = string.Empty;

        #endregion // Properties

        #region Interface Commands

        /// <summary>
        /// Logs in with the password entered
        /// </summary>
        public ICommand OKCommand { get; private set; }

        #endregion // Interface Commands

        #region Private Methods

        /// <summary>
        /// Create the original set of commands for this view model to process
        /// </summary>
        protected override void SetupCommands()
        {
            OKCommand = new Relay(param => Login());

            base.SetupCommands();
        }

        private void Login()
        {
            // The password registers (4, 8 characters) are overwritten whole
            _dvr.USER_PASSWORD = Password.PadRight(8, '\0');
            Messenger.Default.Send(new PropertyChangedMessage { Name = "Login" });
            OnRequestClose();
        }

        #endregion // Private Methods
    }
}
