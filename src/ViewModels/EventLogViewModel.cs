using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Input;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// Event Log tab: the events read from the DVR (page "event logs") and the DVR real time clock (page "clock").
    /// </summary>
    public class EventLogViewModel : ViewModelBase
    {
        /// <summary>
        /// The events the DVR logs: one per protection indicator of its status block (group 0x31XX, the DVR's Alarms).
        /// The event record holds only the code (EVENT_INDEX, stored as "Event Code") and nothing states the DVR's
        /// numbering, so the code of an indicator is taken as its 2-bit field's place in the status block, eight fields to a register from register 0x3101 bit 15:
        /// code = 8 * (register - 1) + (15 - bit) / 2 + 1, so PROT_IND_CS_OV (0x3101 bit 15) is 1 and
        /// PROT_IND_NCA_SCKT8 (0x3109 bit 1) is 72; the unused fields leave gaps. Category "Protection", type the
        /// indicator's class (CS, NCS, CA, NCA), description the portal's label for the protection.
        /// </summary>
        private static readonly List<EventIdentifier> EventIdentifiers = CreateEventIdentifiers();

        private readonly DataTable _eventsLog = new DataTable();
        private DateTime _pcDateTime;
        private DateTime _dvrDateTime;
        private int _selectedEventIndex = -1;

        public ICommand GetEventsLogCommand { get; private set; }
        public ICommand SaveEventsLogCommand { get; private set; }
        public ICommand SetDVRClockCommand { get; private set; }

        public event EventHandler GetEventsLog;
        public event EventHandler SaveEventsLog;
        public event EventHandler SetDVRClock;

        public EventLogViewModel(DVR currentDVR)
        {
            Name = "Event Log";
            _dvr = currentDVR;
            _eventsLog.Columns.Add("LineNum", typeof(int));
            _eventsLog.Columns.Add("EventCode", typeof(string));
            EventsLogView = new DataView(_eventsLog);
            SetupCommands();
        }

        protected override void SetupCommands()
        {
            GetEventsLogCommand = new Relay(param => { GetEventsLogClicked(); });
            SaveEventsLogCommand = new Relay(param => { SaveEventsLogClicked(); });
            SetDVRClockCommand = new Relay(param => { SetDVRClockClicked(); });
            base.SetupCommands();
        }

        #region Event logs

        public List<DVREvent> AllEvents { get; } = new List<DVREvent>();

        /// <summary>
        /// One row per event of AllEvents, in the same order: its line number and the description of its code.
        /// </summary>
        public DataView EventsLogView { get; }

        public int SelectedEventIndex
        {
            get { return _selectedEventIndex; }
            set
            {
                _selectedEventIndex = value;
                OnPropertyChanged(nameof(SelectedEventItems));
            }
        }

        public IEnumerable<DVREvent.EventValue> SelectedEventItems
            => _selectedEventIndex >= 0 ? AllEvents[_selectedEventIndex].Items.Values : null;

        public void AddEvent(DVREvent ev)
        {
            string code = ev.Items["Event Code"].GetStringRepresentation("Event Code");
            AllEvents.Add(ev);
            _eventsLog.Rows.Add(AllEvents.Count, EventIdentifiers.FirstOrDefault(e => e.EventCode == code)?.EventCodeDescription);
        }

        /// <summary>
        /// Empties the list before a read of the DVR's log, which is then numbered from 1 again.
        /// </summary>
        public void ClearEvents()
        {
            _eventsLog.Rows.Clear();
            AllEvents.Clear();
        }

        private static List<EventIdentifier> CreateEventIdentifiers()
        {
            var identifiers = new List<EventIdentifier>
            {
                new EventIdentifier("Protection", "CS", "1", "PROT_IND_CS_OV", Protections.GENERATOR_OVER_VOLTAGE_LABEL),
                new EventIdentifier("Protection", "CS", "2", "PROT_IND_CS_UV", Protections.GENERATOR_UNDER_VOLTAGE_LABEL),
                new EventIdentifier("Protection", "CS", "3", "PROT_IND_CS_OE", Protections.FIELD_OVER_EXCITATION_LABEL),
                new EventIdentifier("Protection", "CS", "4", "PROT_IND_CS_UE", Protections.FIELD_UNDER_EXCITATION_LABEL),
                new EventIdentifier("Protection", "CS", "5", "PROT_IND_CS_VIMB", Protections.VOLTAGE_IMBALANCE_LABEL),
                new EventIdentifier("Protection", "CS", "6", "PROT_IND_CS_RP", Protections.REVERSE_POWER_LABEL),
                new EventIdentifier("Protection", "NCS", "17", "PROT_IND_NCS_LOS", "Generator Loss of Sensing"),
                new EventIdentifier("Protection", "NCS", "18", "PROT_IND_NCS_PAR_START", "Paralleling Startup"),
                new EventIdentifier("Protection", "NCS", "19", "PROT_IND_NCS_PAR_SHUT", "Paralleling Shutdown"),
                new EventIdentifier("Protection", "NCS", "20", "PROT_IND_NCS_IFOC", Protections.INSTANTANEOUS_FIELD_OVERCURRENT_LABEL),
                new EventIdentifier("Protection", "NCS", "21", "PROT_IND_NCS_HEALTH", "DVR Overall Health"),
                new EventIdentifier("Protection", "NCS", "25", "PROT_IND_NCS_DVR_OT", Protections.OVER_TEMPERATURE_SHUTDOWN_LABEL),
                new EventIdentifier("Protection", "NCS", "26", "PROT_IND_NCS_ST01", "Regulator 3.3V Supply"),
                new EventIdentifier("Protection", "NCS", "27", "PROT_IND_NCS_ST02", "Regulator 5.0V Supply"),
                new EventIdentifier("Protection", "NCS", "28", "PROT_IND_NCS_ST03", "Regulator 9.0V Supply"),
                new EventIdentifier("Protection", "NCS", "29", "PROT_IND_NCS_ST04", "Checksum - Program"),
                new EventIdentifier("Protection", "NCS", "30", "PROT_IND_NCS_ST05", "Factory Settings"),
                new EventIdentifier("Protection", "NCS", "31", "PROT_IND_NCS_ST06", Protections.ZERO_FIELD_CURRENT_LABEL),
                new EventIdentifier("Protection", "NCS", "32", "PROT_IND_NCS_ST07", Protections.WATCHDOG_RESET_COUNTER_LABEL),
                new EventIdentifier("Protection", "CA", "33", "PROT_IND_CA_LOCAN", Protections.LOSS_OF_CAN_LABEL),
                new EventIdentifier("Protection", "NCA", "49", "PROT_IND_NCA_SWD", "Software Watchdog"),
                new EventIdentifier("Protection", "NCA", "50", "PROT_IND_NCA_HWD", "Hardware Watchdog"),
                new EventIdentifier("Protection", "NCA", "51", "PROT_IND_NCA_ST08", Protections.LED_SEGMENT_CURRENT_LABEL),
                new EventIdentifier("Protection", "NCA", "52", "PROT_IND_NCA_ST09", Protections.RTC_BATTERY_LOW_LABEL),
                new EventIdentifier("Protection", "NCA", "53", "PROT_IND_NCA_AUX_LOS", Protections.LOSS_OF_AUX_CONTROL_CURRENT_LABEL),
                new EventIdentifier("Protection", "NCA", "54", "PROT_IND_NCA_BAT_LOW", Protections.GEN_BATTERY_VOLTAGE_LOW_LABEL)
            };

            // The eight RTDs: over temperature (0x3102), pre-alarm (0x3106), open (0x3108) and short circuit (0x3109)
            for (int rtd = 1; rtd <= 8; rtd++)
            {
                identifiers.Add(new EventIdentifier("Protection", "CS", (8 + rtd).ToString(), "PROT_IND_CS_OT" + rtd, "RTD Over Temperature " + rtd));
                identifiers.Add(new EventIdentifier("Protection", "CA", (40 + rtd).ToString(), "PROT_IND_CA_TPA" + rtd, "RTD Pre-Alarm " + rtd));
                identifiers.Add(new EventIdentifier("Protection", "NCA", (56 + rtd).ToString(), "PROT_IND_NCA_OCKT" + rtd, Protections.RTD_OPEN_CIRCUIT_LABEL + " " + rtd));
                identifiers.Add(new EventIdentifier("Protection", "NCA", (64 + rtd).ToString(), "PROT_IND_NCA_SCKT" + rtd, Protections.RTD_SHORT_CIRCUIT_LABEL + " " + rtd));
            }

            return identifiers;
        }

        #endregion

        #region Clock

        public DateTime PCDateTime
        {
            get { return _pcDateTime; }
            set
            {
                _pcDateTime = value;
                OnPropertyChanged(nameof(PCDateTime));
            }
        }

        public DateTime DVRDateTime
        {
            get { return _dvrDateTime; }
            set
            {
                _dvrDateTime = value;
                OnPropertyChanged(nameof(DVRDateTime));
            }
        }

        #endregion

        /// <summary>
        /// Selected page of the tab (bound to the inner TabControl).
        /// </summary>
        public int TabsSelectedIndex { get; set; }

        public string GetActiveTab()
        {
            string sActiveTab = string.Empty;

            switch (this.TabsSelectedIndex)
            {
                case 0: sActiveTab = "event logs"; break;
                case 1: sActiveTab = "clock"; break;
                default: break;
            }

            return sActiveTab;
        }

        private void GetEventsLogClicked()
        {
            if (GetEventsLog != null)
                GetEventsLog(this, EventArgs.Empty);
        }

        private void SaveEventsLogClicked()
        {
            if (SaveEventsLog != null)
                SaveEventsLog(this, EventArgs.Empty);
        }

        private void SetDVRClockClicked()
        {
            if (SetDVRClock != null)
                SetDVRClock(this, EventArgs.Empty);
        }
    }
}
