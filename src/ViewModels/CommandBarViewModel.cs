/*
 * Drives the command bar: its button texts and commands, a row of status indicators, and a
 * blinking offline-mode label. Every indicator is computed on each read from the DVR model's unit
 * state, access level and alarm flag, and from the protocol's connection state. Because of that,
 * UnitStateChanged and LoginTypeChanged must be called to make bindings re-read them. Button
 * commands only raise events for other code to act on. A "WorkOffline" messenger message switches
 * connection permission and starts or stops a Windows Forms timer. That timer toggles the offline
 * label between a 3 s visible phase and a 1 s hidden phase.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;
using GalaSoft.MvvmLight.Messaging;

namespace DVR_Portal_2_0.ViewModels
{
    public class CommandBarViewModel : ViewModelBase
    {
        /// <summary>
        /// Supplies IsConnected to the alarm and connection indicators and to the connect button
        /// logic; a null value would make those getters throw.
        /// </summary>
        private ProtocolViewModel _protocol;
        /// <summary>
        /// The current blink phase of the offline label, flipped by each timer tick and read by
        /// indicatorOfflineModeVisible.
        /// </summary>
        private bool _offlineModeVisible;

        /// <summary>
        /// A Windows Forms timer raises Tick through the message loop of the thread that created
        /// it, so the handler can touch view-model state without marshalling.
        /// </summary>
        private readonly System.Windows.Forms.Timer _offlineTextTimer;
        /// <summary>
        /// Blink durations in milliseconds: the label is shown for 3000 ms, then hidden for 1000
        /// ms.
        /// </summary>
        private const int OFFLINE_DISPLAY_ON = 3000;
        private const int OFFLINE_DISPLAY_OFF = 1000;
        /// <summary>
        /// False while offline mode is on. ButtonConnectClicked then refuses to raise Connect and
        /// shows a message box instead.
        /// </summary>
        private bool ConnectedAllowed { get; set; }

        /// <summary>
        /// These hold the last shown text. If the state matches no case below, the previous text is
        /// kept rather than reset.
        /// </summary>
        private string _bootStatusText = "BOOT";
        private string _runStatusText = "RUN";

        public ProtocolViewModel Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }

        public string Logo { get; private set; }
        public string buttonAdministrationText { get; private set; }
        public string buttonAboutText { get; private set; }
        public string buttonLoadFactorySettingsText { get; private set; }
        public string buttonSaveToEEPROMText { get; private set; }
        public string buttonLoadText { get; private set; }
        public string buttonSaveText { get; private set; }
        public string buttonConnectImage { get; private set; }
        public string buttonConnectText { get; private set; }
        public string indicatorBootStatusText
        {
            get
            {
                // For example, moving from STBY to RUN_V leaves the text at "STBY", while the
                // colour getters switch to the dimmed light gray and slate.
                switch ((ushort)_dvr.UNIT_STATE)
                {
                    case (ushort)DVR.DVRState.BOOT: _bootStatusText = "BOOT"; break;
                    case (ushort)DVR.DVRState.STBY: _bootStatusText = "STBY"; break;
                }

                return _bootStatusText;
            }
        }
        public Brush indicatorBootStatusBackgroundColor
        {
            get
            {
                // This compares the raw numeric values, so the highlighted states are every
                // DVRState whose value is at or below STBY's. Reordering that enum changes which
                // states count.
                if ((ushort)_dvr.UNIT_STATE <= (ushort)DVR.DVRState.STBY)
                    return new SolidColorBrush(Colors.Gray);

                return new SolidColorBrush(Colors.LightGray);
            }
        }
        public Brush indicatorBootStatusForegroundColor
        {
            get
            {
                if ((ushort)_dvr.UNIT_STATE <= (ushort)DVR.DVRState.STBY)
                    return new SolidColorBrush(Colors.Black);

                return new SolidColorBrush(Colors.LightSlateGray);
            }
        }
        public string indicatorRunStatusText
        {
            get
            {
                // Until one of these six states has been seen, the text stays at its initial
                // "RUN". After a later FAULT it keeps showing the last run text.
                switch ((ushort)_dvr.UNIT_STATE)
                {
                    case (ushort)DVR.DVRState.IDLE: _runStatusText = "IDLE"; break;
                    case (ushort)DVR.DVRState.FLSH: _runStatusText = "FLSH"; break;
                    case (ushort)DVR.DVRState.STRT: _runStatusText = "STRT"; break;
                    case (ushort)DVR.DVRState.RUN_V: _runStatusText = "RUN.V"; break;
                    case (ushort)DVR.DVRState.RUN_I: _runStatusText = "RUN.I"; break;
                    case (ushort)DVR.DVRState.RUN_P: _runStatusText = "RUN.P"; break;
                }
                return _runStatusText;
            }
        }
        public Brush indicatorRunStatusBackgroundColor
        {
            get
            {
                switch ((ushort)_dvr.UNIT_STATE)
                {
                    // These six states fall through to green; every other state, including FAULT,
                    // gets light gray.
                    case (ushort)DVR.DVRState.IDLE:
                    case (ushort)DVR.DVRState.FLSH:
                    case (ushort)DVR.DVRState.STRT:
                    case (ushort)DVR.DVRState.RUN_V:
                    case (ushort)DVR.DVRState.RUN_I:
                    case (ushort)DVR.DVRState.RUN_P:
                        return new SolidColorBrush(Colors.Green);
                    default: return new SolidColorBrush(Colors.LightGray);
                }
            }
        }
        public Brush indicatorRunStatusForegroundColor
        {
            get
            {
                switch ((ushort)_dvr.UNIT_STATE)
                {
                    case (ushort)DVR.DVRState.IDLE:
                    case (ushort)DVR.DVRState.FLSH:
                    case (ushort)DVR.DVRState.STRT:
                    case (ushort)DVR.DVRState.RUN_V:
                    case (ushort)DVR.DVRState.RUN_I:
                    case (ushort)DVR.DVRState.RUN_P:
                        return new SolidColorBrush(Colors.Black);
                    default: return new SolidColorBrush(Colors.LightSlateGray);
                }
            }
        }
        public string indicatorAlarmStatusText { get; private set; }
        public Brush indicatorAlarmStatusBackgroundColor
        {
            get
            {
                // Both conditions are needed, so a disconnected unit shows the dimmed alarm even
                // if the model still flags an alarm.
                if (_protocol.IsConnected && _dvr.AnyAlarmActive)
                    return new SolidColorBrush(Colors.Yellow);

                return new SolidColorBrush(Colors.LightGray);
            }
        }
        public Brush indicatorAlarmStatusForegroundColor
        {
            get
            {
                if (_protocol.IsConnected && _dvr.AnyAlarmActive)
                    return new SolidColorBrush(Colors.Black);

                return new SolidColorBrush(Colors.LightSlateGray);
            }
        }
        public string indicatorFaultStatusText { get; private set; }
        public Brush indicatorFaultStatusBackgroundColor
        {
            get
            {
                // Only the exact FAULT state lights the indicator red.
                switch ((ushort)_dvr.UNIT_STATE)
                {
                    case (ushort)DVR.DVRState.FAULT: return new SolidColorBrush(Colors.Red);
                    default: return new SolidColorBrush(Colors.LightGray);
                }
            }
        }
        public Brush indicatorFaultStatusForegroundColor
        {
            get
            {
                switch ((ushort)_dvr.UNIT_STATE)
                {
                    case (ushort)DVR.DVRState.FAULT: return new SolidColorBrush(Colors.Black);
                    default: return new SolidColorBrush(Colors.LightSlateGray);
                }
            }
        }
        public string indicatorUserText
        {
            get
            {
                // Any access level other than SUPERUSER, including unknown values, shows the
                // customer label.
                switch ((ushort)_dvr.USER_ACCESS_LEVEL)
                {
                    case (ushort)DVR.AccessLevel.CUSTOMER:
                        return LoginType.Customer;
                    case (ushort)DVR.AccessLevel.SUPERUSER:
                        return LoginType.SuperUser;
                    default:
                        return LoginType.Customer;
                }
            }
        }
        public string indicatorConnectionStatusText
        {
            get
            {
                if (_protocol.IsConnected)
                {
                    return "Connected";
                }
                else
                {
                    return "Disconnected";
                }
            }
        }

        /// <summary>
        /// Visible only while the model reports offline and the blink phase is on. The getter also
        /// clears the phase when the model is not offline, so a read has a side effect.
        /// </summary>
        public Visibility indicatorOfflineModeVisible
        {
            get
            {
                if (_dvr.IsOffline)
                {
                    if (_offlineModeVisible)
                        return Visibility.Visible;

                    return Visibility.Hidden;
                }

                _offlineModeVisible = false;
                return Visibility.Hidden;
            }
        }

        public string indicatorOfflineModeText { get; private set; }

        /// <summary>
        /// The timer must exist before SetupSubscriptions registers its handler, because that
        /// handler starts and stops the timer.
        /// </summary>
        public CommandBarViewModel(ProtocolViewModel protocol, DVR currentDVR)
        {
            _protocol = protocol;
            _dvr = currentDVR;
            _offlineTextTimer = new System.Windows.Forms.Timer();
            _offlineTextTimer.Tick += _offlineTextTimer_Tick;

            SetupUI();
            SetupCommands();
            SetupSubscriptions();

            // without this you can't connect when the app starts
            ConnectedAllowed = true;
        }

        /// <summary>
        /// The next interval is picked from the phase before it is flipped. From visible, the next
        /// wait is 1000 ms with the label hidden; from hidden, the next wait is 3000 ms with it
        /// shown.
        /// </summary>
        private void _offlineTextTimer_Tick(object sender, EventArgs e)
        {
            if (_offlineModeVisible)
                _offlineTextTimer.Interval = OFFLINE_DISPLAY_OFF;
            else
                _offlineTextTimer.Interval = OFFLINE_DISPLAY_ON;

            _offlineTextTimer.Start();
            _offlineModeVisible = !_offlineModeVisible;

            OnPropertyChanged("indicatorOfflineModeVisible");
        }

        /// <summary>
        /// The pack URIs must name resources compiled into the application, or the images fail to
        /// load at bind time.
        /// </summary>
        private void SetupUI()
        {
            Logo = @"pack://application:,,,/Resources/EvriTraLogo.jpg";
            buttonAdministrationText = "Setup";
            buttonAboutText = "About";
            buttonLoadFactorySettingsText = "Load Factory Settings";
            buttonSaveToEEPROMText = "Save to EEPROM";
            buttonLoadText = "Load";
            buttonSaveText = "Save";
            buttonConnectImage = @"pack://application:,,,/Resources/DisconnectedIcon.gif";
            buttonConnectText = "Connect";
            indicatorAlarmStatusText = "ALARM";
            indicatorFaultStatusText = "FAULT";
            indicatorOfflineModeText = "Offline Mode";
        }

        /// <summary>
        /// Each command ignores its parameter and only raises the matching event through its click
        /// method.
        /// </summary>
        protected override void SetupCommands()
        {
            AdministrationCommand = new Relay(param => { ButtonAdministrationClicked(); });
            AboutCommand = new Relay(param => { ButtonAboutClicked(); });
            LoadFactorySettingsCommand = new Relay(param => { ButtonLoadFactorySettingsClicked(); });
            SaveToEEPROMCommand = new Relay(param => { ButtonSaveToEEPROMClicked(); });
            LoadCommand = new Relay(param => { ButtonLoadClicked(); });
            SaveCommand = new Relay(param => { ButtonSaveClicked(); });
            ConnectCommand = new Relay(param => { ButtonConnectClicked(); });            
        }

        /// <summary>
        /// Dispatcher.Invoke runs the update on the UI thread and blocks the caller until it
        /// finishes, so this can be called from a background thread. Application.Current must be
        /// non-null.
        /// </summary>
        public void ConfigureConnectButton(bool Connected)
        {            
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (Connected)
                {
                    buttonConnectImage = @"pack://application:,,,/Resources/ConnectedIcon.gif";
                    buttonConnectText = "Disconnect";
                    OnPropertyChanged("buttonConnectImage");
                    OnPropertyChanged("buttonConnectText");
                }
                else
                {
                    buttonConnectImage = @"pack://application:,,,/Resources/DisconnectedIcon.gif";
                    buttonConnectText = "Connect";
                    OnPropertyChanged("buttonConnectImage");
                    OnPropertyChanged("buttonConnectText");
                }
            }));
        }

        /// <summary>
        /// The indicator getters recompute from the model on every read, so raising these
        /// notifications is the only way bound controls learn of a new state, access level,
        /// connection or offline status.
        /// </summary>
        public void UnitStateChanged()
        {

            OnPropertyChanged("indicatorBootStatusText");
            OnPropertyChanged("indicatorBootStatusBackgroundColor");
            OnPropertyChanged("indicatorBootStatusForegroundColor");
            OnPropertyChanged("indicatorRunStatusText");
            OnPropertyChanged("indicatorRunStatusBackgroundColor");
            OnPropertyChanged("indicatorRunStatusForegroundColor");
            OnPropertyChanged("indicatorAlarmStatusBackgroundColor");
            OnPropertyChanged("indicatorAlarmStatusForegroundColor");
            OnPropertyChanged("indicatorFaultStatusBackgroundColor");
            OnPropertyChanged("indicatorFaultStatusForegroundColor");
            OnPropertyChanged("indicatorUserText");
            OnPropertyChanged("indicatorConnectionStatusText");
            OnPropertyChanged("indicatorOfflineModeVisible");
        }

        /// <summary>
        /// Only the user label depends on the access level, so only it is refreshed.
        /// </summary>
        public void LoginTypeChanged()
        {
            OnPropertyChanged("indicatorUserText");
        }

        // Destinations...
        public ICommand AdministrationCommand { get; private set; }
        /// <summary>
        /// Each command raises the event of the same name; what actually happens is decided by
        /// subscribers.
        /// </summary>
        public ICommand AboutCommand { get; private set; }
        public ICommand LoadFactorySettingsCommand { get; private set; }
        public ICommand SaveToEEPROMCommand { get; private set; }
        public ICommand LoadCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand ConnectCommand { get; private set; }

        public event EventHandler Administration;
        public event EventHandler About;
        public event EventHandler LoadFactorySettings;
        public event EventHandler SaveToEEPROM;
        public event EventHandler Load;
        public event EventHandler Save;
        public event EventHandler Connect;

        /// <summary>
        /// A non-bool Value in a "WorkOffline" message makes the cast throw inside the messenger
        /// callback. Turning offline on shows the label at once and schedules the first flip for
        /// 3000 ms later; turning it off stops the timer. The label itself still depends on the
        /// model's IsOffline flag, which this message does not set.
        /// </summary>
        private void SetupSubscriptions()
        {
            Messenger.Default.Register<DVR_Portal_2_0.Messages.PropertyChangedMessage>(this, message =>
            {
                if (message.Name == "WorkOffline")
                {
                    ConnectedAllowed = !(bool)message.Value;
                    if (ConnectedAllowed)
                        _offlineTextTimer.Stop();
                    else
                    {
                        _offlineModeVisible = true;
                        _offlineTextTimer.Interval = OFFLINE_DISPLAY_ON;
                        _offlineTextTimer.Start();
                    }
                    OnPropertyChanged("indicatorOfflineModeVisible");
                }
            });
        }

        /// <summary>
        /// Click handlers from here down do nothing when no handler is subscribed to their event.
        /// </summary>
        private void ButtonAdministrationClicked()
        {
            if (Administration != null)
                Administration(this, EventArgs.Empty);
        }

        private void ButtonAboutClicked()
        {
            if (About != null)
                About(this, EventArgs.Empty);
        }

        private void ButtonLoadFactorySettingsClicked()
        {
            if (LoadFactorySettings != null)
                LoadFactorySettings(this, EventArgs.Empty);
        }

        private void ButtonSaveToEEPROMClicked()
        {
            if (SaveToEEPROM != null)
                SaveToEEPROM(this, EventArgs.Empty);
        }

        private void ButtonLoadClicked()
        {
            if (Load != null)
                Load(this, EventArgs.Empty);
        }

        private void ButtonSaveClicked()
        {
            if (Save != null)
                Save(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// When already connected, the button is reset to "Connect" and the offline label is hidden
        /// before Connect is raised. When not connected, Connect is raised with the button left
        /// unchanged. If no handler is subscribed, nothing happens, not even the reset.
        /// </summary>
        private void ButtonConnectClicked()
        {
            if (ConnectedAllowed)
            {
                if (Connect != null)
                {
                    if (_protocol.IsConnected)
                    {
                        ConfigureConnectButton(false);
                        _offlineModeVisible = false;
                        OnPropertyChanged("indicatorOfflineModeVisible");
                    }
                    Connect(this, EventArgs.Empty);
                }
            }
            else
                MessageBox.Show("The Offline mode needs to be disabled before connecting to a device.", "Connection Not Allowed", MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
