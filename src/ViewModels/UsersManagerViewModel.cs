using System.Windows;
using System.Windows.Input;

namespace DVR_Portal_2_0.ViewModels
{
    using Utilities = DVR_Portal_2_0.Utilities.Utilities;
    public class UsersManagerViewModel : ViewModelBase
    {
        #region Private Members

        private string _oldPassword = string.Empty;
        private string _newPasswordInitial = string.Empty;
        private string _newPasswordConfirm = string.Empty;

        #endregion // Private Members

        #region Constructor

        public UsersManagerViewModel()
        {
            SetupCommands();
        }

        #endregion // Constructor

        #region Properties

        public string OldPassword
        {
            get { return _oldPassword; }
            set { _oldPassword = value; }
        }

        public string NewPasswordInitial
        {
            get { return _newPasswordInitial; }
            set { _newPasswordInitial = value; }
        }

        public string NewPasswordConfirm
        {
            get { return _newPasswordConfirm; }
            set { _newPasswordConfirm = value; }
        }

        #endregion // Properties

        #region Interface Commands

        /// <summary>
        /// Changes the super user password
        /// </summary>
        public ICommand ConfirmCommand { get; private set; }

        #endregion // Interface Commands

        #region Setups

        /// <summary>
        /// Create the original set of commands for this view model to process
        /// </summary>
        protected override void SetupCommands()
        {
            // Setup the commands
            ConfirmCommand = new Relay(param => ChangePassword());

            base.SetupCommands();
        }

        #endregion // Setups

        #region Private Methods
        private void ChangePassword()
        {
            if (OldPassword.Length == 0 || NewPasswordInitial.Length == 0)
            {
                MessageBox.Show("Please complete the information as requested " +
                                "by the form.",
                                "Incomplete Information",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            if (OldPassword != Storage.MasterPassword && OldPassword != Utilities.Decrypt(Storage.SettingSuperUserPassword))
            {
                MessageBox.Show("The password cannot be changed because the old " +
                                "entered password is incorrect.",
                                "Old Password Incorrect",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            if (NewPasswordInitial.Length < 6)
            {
                MessageBox.Show("The password must be at least 6 characters long.",
                                "Passwords do not Match",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            if (NewPasswordInitial != NewPasswordConfirm)
            {
                MessageBox.Show("The password cannot be changed because the " +
                                "two entered passwords do not match.",
                                "Passwords do not Match",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            Storage.SettingSuperUserPassword = Utilities.Encrypt(NewPasswordInitial);

            OnRequestClose();
        }
        #endregion //Private Methods
    }
}
