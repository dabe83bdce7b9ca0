using System;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using DVR_Portal_2_0.Factories;
using DVR_Portal_2_0.Interfaces;
using DVR_Portal_2_0.Messages;

namespace DVR_Portal_2_0.ViewModels
{
    public class PortalAdminViewModel : ViewModelBase
    {
        #region Private Members

        private CommPortSetupViewModel _commPortSetupViewModel;
        private UsersManagerViewModel _usersManagerViewModel;
        private Window _parentWindow;
        private LoginViewModel _loginViewModel;
        private CommViewModel _commViewModel;
        private IWindowFactory _commPortSetupWindowFactory;
        private IWindowFactory _usersManagerWindowFactory;
        private IWindowFactory _loginFactory;

        #endregion // Private Members

        #region Constructor

        public PortalAdminViewModel()
        {
            WorkOffline = false;
        }

        #endregion  // Constructor

        #region Properties

        public bool WorkOffline
        {
            get{ return Storage.SettingWorkOffline; }
            set{ Storage.SettingWorkOffline = value; }
        }

        public bool WorkOfflineDVR2400
        {
            get
            {
                if (Storage.SettingOfflineDeviceType != null && Storage.SettingOfflineDeviceType.Equals("2400"))
                    return true;
                return false;        
            }
            set{ Storage.SettingOfflineDeviceType = value ? "2400" : "2500"; }
        }

        public bool WorkOfflineDVR2500
        {
            get
            {
                if (Storage.SettingOfflineDeviceType != null && Storage.SettingOfflineDeviceType.Equals("2500") || 
                    !WorkOfflineDVR2400)
                    return true;
                return false;                
            }
            set{ Storage.SettingOfflineDeviceType = value ? "2500" : "2400";}
        }

        public bool OverrideDVRType
        {
            get
            {
                return Storage.SettingOverrideDVRType;
            }
            set
            {
                Storage.SettingOverrideDVRType = value;
            }
        }

        public bool OverrideTypeDVR2400
        {
            get
            {
                if (Storage.SettingOverrideDeviceType != null && Storage.SettingOverrideDeviceType.Equals("2400"))
                    return true;
                return false;  
            }
            set
            {
                Storage.SettingOverrideDeviceType = value ? "2400" : "2500";
            }
        }

        public bool OverrideTypeDVR2500
        {
            get
            {
                if (Storage.SettingOverrideDeviceType != null && Storage.SettingOverrideDeviceType.Equals("2500"))
                    return true;
                return false;
            }
            set
            {
                Storage.SettingOverrideDeviceType = value ? "2500" : "2400";
            }
        }

        public string LogButtonCaption
        {
            get
            {
                if (_dvr.USER_ACCESS_LEVEL == Models.DVR.AccessLevel.CUSTOMER)
                    return "Login";
                else
                    return "Logout";
            }
            set
            {
                OnPropertyChanged("LogButtonCaption");
            }
        }

        #endregion // Properties

        #region Public Members

        /// <summary>
        /// Constructor to create a ViewModel that uses the provided Parent Window and a CommViewModel
        /// </summary>
        public PortalAdminViewModel(Window parentWindow, CommViewModel commViewModel, Models.DVR dvr) : this()
        {
            _parentWindow = parentWindow;
            _commViewModel = commViewModel;
            _commPortSetupWindowFactory = new CommPortSetupWindowFactory();
            _usersManagerWindowFactory = new UsersManagerWindowFactory();
            _loginFactory = new LoginWindowFactory();
            _dvr = dvr;
            SetupCommands();
            SetupSubscriptions();
        }


        /// <summary>
        /// Behind the panel of the administrator there are several options that
        /// are available to the technical staff. This element is used to display
        /// or hide these options in the management interface.
        /// </summary>
        public bool IsAdminMode
        {
            get { return Storage.AdminCode == "ADMIN_CODE_PLACEHOLDER"; }
        }

        #endregion // PublicMembers

        #region Setups

