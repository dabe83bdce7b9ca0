/*
 * Backs the configuration screen's apply, undo, refresh and selection actions. Each *Clicked
 * method raises a matching event for whatever has subscribed. The apply methods then copy the
 * current _dvr values into _OperatingModes, _setPointsNumeric or _setPointsString, which act as
 * the last-applied snapshot. The undo paths, RestorePreviousValues and FrameSizeSelectionChanged
 * read that snapshot back into _dvr and raise OnPropertyChanged so bound controls redraw. Because
 * the copy happens after the handlers return, the snapshot holds whatever _dvr contains once
 * subscribers finish. SetupMetadata fills fixed option lists, and SetupProtectionsDataGrid builds
 * a 33-row table before UpdateProtectionsDataGrid sets its cell states.
 */
#region namespaces

using static DVR_Portal_2_0.Models.DVR;
using DVR_Portal_2_0.Other;
using DVR_Portal_2_0.Utilities;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;

#endregion namespaces

namespace DVR_Portal_2_0.ViewModels
{
    internal partial class ConfigurationViewModel : ViewModelBase
    {
        #region private functions

        /// <summary>
        /// Reverts the gains of the mode being left, which is the current _dvr.CFG_REG_MODE, to
        /// their last applied values, unless newMode uses the same gain set. For example, leaving
        /// AVR1 for FCR restores the six PL and AVR gains, while AVR1 to AVR3 restores nothing. The
        /// keys are read without ContainsKey checks, so the matching snapshot entries are expected
        /// to exist already; the apply methods below write them.
        /// </summary>
        private void RestorePreviousValues(RegulationMode newMode)
        {
            // The switch is on the old mode, so this must run before CFG_REG_MODE is changed to
            // newMode. Called afterwards, every listed case would compare the mode with itself and
            // break without restoring anything. Modes not listed here leave all gains untouched.
            switch (_dvr.CFG_REG_MODE)
            {
                case RegulationMode.AVR1:
                case RegulationMode.AVR3:
                    // AVR1 and AVR3 share the AVR and PL gain sets, so moving between them keeps
                    // any unapplied edits.
                    if (newMode == RegulationMode.AVR1 || newMode == RegulationMode.AVR3)
                        break;

                    // Leaving an AVR mode also discards unapplied power-limit gains, not just the
                    // AVR ones.
                    _dvr.GAIN_PL_KP = _OperatingModes["GAIN_PL_KP"];
                    _dvr.GAIN_PL_KI = _OperatingModes["GAIN_PL_KI"];
                    _dvr.GAIN_PL_KD = _OperatingModes["GAIN_PL_KD"];

                    OnPropertyChanged("GAIN_PL_KP");
                    OnPropertyChanged("GAIN_PL_KI");
                    OnPropertyChanged("GAIN_PL_KD");

                    _dvr.GAIN_AVR_KP = _OperatingModes["GAIN_AVR_KP"];
                    _dvr.GAIN_AVR_KI = _OperatingModes["GAIN_AVR_KI"];
                    _dvr.GAIN_AVR_KD = _OperatingModes["GAIN_AVR_KD"];

                    OnPropertyChanged("GAIN_AVR_KP");
                    OnPropertyChanged("GAIN_AVR_KI");
                    OnPropertyChanged("GAIN_AVR_KD");

                    break;

                // FCR has only proportional and integral gains, so only two values are restored
                // here.
                case RegulationMode.FCR:
                    if (newMode == RegulationMode.FCR)
                        break;

                    _dvr.GAIN_FCR_KP = _OperatingModes["GAIN_FCR_KP"];
                    _dvr.GAIN_FCR_KI = _OperatingModes["GAIN_FCR_KI"];

                    OnPropertyChanged("GAIN_FCR_KP");
                    OnPropertyChanged("GAIN_FCR_KI");

                    break;

                case RegulationMode.PF:
                    if (newMode == RegulationMode.PF)
                        break;

                    _dvr.GAIN_PF_KP = _OperatingModes["GAIN_PF_KP"];
                    _dvr.GAIN_PF_KI = _OperatingModes["GAIN_PF_KI"];
                    _dvr.GAIN_PF_KD = _OperatingModes["GAIN_PF_KD"];

                    OnPropertyChanged("GAIN_PF_KP");
                    OnPropertyChanged("GAIN_PF_KI");
                    OnPropertyChanged("GAIN_PF_KD");

                    break;

                case RegulationMode.VAR:
                    if (newMode == RegulationMode.VAR)
                        break;

                    _dvr.GAIN_VAR_KP = _OperatingModes["GAIN_VAR_KP"];
                    _dvr.GAIN_VAR_KI = _OperatingModes["GAIN_VAR_KI"];
                    _dvr.GAIN_VAR_KD = _OperatingModes["GAIN_VAR_KD"];

                    OnPropertyChanged("GAIN_VAR_KP");
                    OnPropertyChanged("GAIN_VAR_KI");
                    OnPropertyChanged("GAIN_VAR_KD");

                    break;
            }
        }