        private void SetupSubscriptions()
        {
            Messenger.Default.Register<PropertyChangedMessage>(this, message =>
            {
                if (message.Name == "LoginState")
                {
                    OnPropertyChanged("LogButtonCaption");
                }
            });

        }

        #endregion // SetupSubscriptions()

        #region Interface Commands

        /// <summary>
        /// This method causes the Communications setup dialog to be displayed
        /// </summary>
        public ICommand CommPortSetupCommand { get; private set; }

        /// <summary>
        /// This method causes the Users setup dialog to be displayed
        /// </summary>
        public ICommand UsersManagerCommand { get; private set; }

        /// <summary>
        /// Login or logout the user
        /// </summary>
        public ICommand LoginCommand { get; private set; }

        /// <summary>
        /// Toggle offline mode
        /// </summary>
        public ICommand WorkOfflineCommand { get; private set; }

        #endregion // Interface Commands

        #region Private Methods

        /// <summary>
        /// Create the original set of commands for this view model to process
        /// </summary>
        protected override void SetupCommands()
        {
            base.SetupCommands();

            //  Setup the commands

            CommPortSetupCommand = new Relay(param => ButtonCommPortSetupClicked());

            UsersManagerCommand = new Relay(param => ButtonUsersManagerClicked());

            LoginCommand = new Relay(param => ButtonLoginClicked());

            WorkOfflineCommand = new GalaSoft.MvvmLight.Command.RelayCommand<bool>(WorkOfflineClicked);

        }

        /// <summary>
        /// Open the Ports setup window
        /// </summary>
        private void ButtonCommPortSetupClicked()
        {
            if (_commPortSetupWindowFactory != null)
                _commPortSetupWindowFactory.ShowWindow(_parentWindow, CommPortSetupViewModel);
        }

        /// <summary>
        /// Open the Users setup window
        /// </summary>
        private void ButtonUsersManagerClicked()
        {
            if (_usersManagerWindowFactory != null)
                _usersManagerWindowFactory.ShowWindow(_parentWindow, UsersManagerViewModel);
        }

        /// <summary>
        /// Open the Login window, or log out when a user is logged in
        /// </summary>
        private void ButtonLoginClicked()
        {
            if (_dvr.USER_ACCESS_LEVEL == Models.DVR.AccessLevel.CUSTOMER)
            {
                if (_loginFactory != null)
                    _loginFactory.ShowWindow(_parentWindow, LoginViewModel);
            }
            else
            {
                Messenger.Default.Send(new PropertyChangedMessage { Name = "Logout" });
            }

            OnPropertyChanged("LogButtonCaption");
        }

        /// <summary>
        /// Set the offline state and notify subscribers
        /// </summary>
        /// <param name="workOffline">True means turned on, false off</param>
        private void WorkOfflineClicked(bool workOffline)
        {
            _dvr.IsOffline = workOffline;
            Messenger.Default.Send(new PropertyChangedMessage { Name = "WorkOffline", Value = workOffline });
        }

        #endregion // Private Methods

        #region Object Models

        private CommPortSetupViewModel CommPortSetupViewModel
        {
            get
            {
                if (_commPortSetupViewModel == null)
                    _commPortSetupViewModel = new CommPortSetupViewModel(_commViewModel);
                return _commPortSetupViewModel;
            }
        }

        private UsersManagerViewModel UsersManagerViewModel
        {
            get
            {
                if (_usersManagerViewModel == null)
                    _usersManagerViewModel = new UsersManagerViewModel();
                return _usersManagerViewModel;
            }
        }

        private LoginViewModel LoginViewModel
        {
            get
            {
                if (_loginViewModel == null)
                    _loginViewModel = new LoginViewModel(_dvr);
                return _loginViewModel;
            }
        }

        #endregion // Object Models

        #region Events

        /// <summary>
        /// Event that fires when the communication port setup dialog is requested
        /// </summary>
        public EventHandler CommPortSetup;

        /// <summary>
        /// Event that fires when the users setup dialog is requested
        /// </summary>
        public EventHandler UsersManager;

        #endregion // Events
    }
}