        /// <summary>
        /// Each call replaces the lists with new instances rather than clearing them. The values
        /// are fixed choices offered by the view.
        /// </summary>
        private void SetupMetadata()
        {
            _setPointsAuxVoltageValues = new List<string>()
            {
                "+/- 3V",
                "+/- 5V",
                "+/- 10V",
            };

            _setPointsDynamicSlopeValues = new List<string>()
            {
                "Positive Slope",
                "Negative Slope",
            };

            _digitalIOPolarities = new List<string>()
            {
                "Active High",
                "Active Low",
            };

            _digitalIOContactAdjustMode = new List<string>()
            {
                "Retain",
                "Reset",
            };

            _digitalIOPresetsEditMode = new List<string>()
            {
                "Disabled",
                "Enabled",
            };

            _advancedConfigurationGeneratorPoles = new List<int>()
            {
                4, 6
            };

            // Eight values, 0 through 7.
            _canBusPropagation = new List<int>()
            {
                0, 1, 2, 3, 4, 5, 6, 7
            };
            _resyncJumpWidth = new List<int>()
            {
                0, 1, 2, 3
            };
            _canMessagePriorities = new List<int>()
            {
                0, 1, 2, 3, 4, 5
            };
        }

        /// <summary>
        /// Builds an 11-column table. Each row's object array must follow this column order
        /// exactly, because Rows.Add maps values by position.
        /// </summary>
        private void SetupProtectionsDataGrid()
        {
            _protections = new DataTable("ProtectionSettings");
            _protections.Columns.Add("IsEnabledImage", typeof(BitmapImage));
            _protections.Columns.Add("IsEnabled", typeof(bool));
            _protections.Columns.Add("Description", typeof(string));
            _protections.Columns.Add("Threshold", typeof(string));
            _protections.Columns.Add("Range", typeof(string));
            _protections.Columns.Add("Timer", typeof(string));
            _protections.Columns.Add("TimerRange", typeof(string));
            _protections.Columns.Add("Hysteresis", typeof(string));
            _protections.Columns.Add("HRange", typeof(string));
            _protections.Columns.Add("Basis", typeof(string));
            _protections.Columns.Add("Index", typeof(int));

            // Creates 33 rows with Index equal to the row position (0 to 32). Threshold, Timer and
            // Hysteresis start as null, while Description, Range, TimerRange, HRange and Basis
            // start as empty strings. Every row starts disabled, with the GreySquare image.
            for (int i = 0; i < 33; i++)
                _protections.Rows.Add(new object[] { GreySquare, false, string.Empty, null, string.Empty, null, string.Empty, null, string.Empty, string.Empty, i });

            // Rows 31 and 32 (the last two) are given no status image.
            _protections.Rows[31]["IsEnabledImage"] = null;
            _protections.Rows[32]["IsEnabledImage"] = null;

            // update cell states
            UpdateProtectionsDataGrid();
        }

        #endregion private functions

        #region public commands

        #region OperatingModes

        /// <summary>
        /// Setters are private, so these commands can only be assigned from within this class.
        /// </summary>
        public ICommand OperatingModesRefreshCommand { get; private set; }

        public ICommand OperatingModesUndoCommand { get; private set; }

        public ICommand AutomaticVoltageControllerApplyCommand { get; private set; }

        public ICommand VARControllerApplyCommand { get; private set; }

        public ICommand FieldCurrentControllerApplyCommand { get; private set; }

        public ICommand PowerFactorControllerApplyCommand { get; private set; }

        public ICommand PowerLimitControllerApplyCommand { get; private set; }

        public ICommand RegulationModeCommand { get; private set; }

        public ICommand NumberOfCTsCommand { get; private set; }

        public ICommand VRExcitationCommand { get; private set; }

        public ICommand ExcitationPowerSourceCommand { get; private set; }

        public ICommand VRModeCommand { get; private set; }

        public ICommand FrameSizeSelectionChangedCommand { get; private set; }

        #endregion OperatingModes

        #region SetPoints

        public ICommand SetPointsApplyCommand { get; private set; }

        public ICommand SetPointsUndoCommand { get; private set; }

        public ICommand SetPointsRefreshCommand { get; private set; }

        public ICommand AuxInputTypeCommand { get; private set; }

        public ICommand AuxControlApplyCommand { get; private set; }

        public ICommand AuxControlUndoCommand { get; private set; }

        public ICommand ProtectionsApplyCommand { get; private set; }

        public ICommand ProtectionsUndoCommand { get; private set; }

        public ICommand ProtectionsRefreshCommand { get; private set; }

        public ICommand LimitsApplyCommand { get; private set; }

        public ICommand LimitsUndoCommand { get; private set; }

        public ICommand LimitsRefreshCommand { get; private set; }

        public ICommand ThermalProtectionsApplyCommand { get; private set; }

        public ICommand ThermalProtectionsUndoCommand { get; private set; }

        public ICommand ThermalProtectionsRefreshCommand { get; private set; }

        public ICommand DigitalIOsApplyCommand { get; private set; }

        public ICommand DigitalIOsUndoCommand { get; private set; }

        public ICommand DigitalIOsRefreshCommand { get; private set; }

        public ICommand PresetTypeCommand { get; private set; }

        public ICommand AdvancedConfigurationApplyCommand { get; private set; }

        public ICommand AdvancedConfigurationUndoCommand { get; private set; }

        public ICommand AdvancedConfigurationRefreshCommand { get; private set; }

        public ICommand AdvancedConfigurationShowRPMCommand { get; private set; }

        public ICommand AdvancedConfigurationPolesChangedCommand { get; private set; }

        public ICommand CANBusConfigurationApplyCommand { get; private set; }

        public ICommand CANBusConfigurationUndoCommand { get; private set; }

        public ICommand CANBusConfigurationRefreshCommand { get; private set; }

        #endregion SetPoints

        #endregion public commands

        #region public events

        #region OperatingModes

        /// <summary>
        /// The events below are raised by the matching *Clicked methods with EventArgs.Empty. No
        /// handler is required, since each raise checks for null first.
        /// </summary>
        public event EventHandler OperatingModesRefresh;

        public event EventHandler AutomaticVoltageControllerApply;

        public event EventHandler VARControllerApply;

        public event EventHandler FieldCurrentControllerApply;

        public event EventHandler PowerFactorControllerApply;

        public event EventHandler PowerLimitControllerApply;

        public event EventHandler RegulationModeSelected;

        public event EventHandler NumberOfCTsSelected;

        public event EventHandler VRExcitationSelected;

        public event EventHandler ExcitationPowerSourceSelected;

        public event EventHandler VRModeSelected;

        public event EventHandler FrameSizeSelectionApply;

        #endregion OperatingModes

        #region SetPoints

        public event EventHandler SetPointsApply;

        public event EventHandler SetPointsRefresh;

        /// <summary>
        /// Uses StatusEventArgs so a subscriber can report whether the apply succeeded.
        /// AuxControlApplyCommandClicked reads that result back.
        /// </summary>
        public event EventHandler<StatusEventArgs> AuxControlApply;

        public event EventHandler AuxInputTypeSelected;

        public event EventHandler ProtectionsApply;

        #endregion SetPoints

        #endregion public events

        #region public methods

        #region OperatingModes

        public void OperatingModesRefreshCommandClicked()
        {
            // Copying the delegate to a local before the null check means a subscriber removed
            // between the check and the call cannot cause a null invocation.
            EventHandler handler = OperatingModesRefresh;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the event first, then snapshots the three AVR gains. The snapshot is taken even
        /// if there is no subscriber, and the handler reports no success or failure.
        /// </summary>
        public void AutomaticVoltageControllerApplyCommandClicked()
        {
            EventHandler handler = AutomaticVoltageControllerApply;
            if (handler != null)
                handler(this, EventArgs.Empty);

            _OperatingModes["GAIN_AVR_KP"] = _dvr.GAIN_AVR_KP;
            _OperatingModes["GAIN_AVR_KI"] = _dvr.GAIN_AVR_KI;
            _OperatingModes["GAIN_AVR_KD"] = _dvr.GAIN_AVR_KD;
        }

        public void VARControllerApplyCommandClicked()
        {
            EventHandler handler = VARControllerApply;
            if (handler != null)
                handler(this, EventArgs.Empty);

            _OperatingModes["GAIN_VAR_KP"] = _dvr.GAIN_VAR_KP;
            _OperatingModes["GAIN_VAR_KI"] = _dvr.GAIN_VAR_KI;
            _OperatingModes["GAIN_VAR_KD"] = _dvr.GAIN_VAR_KD;
        }

        public void FieldCurrentControllerApplyCommandClicked()
        {
            EventHandler handler = FieldCurrentControllerApply;
            if (handler != null)
                handler(this, EventArgs.Empty);

            _OperatingModes["GAIN_FCR_KP"] = _dvr.GAIN_FCR_KP;
            _OperatingModes["GAIN_FCR_KI"] = _dvr.GAIN_FCR_KI;
        }

        public void PowerFactorControllerApplyCommandClicked()
        {
            EventHandler handler = PowerFactorControllerApply;
            if (handler != null)
                handler(this, EventArgs.Empty);

            _OperatingModes["GAIN_PF_KP"] = _dvr.GAIN_PF_KP;
            _OperatingModes["GAIN_PF_KI"] = _dvr.GAIN_PF_KI;
            _OperatingModes["GAIN_PF_KD"] = _dvr.GAIN_PF_KD;
        }

        public void PowerLimitControllerApplyCommandClicked()
        {
            EventHandler handler = PowerLimitControllerApply;
            if (handler != null)
                handler(this, EventArgs.Empty);

            _OperatingModes["GAIN_PL_KP"] = _dvr.GAIN_PL_KP;
            _OperatingModes["GAIN_PL_KI"] = _dvr.GAIN_PL_KI;
            _OperatingModes["GAIN_PL_KD"] = _dvr.GAIN_PL_KD;
        }

        /// <summary>
        /// Notifies every regulation-mode flag and dependent enable/label property, then raises the
        /// event. Bindings therefore update before subscribers run. Several flags can be true at
        /// once, for example AVR together with AVR1 or AVR3.
        /// </summary>
        public void RegulationModeCommandClicked()
        {
            OnPropertyChanged("RegulationModeIsFCR");
            OnPropertyChanged("RegulationModeIsAVR1");
            OnPropertyChanged("RegulationModeIsAVR3");
            OnPropertyChanged("RegulationModeIsAVR");                       // possible for more then one to be checked
            OnPropertyChanged("RegulationModeIsVAR");
            OnPropertyChanged("RegulationModeIsPowerFactor");
            OnPropertyChanged("AutomaticVoltageControllerEnabled");

            OnPropertyChanged("IsDynamicSlopeEnabled");
            OnPropertyChanged("IsAuxControlEnabled");
            OnPropertyChanged("AuxInputLabel");
            OnPropertyChanged("IsRegulatorVoltageSPEnabled");

            EventHandler handler = RegulationModeSelected;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// NumberOfCTs, VRExcitation, ExcitationPowerSource and VRMode only forward the click as an
        /// event, with no local state change or snapshot.
        /// </summary>
        public void NumberOfCTsCommandClicked()
        {
            EventHandler handler = NumberOfCTsSelected;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void VRExcitationCommandClicked()
        {
            EventHandler handler = VRExcitationSelected;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void ExcitationPowerSourceCommandClicked()
        {
            EventHandler handler = ExcitationPowerSourceSelected;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void VRModeCommandClicked()
        {
            EventHandler handler = VRModeSelected;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// First re-notifies AutomaticVoltageControllerEnabled. If the new frame size turns the AVR
        /// controller off, it reverts the AVR gains to their last applied values. Only the KP key
        /// is checked, because the apply method writes KP, KI and KD together. Before any AVR apply
        /// the key is absent and nothing is reverted.
        /// </summary>
        private void FrameSizeSelectionChanged()
        {
            OnPropertyChanged("AutomaticVoltageControllerEnabled");

            if (AutomaticVoltageControllerEnabled == false && _OperatingModes.ContainsKey("GAIN_AVR_KP"))
            {
                _dvr.GAIN_AVR_KP = _OperatingModes["GAIN_AVR_KP"];
                _dvr.GAIN_AVR_KI = _OperatingModes["GAIN_AVR_KI"];
                _dvr.GAIN_AVR_KD = _OperatingModes["GAIN_AVR_KD"];

                OnPropertyChanged("GAIN_AVR_KP");
                OnPropertyChanged("GAIN_AVR_KI");
                OnPropertyChanged("GAIN_AVR_KD");
            }

            // Raised directly from the field, without the local-copy pattern used elsewhere.
            if (FrameSizeSelectionApply != null)
                FrameSizeSelectionApply(this, EventArgs.Empty);
        }

        #endregion OperatingModes

        #region SetPoints

        /// <summary>
        /// Raises SetPointsApply, then snapshots eleven numeric set points for SetPointsUndo.
        /// RatedVARSetPoint is notified after the snapshot.
        /// </summary>
        private void SetPointsApplyCommandClicked()
        {
            EventHandler handler = SetPointsApply;
            if (handler != null)
                handler(this, EventArgs.Empty);

            _setPointsNumeric["CFG_RATED_KW"] = _dvr.CFG_RATED_KW;
            _setPointsNumeric["CFG_RATED_PF"] = _dvr.CFG_RATED_PF;
            _setPointsNumeric["CFG_AVR_SP"] = _dvr.CFG_AVR_SP;
            _setPointsNumeric["CFG_FCR_SP"] = _dvr.CFG_FCR_SP;
            _setPointsNumeric["CFG_DROOP_PERCENT"] = _dvr.CFG_DROOP_PERCENT;
            _setPointsNumeric["CFG_PT_RATIO"] = _dvr.CFG_PT_RATIO;
            _setPointsNumeric["CFG_CT_RATIO"] = _dvr.CFG_CT_RATIO;
            _setPointsNumeric["CFG_UF_SLOPE"] = _dvr.CFG_UF_SLOPE;
            _setPointsNumeric["PROT_LEVEL_LIM_UF"] = _dvr.PROT_LEVEL_LIM_UF;
            _setPointsNumeric["CFG_VAR_SP"] = _dvr.CFG_VAR_SP;
            _setPointsNumeric["CFG_PF_SP"] = _dvr.CFG_PF_SP;

            OnPropertyChanged("RatedVARSetPoint");
        }

        /// <summary>
        /// Writes the eleven snapshot values back to _dvr. A Count of zero means nothing has been
        /// recorded yet, which is logged as a warning. The keys read here are the ones
        /// SetPointsApplyCommandClicked writes.
        /// </summary>
        private void SetPointsUndo()
        {
            if (_setPointsNumeric.Count > 0)
            {
                _dvr.CFG_RATED_KW = _setPointsNumeric["CFG_RATED_KW"];
                _dvr.CFG_RATED_PF = _setPointsNumeric["CFG_RATED_PF"];
                _dvr.CFG_AVR_SP = _setPointsNumeric["CFG_AVR_SP"];
                _dvr.CFG_FCR_SP = _setPointsNumeric["CFG_FCR_SP"];
                _dvr.CFG_DROOP_PERCENT = _setPointsNumeric["CFG_DROOP_PERCENT"];
                _dvr.CFG_PT_RATIO = _setPointsNumeric["CFG_PT_RATIO"];
                _dvr.CFG_CT_RATIO = _setPointsNumeric["CFG_CT_RATIO"];
                _dvr.CFG_UF_SLOPE = _setPointsNumeric["CFG_UF_SLOPE"];
                _dvr.PROT_LEVEL_LIM_UF = _setPointsNumeric["PROT_LEVEL_LIM_UF"];
                _dvr.CFG_VAR_SP = _setPointsNumeric["CFG_VAR_SP"];
                _dvr.CFG_PF_SP = _setPointsNumeric["CFG_PF_SP"];

                // Called once, after all eleven writes are complete, rather than once per
                // property.
                Group0x63XXChanged();
                Group0x54XXChanged();
            }
            else
                Logger.Warn("Undo invoked, but _setPointsNumeric has zero entries");
        }

        /// <summary>
        /// A thin wrapper, so the undo logic can also be called directly without going through the
        /// command.
        /// </summary>
        private void SetPointsUndoCommandClicked()
        {
            SetPointsUndo();
        }

        /// <summary>
        /// Raises SetPointsRefresh only. The snapshot is updated only by apply.
        /// </summary>
        private void SetPointsRefreshCommandClicked()
        {
            EventHandler handler = SetPointsRefresh;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Notifies the four aux-type flags and the two enable flags that depend on them, then
        /// raises AuxInputTypeSelected.
        /// </summary>
        private void AuxInputTypeCommandClicked()
        {
            OnPropertyChanged("AuxInputTypeIsOff");
            OnPropertyChanged("AuxInputTypeIsControl1");
            OnPropertyChanged("AuxInputTypeIsControl2");
            OnPropertyChanged("AuxInputTypeIsDynamicSlope");
            OnPropertyChanged("IsDynamicSlopeEnabled");
            OnPropertyChanged("IsAuxControlEnabled");

            if (AuxInputTypeSelected != null)
                AuxInputTypeSelected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Nothing happens unless a handler is subscribed. The status starts as failure (false),
        /// and the handler may set it to success. The snapshot is updated only if the handler
        /// reports success or _dvr is offline. For example, a handler that leaves IsSuccess false
        /// while online keeps the previous snapshot, so a later undo returns to the older values.
        /// </summary>
        private void AuxControlApplyCommandClicked()
        {
            if (AuxControlApply != null)
            {
                StatusEventArgs status = new StatusEventArgs(false);
                AuxControlApply(this, status);

                // When offline, the values are stored even though the status is still false.
                if (status.IsSuccess || _dvr.IsOffline)
                {
                    _setPointsNumeric["CFG_AUX_SCALE"] = _dvr.CFG_AUX_SCALE;
                    // CFG_AUX_RANGE and POL_DYNAMIC_SLOPE are read without the _dvr prefix and
                    // kept as strings in _setPointsString, separate from the numeric scale.
                    _setPointsString["CFG_AUX_RANGE"] = CFG_AUX_RANGE;
                    _setPointsString["POL_DYNAMIC_SLOPE"] = POL_DYNAMIC_SLOPE;
                }
            }
        }

        /// <summary>
        /// Each key is checked on its own, so an undo before any successful aux apply changes
        /// nothing. The three notifications are still raised either way.
        /// </summary>
        private void AuxControlUndo()
        {
            if (_setPointsNumeric.ContainsKey("CFG_AUX_SCALE"))
                _dvr.CFG_AUX_SCALE = _setPointsNumeric["CFG_AUX_SCALE"];

            if (_setPointsString.ContainsKey("CFG_AUX_RANGE"))
                CFG_AUX_RANGE = _setPointsString["CFG_AUX_RANGE"];

            if (_setPointsString.ContainsKey("POL_DYNAMIC_SLOPE"))
                POL_DYNAMIC_SLOPE = _setPointsString["POL_DYNAMIC_SLOPE"];

            OnPropertyChanged("CFG_AUX_SCALE");
            OnPropertyChanged("CFG_AUX_RANGE");
            OnPropertyChanged("POL_DYNAMIC_SLOPE");
        }

        /// <summary>
        /// A thin wrapper around AuxControlUndo, matching the pattern used for the set-points undo.
        /// </summary>
        private void AuxControlUndoCommandClicked()
        {
            AuxControlUndo();
        }

        #endregion SetPoints

        #endregion public methods
    }
}
