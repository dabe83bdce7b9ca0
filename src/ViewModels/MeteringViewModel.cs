/*
 * Exposes one DVR model's live readings, protection status lamps and a few editable settings to a
 * WPF view, mostly as pass-through properties over _dvr. Some values are reshaped on the way out:
 * generator voltages get one or two decimals by the GEN_VUNITS flag, RTD temperatures can be shown
 * in °F, and the step bias is shown as a clamped percentage of the voltage set point. Refresh is
 * driven from outside through the overridden group hooks. Group0x10XXChanged, Group0x11XXChanged,
 * Group0x20XXChanged, Group0x30XXChanged and Group0x40XXChanged re-announce properties found by
 * reflection, Group0x31XXChanged announces the lamp images, and Group0x63XXChanged announces the
 * set-point entries and takes the snapshot that undo restores. Most commands do not act on the
 * device themselves; they raise events for a subscriber, while undo and clear write the model
 * directly. A connection message from the default messenger unticks the step function box while
 * its command is muted.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// Holds one DVR model in _dvr, set in the constructor and used by nearly every member.
    /// Readings are fetched from it on each get and are not cached, so a bound view shows the
    /// model's value as of the last change notification raised for that property.
    /// </summary>
    public class MeteringViewModel : ViewModelBase
    {
        /// <summary>
        /// Display unit for the eight RTD temperatures. The raw _dvr values are treated as Celsius
        /// and are converted only when read through the M_RTD_T properties.
        /// </summary>
        public enum TemperatureUnits
        {
            C,
            F
        }

        /// <summary>
        /// Snapshot of _dvr.CFG_AVR_SP, taken each time Group0x63XXChanged runs, that
        /// VoltageSetPointUndoCommandClicked writes back. It stays 0.0 until that hook first runs,
        /// so an undo before then writes 0.0 into the model.
        /// </summary>
        private double voltageSetPoint;
        /// <summary>
        /// True only during the reset of StepFunctionEnabledChecked in the connection handler.
        /// While it is set, VoltageStepBiasDisableCommandClicked raises nothing, so a command
        /// triggered by that programmatic reset is not reported to StepBiasDisabled subscribers.
        /// </summary>
        private bool _ignoreStepFunctionCheckedEvent;

        /// <summary>
        /// Used for generator voltages when GEN_VUNITS is 0; for example, 479.96 is shown as
        /// "480.0". The decimal separator follows the current culture.
        /// </summary>
        private const string FORMAT_ONE_DECIMAL_POINT = "0.0";
        /// <summary>
        /// Used when GEN_VUNITS is anything other than 0; for example, 13.8 is shown as "13.80".
        /// </summary>
        private const string FORMAT_TWO_DECIMAL_POINTS = "0.00";

        /// <summary>
        /// _dvr is stored before SetupCommands and SetupSubscriptions run, because both the command
        /// handlers and the messenger callback reach the model or the fields set here. Celsius is
        /// the starting unit, so the first RTD values shown are the raw model values.
        /// </summary>
        public MeteringViewModel(DVR selectedDVR)
            : base()
        {
            Name = "Metering";
            _dvr = selectedDVR;

            TemperatureUnit = TemperatureUnits.C;

            // Command properties raise no change notification when they are assigned, so they are
            // created here in the constructor, ahead of any binding that reads them.
            SetupCommands();
            // Registers the connection handler with the default messenger. Nothing in this class
            // unregisters it.
            SetupSubscriptions();
        }

        /// <summary>
        /// Setting this property directly raises no notification. The TemperatureIsCelsius and
        /// TemperatureIsFahrenheit setters are the paths that also refresh the temperature readings
        /// and the label.
        /// </summary>
        public TemperatureUnits TemperatureUnit { get; set; }
        public string labelTemperatureUnit
        {
            // Returns "°C" or "°F". Any other enum value, such as one produced by casting an
            // integer, leaves the label as an empty string.
            get
            {
                string label = string.Empty;
                switch (TemperatureUnit)
                {
                    case TemperatureUnits.C:
                        label = "°C";
                        break;
                    case TemperatureUnits.F:
                        label = "°F";
                        break;
                }

                return label;
            }
        }

        public bool TemperatureIsCelsius
        {
            // This property and TemperatureIsFahrenheit form a radio pair over the one
            // TemperatureUnit field, so exactly one of them reads true for C or F.
            get
            {
                return TemperatureUnit == TemperatureUnits.C;
            }
            // Only a true write acts. The false write that comes from unticking this button is
            // ignored, because the other button's true write has already set the unit.
            // Group0x40XXChanged re-announces the public properties, so all eight M_RTD_T values
            // are read again in the new unit.
            set
            {
                if (value)
                {
                    TemperatureUnit = TemperatureUnits.C;
                    Group0x40XXChanged();
                    OnPropertyChanged(nameof(labelTemperatureUnit));
                }
            }
        }

        public bool TemperatureIsFahrenheit
        {
            // True only when TemperatureUnit is F.
            get
            {
                return TemperatureUnit == TemperatureUnits.F;
            }
            // Mirror of the Celsius setter. A true write switches to F and triggers the same full
            // refresh; for example, a raw 25 is then read back as 77.
            set
            {
                if (value)
                {
                    TemperatureUnit = TemperatureUnits.F;
                    Group0x40XXChanged();
                    OnPropertyChanged(nameof(labelTemperatureUnit));
                }
            }
        }

        /// <summary>
        /// MeteringSubTabIndex has no change notification of its own, so the index is set to 0 and
        /// then announced by name, which makes a bound tab control return to its first tab.
        /// </summary>
        public void SetFirstTab()
        {
            MeteringSubTabIndex = 0;
            OnPropertyChanged("MeteringSubTabIndex");
        }

        /// <summary>
        /// This is an auto-property; a binding can write it without any notification. SetFirstTab
        /// and any ReadingsChanged pass are the paths that announce it.
        /// </summary>
        public int MeteringSubTabIndex { get; set; }

        /// <summary>
        /// Lets a caller refresh only StepChangeIsEnabled, for example after the regulation mode
        /// changes, without the full reflection pass that ReadingsChanged makes.
        /// </summary>
        public void UpdateStepChangeIsEnabled()
        {
            OnPropertyChanged("StepChangeIsEnabled");
        }

        public bool StepChangeIsEnabled
        {
            // Computed from _dvr.CFG_REG_MODE on each read. It is true for AVR1 and AVR3 and false
            // for every other mode, so the step change controls are usable only in those two
            // modes.
            get
            {
                return (_dvr.CFG_REG_MODE == DVR.RegulationMode.AVR1
                        || _dvr.CFG_REG_MODE == DVR.RegulationMode.AVR3);
            }
        }

        // these two properties drive the UI command relays in the step change simulate power factor section
        public bool PowerIsNormal
        {
            // Reads true only when the model's mode is DISABLED. If the mode is outside DISABLED
            // and ENABLED, both this property and PowerIsSimulated read false.
            get
            {
                return CFG_SIM_PF_MODE == DVR.SimulatedPowerStatus.DISABLED;
            }
            // Only a true write acts, and it stores DISABLED in the model. The two indicator
            // properties depend on PowerIsSimulated, so they are announced here. The radio pair
            // itself is re-announced by Group0x63XXChanged or by a ReadingsChanged pass.
            set
            {
                if (value)
                {
                    CFG_SIM_PF_MODE = DVR.SimulatedPowerStatus.DISABLED;
                    OnPropertyChanged(nameof(indicatorSimulatedReactivePowerVisible));
                    OnPropertyChanged(nameof(indicatorSimulatedReactivePowerEnabled));
                }
            }
        }
        public bool PowerIsSimulated
        {
            // Reads true only when the model's mode is ENABLED.
            get
            {
                return CFG_SIM_PF_MODE == DVR.SimulatedPowerStatus.ENABLED;
            }
            // A true write stores ENABLED and announces the visibility and enabled state of the
            // simulated reactive power controls, so they appear at once. A false write is ignored,
            // like its partner's.
            set
            {
                if (value)
                {
                    CFG_SIM_PF_MODE = DVR.SimulatedPowerStatus.ENABLED;
                    OnPropertyChanged(nameof(indicatorSimulatedReactivePowerVisible));
                    OnPropertyChanged(nameof(indicatorSimulatedReactivePowerEnabled));
                }
            }
        }

        public Visibility indicatorSimulatedReactivePowerVisible
        {
            // Collapsed rather than Hidden, so the simulated reactive power controls take no
            // layout space unless the mode is ENABLED.
            get
            {
                if (PowerIsSimulated)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Same condition as the visibility property, exposed as a bool for binding IsEnabled.
        /// </summary>
        public bool indicatorSimulatedReactivePowerEnabled { get { return PowerIsSimulated; } }


        public string indicatorFieldOverExcitation
        {
            // Maps PROT_IND_CS_OE to a pack URI of an LED image built into the application: ALARM
            // gives yellow, FAULT red, OK green and DISABLED grey. The default arm also gives
            // grey, so an unexpected status value shows as an unlit lamp rather than throwing. The
            // other GeneratorStatus lamps below repeat this mapping for their own status
            // properties.
            get
            {
                switch (PROT_IND_CS_OE)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorFieldUnderExcitation
        {
            // Lamp for PROT_IND_CS_UE with the same four-colour mapping as the over-excitation
            // lamp.
            get
            {
                switch (PROT_IND_CS_UE)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorOverVoltage
        {
            // Lamp for PROT_IND_CS_OV; grey is used for DISABLED and for any unlisted value.
            get
            {
                switch (PROT_IND_CS_OV)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorUnderVoltage
        {
            // Lamp for PROT_IND_CS_UV with the standard GeneratorStatus colours.
            get
            {
                switch (PROT_IND_CS_UV)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorVoltageImbalance
        {
            // Lamp for PROT_IND_CS_VIMB with the standard GeneratorStatus colours.
            get
            {
                switch (PROT_IND_CS_VIMB)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorLossOfSensing
        {
            // Lamp for PROT_IND_NCS_LOS. It is announced by Group0x31XXChanged like the other
            // lamps.
            get
            {
                switch (PROT_IND_NCS_LOS)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorInstantaneousFieldOverCurrent
        {
            // Lamp for PROT_IND_NCS_IFOC with the standard GeneratorStatus colours.
            get
            {
                switch (PROT_IND_NCS_IFOC)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorDVROverTemperature
        {
            // Lamp for PROT_IND_NCS_DVR_OT with the standard GeneratorStatus colours.
            get
            {
                switch (PROT_IND_NCS_DVR_OT)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorReversePower
        {
            // Lamp for PROT_IND_CS_RP with the standard GeneratorStatus colours.
            get
            {
                switch (PROT_IND_CS_RP)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorFieldCurrentLimit
        {
            // Unlike the lamps above, this one reads a LimitStatus from PROT_IND_LIM_FCL: LIMITING
            // gives yellow, NOTIMPLEMENTED red, OK green, and DISABLED or any other value grey.
            // Red here comes from NOTIMPLEMENTED, not from a fault state.
            get
            {
                switch (PROT_IND_LIM_FCL)
                {
                    case DVR.LimitStatus.LIMITING:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.LimitStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.LimitStatus.NOTIMPLEMENTED:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.LimitStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorUnderFrequency
        {
            // LimitStatus lamp for PROT_IND_LIM_UF, using the same mapping as the field current
            // limit lamp.
            get
            {
                switch (PROT_IND_LIM_UF)
                {
                    case DVR.LimitStatus.LIMITING:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.LimitStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.LimitStatus.NOTIMPLEMENTED:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.LimitStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorParallelingShutdown
        {
            // GeneratorStatus lamp for PROT_IND_NCS_PAR_SHUT.
            get
            {
                switch (PROT_IND_NCS_PAR_SHUT)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorStartUp
        {
            // GeneratorStatus lamp for PROT_IND_NCS_PAR_START.
            get
            {
                switch (PROT_IND_NCS_PAR_START)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorPowerLimit
        {
            // LimitStatus lamp for PROT_IND_LIM_PL, with LIMITING shown yellow and NOTIMPLEMENTED
            // shown red.
            get
            {
                switch (PROT_IND_LIM_PL)
                {
                    case DVR.LimitStatus.LIMITING:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.LimitStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.LimitStatus.NOTIMPLEMENTED:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.LimitStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorLossOfAuxControlCurrent
        {
            // GeneratorStatus lamp for PROT_IND_NCA_AUX_LOS.
            get
            {
                switch (PROT_IND_NCA_AUX_LOS)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRealTimeClockBatteryLow
        {
            // GeneratorStatus lamp whose source is PROT_IND_NCA_ST09.
            get
            {
                switch (PROT_IND_NCA_ST09)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorGeneratorBatteryLowVoltage
        {
            // GeneratorStatus lamp for PROT_IND_NCA_BAT_LOW.
            get
            {
                switch (PROT_IND_NCA_BAT_LOW)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorLossOfCANCommunication
        {
            // GeneratorStatus lamp for PROT_IND_CA_LOCAN.
            get
            {
                switch (PROT_IND_CA_LOCAN)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }

        public string indicatorRTD1OTAlarm
        {
            // First of four lamps per RTD channel. Channels 1 to 8 each read four status
            // properties: CS_OTn for this lamp, CA_TPAn for the pre-alarm, NCA_SCKTn for SC and
            // NCA_OCKTn for OP.
            get
            {
                switch (PROT_IND_CS_OT1)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD1PreAlarm
        {
            // RTD 1 pre-alarm lamp, read from PROT_IND_CA_TPA1.
            get
            {
                switch (PROT_IND_CA_TPA1)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD1SC
        {
            // RTD 1 SC lamp, read from PROT_IND_NCA_SCKT1.
            get
            {
                switch (PROT_IND_NCA_SCKT1)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD1OP
        {
            // RTD 1 OP lamp, read from PROT_IND_NCA_OCKT1.
            get
            {
                switch (PROT_IND_NCA_OCKT1)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD2OTAlarm
        {
            // RTD 2 lamp, read from PROT_IND_CS_OT2.
            get
            {
                switch (PROT_IND_CS_OT2)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD2PreAlarm
        {
            // RTD 2 pre-alarm lamp, read from PROT_IND_CA_TPA2.
            get
            {
                switch (PROT_IND_CA_TPA2)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD2SC
        {
            // RTD 2 SC lamp, read from PROT_IND_NCA_SCKT2.
            get
            {
                switch (PROT_IND_NCA_SCKT2)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD2OP
        {
            // RTD 2 OP lamp, read from PROT_IND_NCA_OCKT2.
            get
            {
                switch (PROT_IND_NCA_OCKT2)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD3OTAlarm
        {
            // RTD 3 lamp, read from PROT_IND_CS_OT3.
            get
            {
                switch (PROT_IND_CS_OT3)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD3PreAlarm
        {
            // RTD 3 pre-alarm lamp, read from PROT_IND_CA_TPA3.
            get
            {
                switch (PROT_IND_CA_TPA3)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD3SC
        {
            // RTD 3 SC lamp, read from PROT_IND_NCA_SCKT3.
            get
            {
                switch (PROT_IND_NCA_SCKT3)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD3OP
        {
            // RTD 3 OP lamp, read from PROT_IND_NCA_OCKT3.
            get
            {
                switch (PROT_IND_NCA_OCKT3)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD4OTAlarm
        {
            // RTD 4 lamp, read from PROT_IND_CS_OT4.
            get
            {
                switch (PROT_IND_CS_OT4)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD4PreAlarm
        {
            // RTD 4 pre-alarm lamp, read from PROT_IND_CA_TPA4.
            get
            {
                switch (PROT_IND_CA_TPA4)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD4SC
        {
            // RTD 4 SC lamp, read from PROT_IND_NCA_SCKT4.
            get
            {
                switch (PROT_IND_NCA_SCKT4)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD4OP
        {
            // RTD 4 OP lamp, read from PROT_IND_NCA_OCKT4.
            get
            {
                switch (PROT_IND_NCA_OCKT4)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD5OTAlarm
        {
            // RTD 5 lamp, read from PROT_IND_CS_OT5.
            get
            {
                switch (PROT_IND_CS_OT5)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD5PreAlarm
        {
            // RTD 5 pre-alarm lamp, read from PROT_IND_CA_TPA5.
            get
            {
                switch (PROT_IND_CA_TPA5)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD5SC
        {
            // RTD 5 SC lamp, read from PROT_IND_NCA_SCKT5.
            get
            {
                switch (PROT_IND_NCA_SCKT5)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD5OP
        {
            // RTD 5 OP lamp, read from PROT_IND_NCA_OCKT5.
            get
            {
                switch (PROT_IND_NCA_OCKT5)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD6OTAlarm
        {
            // RTD 6 lamp, read from PROT_IND_CS_OT6.
            get
            {
                switch (PROT_IND_CS_OT6)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD6PreAlarm
        {
            // RTD 6 pre-alarm lamp, read from PROT_IND_CA_TPA6.
            get
            {
                switch (PROT_IND_CA_TPA6)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD6SC
        {
            // RTD 6 SC lamp, read from PROT_IND_NCA_SCKT6.
            get
            {
                switch (PROT_IND_NCA_SCKT6)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD6OP
        {
            // RTD 6 OP lamp, read from PROT_IND_NCA_OCKT6.
            get
            {
                switch (PROT_IND_NCA_OCKT6)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD7OTAlarm
        {
            // RTD 7 lamp, read from PROT_IND_CS_OT7.
            get
            {
                switch (PROT_IND_CS_OT7)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD7PreAlarm
        {
            // RTD 7 pre-alarm lamp, read from PROT_IND_CA_TPA7.
            get
            {
                switch (PROT_IND_CA_TPA7)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD7SC
        {
            // RTD 7 SC lamp, read from PROT_IND_NCA_SCKT7.
            get
            {
                switch (PROT_IND_NCA_SCKT7)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD7OP
        {
            // RTD 7 OP lamp, read from PROT_IND_NCA_OCKT7.
            get
            {
                switch (PROT_IND_NCA_OCKT7)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD8OTAlarm
        {
            // RTD 8 lamp, read from PROT_IND_CS_OT8.
            get
            {
                switch (PROT_IND_CS_OT8)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD8PreAlarm
        {
            // RTD 8 pre-alarm lamp, read from PROT_IND_CA_TPA8.
            get
            {
                switch (PROT_IND_CA_TPA8)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD8SC
        {
            // RTD 8 SC lamp, read from PROT_IND_NCA_SCKT8.
            get
            {
                switch (PROT_IND_NCA_SCKT8)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRTD8OP
        {
            // RTD 8 OP lamp, the last of the 32 RTD lamps, read from PROT_IND_NCA_OCKT8.
            get
            {
                switch (PROT_IND_NCA_OCKT8)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }

        public string indicatorRegulator3VSupply
        {
            // Start of the self-check lamps. These read the numbered PROT_IND_NCS_ST and
            // PROT_IND_NCA_ST statuses plus the watchdog and health statuses, each with the
            // standard GeneratorStatus colours.
            get
            {
                switch (PROT_IND_NCS_ST01)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRegulator5VSupply
        {
            // Lamp for PROT_IND_NCS_ST02.
            get
            {
                switch (PROT_IND_NCS_ST02)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorRegulator9VSupply
        {
            // Lamp for PROT_IND_NCS_ST03.
            get
            {
                switch (PROT_IND_NCS_ST03)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorMemoryChecksumProgram
        {
            // Lamp for PROT_IND_NCS_ST04.
            get
            {
                switch (PROT_IND_NCS_ST04)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorMemoryChecksumFactory
        {
            // Lamp for PROT_IND_NCS_ST05.
            get
            {
                switch (PROT_IND_NCS_ST05)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorZeroFieldCurrent
        {
            // Lamp for PROT_IND_NCS_ST06.
            get
            {
                switch (PROT_IND_NCS_ST06)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorWatchdogResetCounter
        {
            // Lamp for PROT_IND_NCS_ST07.
            get
            {
                switch (PROT_IND_NCS_ST07)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorSoftwareWatchdog
        {
            // Lamp for PROT_IND_NCA_SWD.
            get
            {
                switch (PROT_IND_NCA_SWD)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorLEDSegmentCurrent
        {
            // Lamp for PROT_IND_NCA_ST08.
            get
            {
                switch (PROT_IND_NCA_ST08)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorDVROverallHealth
        {
            // Lamp for PROT_IND_NCS_HEALTH.
            get
            {
                switch (PROT_IND_NCS_HEALTH)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }
        public string indicatorHardwareWatchdog
        {
            // Lamp for PROT_IND_NCA_HWD, the last name in the Group0x31XXChanged list.
            get
            {
                switch (PROT_IND_NCA_HWD)
                {
                    case DVR.GeneratorStatus.ALARM:
                        return "pack://application:,,,/Resources/YellowLEDOn.gif";
                    case DVR.GeneratorStatus.DISABLED:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                    case DVR.GeneratorStatus.FAULT:
                        return "pack://application:,,,/Resources/RedLEDOn.gif";
                    case DVR.GeneratorStatus.OK:
                        return "pack://application:,,,/Resources/GreenLEDOn.gif";
                    default:
                        return "pack://application:,,,/Resources/GreyLED.gif";
                }
            }
        }

        // read only properties
        public string GEN_VBA => _dvr.GEN_VUNITS == 0 ? _dvr.GEN_VBA.ToString(FORMAT_ONE_DECIMAL_POINT) : _dvr.GEN_VBA.ToString(FORMAT_TWO_DECIMAL_POINTS);
        /// <summary>
        /// Each of the seven generator voltage strings checks the GEN_VUNITS flag at the moment it
        /// is read: 0 gives one decimal and any other value gives two. For example, 479.96 reads
        /// "480.0" with the flag at 0, and 0.48 reads "0.48" otherwise. VOLTAGE_UNITS and
        /// GEN_VOLTAGE_UNITS test the same flag, so a value and its unit label agree as long as
        /// both are refreshed in the same pass.
        /// </summary>
        public string GEN_VBC => _dvr.GEN_VUNITS == 0 ? _dvr.GEN_VBC.ToString(FORMAT_ONE_DECIMAL_POINT) : _dvr.GEN_VBC.ToString(FORMAT_TWO_DECIMAL_POINTS);
        public string GEN_VCA => _dvr.GEN_VUNITS == 0 ? _dvr.GEN_VCA.ToString(FORMAT_ONE_DECIMAL_POINT) : _dvr.GEN_VCA.ToString(FORMAT_TWO_DECIMAL_POINTS);
        public string GEN_VAVG => _dvr.GEN_VUNITS == 0 ? _dvr.GEN_VAVG.ToString(FORMAT_ONE_DECIMAL_POINT) : _dvr.GEN_VAVG.ToString(FORMAT_TWO_DECIMAL_POINTS);
        public string GEN_VA => _dvr.GEN_VUNITS == 0 ? _dvr.GEN_VA.ToString(FORMAT_ONE_DECIMAL_POINT) : _dvr.GEN_VA.ToString(FORMAT_TWO_DECIMAL_POINTS);
        public string GEN_VB => _dvr.GEN_VUNITS == 0 ? _dvr.GEN_VB.ToString(FORMAT_ONE_DECIMAL_POINT) : _dvr.GEN_VB.ToString(FORMAT_TWO_DECIMAL_POINTS);
        public string GEN_VC => _dvr.GEN_VUNITS == 0 ? _dvr.GEN_VC.ToString(FORMAT_ONE_DECIMAL_POINT) : _dvr.GEN_VC.ToString(FORMAT_TWO_DECIMAL_POINTS);
        /// <summary>
        /// The flag is shown as its raw number. Everything else in this class treats it only as
        /// zero versus non-zero.
        /// </summary>
        public string GEN_VUNITS => _dvr.GEN_VUNITS.ToString();
        /// <summary>
        /// Generator currents pass through as unsigned integers with no formatting or unit switch.
        /// </summary>
        public ushort GEN_IA => _dvr.GEN_IA;
        public ushort GEN_IB => _dvr.GEN_IB;
        public ushort GEN_IC => _dvr.GEN_IC;
        public ushort GEN_IAVG => _dvr.GEN_IAVG;
        public double GEN_VUTIL => _dvr.GEN_VUTIL;
        /// <summary>
        /// "V (rms)" when the flag is 0 and "kV (rms)" for any other value, matching the decimals
        /// chosen for the voltage strings.
        /// </summary>
        public string VOLTAGE_UNITS => _dvr.GEN_VUNITS == 0 ? "V (rms)" : "kV (rms)";
        /// <summary>
        /// Short form of the same unit choice, without the "(rms)" suffix.
        /// </summary>
        public string GEN_VOLTAGE_UNITS => _dvr.GEN_VUNITS == 0 ? "V" : "kV";
        /// <summary>
        /// Power values and power factor pass through from the model without any formatting.
        /// </summary>
        public double GEN_P => _dvr.GEN_P;
        public double GEN_S => _dvr.GEN_S;
        public double GEN_Q => _dvr.GEN_Q;
        public double GEN_PF => _dvr.GEN_PF;

        /// <summary>
        /// Regulator readings are plain doubles taken from the model with no unit switch.
        /// </summary>
        public double REG_VBA => _dvr.REG_VBA;
        public double REG_VBC => _dvr.REG_VBC;
        public double REG_VCA => _dvr.REG_VCA;
        public double REG_VAVG => _dvr.REG_VAVG;
        public double REG_VA => _dvr.REG_VA;
        public double REG_VB => _dvr.REG_VB;
        public double REG_VC => _dvr.REG_VC;
        public double REG_V_PMG => _dvr.REG_V_PMG;
        /// <summary>
        /// This property is virtual, like REG_IC, REG_VUTIL and M_DVR_VBAT, so a derived view model
        /// can supply its own value while keeping the same binding name.
        /// </summary>
        public virtual double REG_IA => _dvr.REG_IA;
        public double REG_IB => _dvr.REG_IB;
        public virtual double REG_IC => _dvr.REG_IC;
        public double REG_IAVG => _dvr.REG_IAVG;
        public double REG_P => _dvr.REG_P;
        public double REG_S => _dvr.REG_S;
        public double REG_Q => _dvr.REG_Q;
        public double REG_AUX_BIAS => _dvr.REG_AUX_BIAS;            // Converted already
        public double REG_CAN_BIAS => _dvr.REG_CAN_BIAS;            // Converted already
        public double REG_CONT_BIAS => _dvr.REG_CONT_BIAS;          // Converted already
        public double REG_DROOP_BIAS => _dvr.REG_DROOP_BIAS;        // Converted already
        public double REG_STEP_BIAS
        {
            get
            {
                // Shows the model's absolute step bias as a percentage of the set point, clamped
                // to plus or minus 10. For example, a bias of 24 with a set point of 480 reads
                // 5.0, and a bias of 60 gives 12.5, which reads 10.0.
                double percentRetVal = 0.0;

                // A zero set point leaves the result at 0.0. The double division would otherwise
                // give infinity or NaN instead of throwing.
                if (_dvr.CFG_AVR_SP != 0.0)
                {
                    percentRetVal = (_dvr.REG_STEP_BIAS / _dvr.CFG_AVR_SP) * 100;
                }

                // Restrict the amount to settable range
                if (percentRetVal > 10.0)
                {
                    // The clamp applies only to what is reported; the bias stored in the model
                    // keeps whatever size was written.
                    percentRetVal = 10.0;
                }
                else if (percentRetVal < -10.0)
                {
                    // For example, a bias of -72 at a set point of 480 is -15 %, which reads
                    // -10.0.
                    percentRetVal = -10.0;
                }

                return percentRetVal;
            }
            set
            {
                // Inverse of the getter: the percentage is turned back into an absolute bias using
                // the current set point, so 5 with CFG_AVR_SP at 480 stores 24.0. No clamp is
                // applied here, so writing 12.5 stores 60.0 while the property then reads back 10.
                double stepBiasValue = CFG_AVR_SP * (value / 100.0);

                _dvr.REG_STEP_BIAS = stepBiasValue;
                // Re-announced straight away so a bound control shows the clamped reading computed
                // from the value just stored.
                OnPropertyChanged(nameof(REG_STEP_BIAS));
            }
        }
        public double REG_CNTRL_IN => _dvr.REG_CNTRL_IN;
        public virtual double REG_VUTIL => _dvr.REG_VUTIL;

        /// <summary>
        /// Field, auxiliary, temperature, speed and frequency readings are passed through
        /// unchanged; M_DVR_TEMP is not converted by TemperatureUnit.
        /// </summary>
        public double M_I_FIELD => _dvr.M_I_FIELD;
        public double M_V_FIELD => _dvr.M_V_FIELD;
        public double M_V_AUX => _dvr.M_V_AUX;
        public short M_DVR_TEMP => _dvr.M_DVR_TEMP;
        public ushort M_GEN_SPEED => _dvr.M_GEN_SPEED;
        public double M_GEN_FREQ => _dvr.M_GEN_FREQ;
        public double M_EX_FREQ => _dvr.M_EX_FREQ;
        public IList<DVR.PhaseSequencing> M_PHASE_SEQ_LIST
        {
            get
            {
                // A new list is built on every read, containing every PhaseSequencing value in the
                // order Enum.GetValues returns them, which is sorted by underlying value. A
                // ReadingsChanged pass therefore hands the view a fresh list each time.
                IList<DVR.PhaseSequencing> coll = new List<DVR.PhaseSequencing>();

                foreach (DVR.PhaseSequencing enumvalue in Enum.GetValues(typeof(DVR.PhaseSequencing)))
                {
                    coll.Add(enumvalue);
                }

                return coll;
            }
        }
        /// <summary>
        /// The model's current phase sequence, shown as one entry of M_PHASE_SEQ_LIST.
        /// </summary>
        public DVR.PhaseSequencing M_PHASE_SEQ => _dvr.M_PHASE_SEQ;
        /// <summary>
        /// Supply voltages pass straight through; M_DVR_VBAT is virtual.
        /// </summary>
        public double M_DVR_V3_3 => _dvr.M_DVR_V3_3;
        public double M_DVR_V5_0 => _dvr.M_DVR_V5_0;
        public double M_DVR_V9_0 => _dvr.M_DVR_V9_0;
        public virtual double M_DVR_VBAT => _dvr.M_DVR_VBAT;

        /// <summary>
        /// Digital input states pass through as DigitalInputStatus enums for the view to style.
        /// </summary>
        public DVR.DigitalInputStatus IND_DIGITAL_IN_15 => _dvr.IND_DIGITAL_IN_15;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_14 => _dvr.IND_DIGITAL_IN_14;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_13 => _dvr.IND_DIGITAL_IN_13;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_12 => _dvr.IND_DIGITAL_IN_12;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_11 => _dvr.IND_DIGITAL_IN_11;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_06 => _dvr.IND_DIGITAL_IN_06;

        /// <summary>
        /// These PROT_IND_ pass-throughs feed the lamp image properties above. ReadingsChanged
        /// announces them together with the images.
        /// </summary>
        public DVR.GeneratorStatus PROT_IND_CS_OV => _dvr.PROT_IND_CS_OV;
        public DVR.GeneratorStatus PROT_IND_CS_UV => _dvr.PROT_IND_CS_UV;
        public DVR.GeneratorStatus PROT_IND_CS_OE => _dvr.PROT_IND_CS_OE;
        public DVR.GeneratorStatus PROT_IND_CS_UE => _dvr.PROT_IND_CS_UE;
        public DVR.LimitStatus PROT_IND_LIM_FCL => _dvr.PROT_IND_LIM_FCL;
        public DVR.GeneratorStatus PROT_IND_CS_VIMB => _dvr.PROT_IND_CS_VIMB;
        public DVR.GeneratorStatus PROT_IND_CS_RP => _dvr.PROT_IND_CS_RP;
        public DVR.GeneratorStatus PROT_IND_CS_OT1 => _dvr.PROT_IND_CS_OT1;
        public DVR.GeneratorStatus PROT_IND_CS_OT2 => _dvr.PROT_IND_CS_OT2;
        public DVR.GeneratorStatus PROT_IND_CS_OT3 => _dvr.PROT_IND_CS_OT3;
        public DVR.GeneratorStatus PROT_IND_CS_OT4 => _dvr.PROT_IND_CS_OT4;
        public DVR.GeneratorStatus PROT_IND_CS_OT5 => _dvr.PROT_IND_CS_OT5;
        public DVR.GeneratorStatus PROT_IND_CS_OT6 => _dvr.PROT_IND_CS_OT6;
        public DVR.GeneratorStatus PROT_IND_CS_OT7 => _dvr.PROT_IND_CS_OT7;
        public DVR.GeneratorStatus PROT_IND_CS_OT8 => _dvr.PROT_IND_CS_OT8;

        public DVR.GeneratorStatus PROT_IND_NCS_LOS => _dvr.PROT_IND_NCS_LOS;
        public DVR.GeneratorStatus PROT_IND_NCS_PAR_START => _dvr.PROT_IND_NCS_PAR_START;
        public DVR.GeneratorStatus PROT_IND_NCS_PAR_SHUT => _dvr.PROT_IND_NCS_PAR_SHUT;
        public DVR.LimitStatus PROT_IND_LIM_UF => _dvr.PROT_IND_LIM_UF;
        public DVR.GeneratorStatus PROT_IND_NCS_IFOC => _dvr.PROT_IND_NCS_IFOC;
        public DVR.GeneratorStatus PROT_IND_NCS_HEALTH => _dvr.PROT_IND_NCS_HEALTH;
        public DVR.GeneratorStatus PROT_IND_NCS_DVR_OT => _dvr.PROT_IND_NCS_DVR_OT;
        public DVR.GeneratorStatus PROT_IND_NCS_ST01 => _dvr.PROT_IND_NCS_ST01;
        public DVR.GeneratorStatus PROT_IND_NCS_ST02 => _dvr.PROT_IND_NCS_ST02;
        public DVR.GeneratorStatus PROT_IND_NCS_ST03 => _dvr.PROT_IND_NCS_ST03;
        public DVR.GeneratorStatus PROT_IND_NCS_ST04 => _dvr.PROT_IND_NCS_ST04;
        public DVR.GeneratorStatus PROT_IND_NCS_ST05 => _dvr.PROT_IND_NCS_ST05;
        public DVR.GeneratorStatus PROT_IND_NCS_ST06 => _dvr.PROT_IND_NCS_ST06;
        public DVR.GeneratorStatus PROT_IND_NCS_ST07 => _dvr.PROT_IND_NCS_ST07;

        /// <summary>
        /// The CA_TPA1 to CA_TPA8 values feed the RTD pre-alarm lamps.
        /// </summary>
        public DVR.GeneratorStatus PROT_IND_CA_LOCAN => _dvr.PROT_IND_CA_LOCAN;
        public DVR.GeneratorStatus PROT_IND_CA_TPA1 => _dvr.PROT_IND_CA_TPA1;
        public DVR.GeneratorStatus PROT_IND_CA_TPA2 => _dvr.PROT_IND_CA_TPA2;
        public DVR.GeneratorStatus PROT_IND_CA_TPA3 => _dvr.PROT_IND_CA_TPA3;
        public DVR.GeneratorStatus PROT_IND_CA_TPA4 => _dvr.PROT_IND_CA_TPA4;
        public DVR.GeneratorStatus PROT_IND_CA_TPA5 => _dvr.PROT_IND_CA_TPA5;
        public DVR.GeneratorStatus PROT_IND_CA_TPA6 => _dvr.PROT_IND_CA_TPA6;
        public DVR.GeneratorStatus PROT_IND_CA_TPA7 => _dvr.PROT_IND_CA_TPA7;
        public DVR.GeneratorStatus PROT_IND_CA_TPA8 => _dvr.PROT_IND_CA_TPA8;

        public DVR.GeneratorStatus PROT_IND_NCA_SWD => _dvr.PROT_IND_NCA_SWD;
        public DVR.GeneratorStatus PROT_IND_NCA_HWD => _dvr.PROT_IND_NCA_HWD;
        public DVR.GeneratorStatus PROT_IND_NCA_ST08 => _dvr.PROT_IND_NCA_ST08;

        /// <summary>
        /// PROT_IND_LIM_V_MATCH and the remaining digital inputs pass through the same way.
        /// </summary>
        public DVR.LimitStatus PROT_IND_LIM_PL => _dvr.PROT_IND_LIM_PL;
        public DVR.LimitStatus PROT_IND_LIM_V_MATCH => _dvr.PROT_IND_LIM_V_MATCH;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_10 => _dvr.IND_DIGITAL_IN_10;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_09 => _dvr.IND_DIGITAL_IN_09;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_08 => _dvr.IND_DIGITAL_IN_08;
        public DVR.DigitalInputStatus IND_DIGITAL_IN_07 => _dvr.IND_DIGITAL_IN_07;
        public DVR.GeneratorStatus PROT_IND_NCA_ST09 => _dvr.PROT_IND_NCA_ST09;
        public DVR.GeneratorStatus PROT_IND_NCA_AUX_LOS => _dvr.PROT_IND_NCA_AUX_LOS;
        public DVR.GeneratorStatus PROT_IND_NCA_BAT_LOW => _dvr.PROT_IND_NCA_BAT_LOW;

        /// <summary>
        /// The open-circuit statuses (OCKT) and short-circuit statuses (SCKT) feed the OP and SC
        /// lamps of each RTD channel.
        /// </summary>
        public DVR.GeneratorStatus PROT_IND_NCA_OCKT1 => _dvr.PROT_IND_NCA_OCKT1;
        public DVR.GeneratorStatus PROT_IND_NCA_OCKT2 => _dvr.PROT_IND_NCA_OCKT2;
        public DVR.GeneratorStatus PROT_IND_NCA_OCKT3 => _dvr.PROT_IND_NCA_OCKT3;
        public DVR.GeneratorStatus PROT_IND_NCA_OCKT4 => _dvr.PROT_IND_NCA_OCKT4;
        public DVR.GeneratorStatus PROT_IND_NCA_OCKT5 => _dvr.PROT_IND_NCA_OCKT5;
        public DVR.GeneratorStatus PROT_IND_NCA_OCKT6 => _dvr.PROT_IND_NCA_OCKT6;
        public DVR.GeneratorStatus PROT_IND_NCA_OCKT7 => _dvr.PROT_IND_NCA_OCKT7;
        public DVR.GeneratorStatus PROT_IND_NCA_OCKT8 => _dvr.PROT_IND_NCA_OCKT8;
        public DVR.GeneratorStatus PROT_IND_NCA_SCKT1 => _dvr.PROT_IND_NCA_SCKT1;
        public DVR.GeneratorStatus PROT_IND_NCA_SCKT2 => _dvr.PROT_IND_NCA_SCKT2;
        public DVR.GeneratorStatus PROT_IND_NCA_SCKT3 => _dvr.PROT_IND_NCA_SCKT3;
        public DVR.GeneratorStatus PROT_IND_NCA_SCKT4 => _dvr.PROT_IND_NCA_SCKT4;
        public DVR.GeneratorStatus PROT_IND_NCA_SCKT5 => _dvr.PROT_IND_NCA_SCKT5;
        public DVR.GeneratorStatus PROT_IND_NCA_SCKT6 => _dvr.PROT_IND_NCA_SCKT6;
        public DVR.GeneratorStatus PROT_IND_NCA_SCKT7 => _dvr.PROT_IND_NCA_SCKT7;
        public DVR.GeneratorStatus PROT_IND_NCA_SCKT8 => _dvr.PROT_IND_NCA_SCKT8;

        public short M_RTD_T1
        {
            get 
            { 
                // Raw value from the model, shown unchanged in Celsius mode.
                short retVal = _dvr.M_RTD_T1;
                if (TemperatureUnit == TemperatureUnits.F)
                {
                    // retVal * 9 / 5 is computed in int, so the division drops the fraction before
                    // 32.0 is added. For example, 21 gives 189 / 5 = 37, then 69.0, then 69, and
                    // -7 gives -63 / 5 = -12, then 20. Math.Truncate then leaves a whole number
                    // for the cast to short.
                    retVal = (short)Math.Truncate((retVal * 9 / 5) + 32.0);
                }

                return retVal;
            }
        }
        public short M_RTD_T2
        {
            get
            {
                // Same conversion as M_RTD_T1, applied to channel 2.
                short retVal = _dvr.M_RTD_T2;
                if (TemperatureUnit == TemperatureUnits.F)
                {
                    retVal = (short)Math.Truncate((retVal * 9 / 5) + 32.0);
                }
                
                return retVal;
            }
        }
        public short M_RTD_T3
        {
            get
            {
                // Same conversion as M_RTD_T1, applied to channel 3.
                short retVal = _dvr.M_RTD_T3;
                if (TemperatureUnit == TemperatureUnits.F)
                {
                    retVal = (short)Math.Truncate((retVal * 9 / 5) + 32.0);
                }
                
                return retVal;
            }
        }
        public short M_RTD_T4
        {
            get
            {
                // Same conversion as M_RTD_T1, applied to channel 4.
                short retVal = _dvr.M_RTD_T4;
                if (TemperatureUnit == TemperatureUnits.F)
                {
                    retVal = (short)Math.Truncate((retVal * 9 / 5) + 32.0);
                }
                
                return retVal;
            }
        }
        public short M_RTD_T5
        {
            get
            {
                // Same conversion as M_RTD_T1, applied to channel 5.
                short retVal = _dvr.M_RTD_T5;
                if (TemperatureUnit == TemperatureUnits.F)
                {
                    retVal = (short)Math.Truncate((retVal * 9 / 5) + 32.0);
                }
                
                return retVal;
            }
        }
        public short M_RTD_T6
        {
            get
            {
                // Same conversion as M_RTD_T1, applied to channel 6.
                short retVal = _dvr.M_RTD_T6;
                if (TemperatureUnit == TemperatureUnits.F)
                {
                    retVal = (short)Math.Truncate((retVal * 9 / 5) + 32.0);
                }
                
                return retVal;
            }
        }
        public short M_RTD_T7
        {
            get
            {
                // Same conversion as M_RTD_T1, applied to channel 7.
                short retVal = _dvr.M_RTD_T7;
                if (TemperatureUnit == TemperatureUnits.F)
                {
                    retVal = (short)Math.Truncate((retVal * 9 / 5) + 32.0);
                }
                
                return retVal;
            }
        }
        public short M_RTD_T8
        {
            get
            {
                // Same conversion as M_RTD_T1, applied to channel 8. A unit switch re-reads all
                // eight through Group0x40XXChanged.
                short retVal = _dvr.M_RTD_T8;
                if (TemperatureUnit == TemperatureUnits.F)
                {
                    retVal = (short)Math.Truncate((retVal * 9 / 5) + 32.0);
                }
                
                return retVal;
            }
        }

        // Frontend read / write properties
        public string PROT_LABEL_1
        {
            // Returns the label as stored in the model, including any trailing spaces added by the
            // setter.
            get
            {
                return _dvr.PROT_LABEL_1;
            }
            // PadRight(8) fills shorter text with spaces up to 8 characters, so "RTD1" is stored
            // with four trailing spaces. Longer text is passed on uncut, and a null value throws
            // NullReferenceException before the model is touched. The setter raises no
            // notification.
            set
            {
                _dvr.PROT_LABEL_1 = value.PadRight(8);
            }
        }

        public string PROT_LABEL_2
        {
            get
            {
                return _dvr.PROT_LABEL_2;
            }
            // Same padding rule as PROT_LABEL_1, written to the second label.
            set
            {
                _dvr.PROT_LABEL_2 = value.PadRight(8);
            }
        }

        public string PROT_LABEL_3
        {
            get
            {
                return _dvr.PROT_LABEL_3;
            }
            // Same padding rule, written to the third label.
            set
            {
                _dvr.PROT_LABEL_3 = value.PadRight(8);
            }
        }

        public string PROT_LABEL_4
        {
            get
            {
                return _dvr.PROT_LABEL_4;
            }
            // Same padding rule, written to the fourth label.
            set
            {
                _dvr.PROT_LABEL_4 = value.PadRight(8);
            }
        }

        public string PROT_LABEL_5
        {
            get
            {
                return _dvr.PROT_LABEL_5;
            }
            // Same padding rule, written to the fifth label.
            set
            {
                _dvr.PROT_LABEL_5 = value.PadRight(8);
            }
        }

        public string PROT_LABEL_6
        {
            get
            {
                return _dvr.PROT_LABEL_6;
            }
            // Same padding rule, written to the sixth label.
            set
            {
                _dvr.PROT_LABEL_6 = value.PadRight(8);
            }
        }

        public string PROT_LABEL_7
        {
            get
            {
                return _dvr.PROT_LABEL_7;
            }
            // Same padding rule, written to the seventh label.
            set
            {
                _dvr.PROT_LABEL_7 = value.PadRight(8);
            }
        }

        public string PROT_LABEL_8
        {
            get
            {
                return _dvr.PROT_LABEL_8;
            }
            // Same padding rule, written to the eighth label.
            set
            {
                _dvr.PROT_LABEL_8 = value.PadRight(8);
            }
        }

        public DVR.SimulatedPowerStatus CFG_SIM_PF_MODE
        {
            get
            {
                return _dvr.CFG_SIM_PF_MODE;
            }
            // This setter writes the model with no notification. PowerIsNormal and
            // PowerIsSimulated are the setters that also refresh the dependent controls.
            set
            {
                _dvr.CFG_SIM_PF_MODE = value;
            }
        }

        public double CFG_SIM_PF_SP
        {
            get
            {
                return _dvr.CFG_SIM_PF_SP;
            }
            // The typed value goes straight into the model with no range check. The view shows the
            // model's value again only when Group0x63XXChanged announces this property.
            set
            {
                _dvr.CFG_SIM_PF_SP = value;
            }
        }

        public double CFG_AVR_SP
        {
            get
            {
                return _dvr.CFG_AVR_SP;
            }
            // The set point is also the divisor and multiplier for REG_STEP_BIAS, so changing it
            // changes the percentage reported for the same stored bias. For example, a bias of 24
            // reads 5 at a set point of 480 and 4 at 600.
            set
            {
                _dvr.CFG_AVR_SP = value;
            }
        }

        /// <summary>
        /// This auto-property has no notification of its own; the connection handler resets it and
        /// announces it explicitly.
        /// </summary>
        public bool StepFunctionEnabledChecked { get; set; }

        protected override void SetupCommands()
        {
            // Relay wraps the parameterless handlers, and RelayCommand<double> hands the bound
            // command parameter to the two apply handlers as a double.
            VoltageStepBiasDisableCommand = new Relay(param => VoltageStepBiasDisableCommandClicked());
            VoltageSetPointApplyCommand = new RelayCommand<double>(VoltageSetPointApplyCommandClicked);
            VoltageSetPointUndoCommand = new Relay(param => VoltageSetPointUndoCommandClicked());
            StepChangeClearCommand = new Relay(param => StepChangeClearCommandClicked());
            StepChangeApplyCommand = new Relay(param => StepChangeApplyCommandClicked());
            // Fires SimPFMode so a subscriber can react after the radio pair has changed the mode
            // in the model.
            SimPFModeCommand = new Relay(param => this.SimPFModeChanged());
            SimPFApplyCommand = new RelayCommand<double>(SimPFApplyCommandClicked);
        }

        public void UpdateUI()
        {
            // Each hook is run once. The first five reach ReadingsChanged, so the reflection pass
            // runs five times, and only the Group0x20XXChanged call includes REG_STEP_BIAS.
            Group0x10XXChanged();
            Group0x11XXChanged();
            // Passing true is what makes the step bias entry take the device value here, which the
            // periodic hooks leave alone.
            Group0x20XXChanged(true);
            Group0x30XXChanged();
            Group0x31XXChanged();
            Group0x40XXChanged();
            // Group0x54XXChanged is not overridden in this class, so the base behaviour runs.
            Group0x54XXChanged();
            // Runs last, refreshing the set-point entries and retaking the undo snapshot from the
            // model.
            Group0x63XXChanged();
        }

        public override void Group0x10XXChanged()
        {
            // refreshAll is false, so REG_STEP_BIAS is left out of this pass.
            ReadingsChanged(false);
        }

        public override void Group0x11XXChanged()
        {
            // Same pass as Group0x10XXChanged, without the step bias.
            ReadingsChanged(false);
        }

        public override void Group0x20XXChanged(bool refreshAll)
        {
            // The only hook whose caller chooses whether REG_STEP_BIAS is included; UpdateUI
            // passes true.
            ReadingsChanged(refreshAll);
        }

        public override void Group0x30XXChanged()
        {
            // Same pass as Group0x10XXChanged, without the step bias.
            ReadingsChanged(false);
        }

        public override void Group0x40XXChanged()
        {
            // Also reached from the temperature unit setters, which rely on this full pass to
            // recompute the RTD values.
            ReadingsChanged(false);
        }

        // Every value read each cycle; not the entry boxes, whose text the user may be typing: the set point and
        // simulated PF are refreshed by the 0x63 hook, the step change only when everything was read.
        private void ReadingsChanged(bool refreshAll)
        {
            // GetProperties returns the public properties of this type and of its base classes.
            // The pass therefore also announces base-class properties, the command properties and
            // every lamp image, and any new public property joins it automatically. CFG_AVR_SP and
            // CFG_SIM_PF_SP are skipped whatever the flag; REG_STEP_BIAS is skipped only when
            // refreshAll is false.
            foreach (var property in typeof(MeteringViewModel).GetProperties())
            {
                if (property.Name != nameof(CFG_AVR_SP) && property.Name != nameof(CFG_SIM_PF_SP) && (refreshAll || property.Name != nameof(REG_STEP_BIAS)))
                {
                    OnPropertyChanged(property.Name);
                }
            }
        }

        public override void Group0x31XXChanged()
        {
            // Lamp images are announced by name, not by reflection, so a new lamp property must be
            // added to this list to refresh on this hook. A ReadingsChanged pass reaches it either
            // way.
            OnPropertyChanged(nameof(indicatorFieldOverExcitation));
            OnPropertyChanged(nameof(indicatorFieldUnderExcitation));
            OnPropertyChanged(nameof(indicatorGeneratorOverVoltage));
            OnPropertyChanged(nameof(indicatorGeneratorUnderVoltage));
            OnPropertyChanged(nameof(indicatorGeneratorVoltageImbalance));
            OnPropertyChanged(nameof(indicatorGeneratorLossOfSensing));
            OnPropertyChanged(nameof(indicatorInstantaneousFieldOverCurrent));
            OnPropertyChanged(nameof(indicatorDVROverTemperature));
            OnPropertyChanged(nameof(indicatorGeneratorReversePower));
            OnPropertyChanged(nameof(indicatorFieldCurrentLimit));
            OnPropertyChanged(nameof(indicatorGeneratorUnderFrequency));
            OnPropertyChanged(nameof(indicatorGeneratorParallelingShutdown));
            OnPropertyChanged(nameof(indicatorGeneratorStartUp));
            OnPropertyChanged(nameof(indicatorGeneratorPowerLimit));
            OnPropertyChanged(nameof(indicatorLossOfAuxControlCurrent));
            OnPropertyChanged(nameof(indicatorRealTimeClockBatteryLow));
            OnPropertyChanged(nameof(indicatorGeneratorBatteryLowVoltage));
            OnPropertyChanged(nameof(indicatorLossOfCANCommunication));
            OnPropertyChanged(nameof(indicatorRTD1OTAlarm));
            OnPropertyChanged(nameof(indicatorRTD1PreAlarm));
            OnPropertyChanged(nameof(indicatorRTD1SC));
            OnPropertyChanged(nameof(indicatorRTD1OP));
            OnPropertyChanged(nameof(indicatorRTD2OTAlarm));
            OnPropertyChanged(nameof(indicatorRTD2PreAlarm));
            OnPropertyChanged(nameof(indicatorRTD2SC));
            OnPropertyChanged(nameof(indicatorRTD2OP));
            OnPropertyChanged(nameof(indicatorRTD3OTAlarm));
            OnPropertyChanged(nameof(indicatorRTD3PreAlarm));
            OnPropertyChanged(nameof(indicatorRTD3SC));
            OnPropertyChanged(nameof(indicatorRTD3OP));
            OnPropertyChanged(nameof(indicatorRTD4OTAlarm));
            OnPropertyChanged(nameof(indicatorRTD4PreAlarm));
            OnPropertyChanged(nameof(indicatorRTD4SC));
            OnPropertyChanged(nameof(indicatorRTD4OP));
            OnPropertyChanged(nameof(indicatorRTD5OTAlarm));
            OnPropertyChanged(nameof(indicatorRTD5PreAlarm));
            OnPropertyChanged(nameof(indicatorRTD5SC));
            OnPropertyChanged(nameof(indicatorRTD5OP));
            OnPropertyChanged(nameof(indicatorRTD6OTAlarm));
            OnPropertyChanged(nameof(indicatorRTD6PreAlarm));
            OnPropertyChanged(nameof(indicatorRTD6SC));
            OnPropertyChanged(nameof(indicatorRTD6OP));
            OnPropertyChanged(nameof(indicatorRTD7OTAlarm));
            OnPropertyChanged(nameof(indicatorRTD7PreAlarm));
            OnPropertyChanged(nameof(indicatorRTD7SC));
            OnPropertyChanged(nameof(indicatorRTD7OP));
            OnPropertyChanged(nameof(indicatorRTD8OTAlarm));
            OnPropertyChanged(nameof(indicatorRTD8PreAlarm));
            OnPropertyChanged(nameof(indicatorRTD8SC));
            OnPropertyChanged(nameof(indicatorRTD8OP));
            OnPropertyChanged(nameof(indicatorRegulator3VSupply));
            OnPropertyChanged(nameof(indicatorRegulator5VSupply));
            OnPropertyChanged(nameof(indicatorRegulator9VSupply));
            OnPropertyChanged(nameof(indicatorMemoryChecksumProgram));
            OnPropertyChanged(nameof(indicatorMemoryChecksumFactory));
            OnPropertyChanged(nameof(indicatorZeroFieldCurrent));
            OnPropertyChanged(nameof(indicatorWatchdogResetCounter));
            OnPropertyChanged(nameof(indicatorSoftwareWatchdog));
            OnPropertyChanged(nameof(indicatorLEDSegmentCurrent));
            OnPropertyChanged(nameof(indicatorDVROverallHealth));
            OnPropertyChanged(nameof(indicatorHardwareWatchdog));
        }

        public override void Group0x63XXChanged()
        {
            // The entry values are announced here rather than in ReadingsChanged, so they change
            // only when this hook runs.
            OnPropertyChanged(nameof(CFG_SIM_PF_SP));
            OnPropertyChanged(nameof(CFG_AVR_SP));

            // The radio pair and the two dependent controls are refreshed together, so the visible
            // state follows a mode changed on the device.
            OnPropertyChanged(nameof(PowerIsNormal));
            OnPropertyChanged(nameof(PowerIsSimulated));
            OnPropertyChanged(nameof(indicatorSimulatedReactivePowerVisible));
            OnPropertyChanged(nameof(indicatorSimulatedReactivePowerEnabled));
            // The snapshot is taken from the model, and CFG_AVR_SP writes the model directly. A
            // value typed into the set point before this hook runs therefore becomes what undo
            // restores.
            voltageSetPoint = _dvr.CFG_AVR_SP;
        }

        /// <summary>
        /// Created once in SetupCommands; the private setters keep the bindings tied to those
        /// instances.
        /// </summary>
        public ICommand VoltageStepBiasDisableCommand { get; private set; }
        public ICommand VoltageSetPointApplyCommand { get; private set; }
        public ICommand VoltageSetPointUndoCommand { get; private set; }
        public ICommand StepChangeClearCommand { get; private set; }
        public ICommand StepChangeApplyCommand { get; private set; }
        public ICommand SimPFModeCommand { get; private set; }
        public ICommand SimPFApplyCommand { get; private set; }

        /// <summary>
        /// The handlers subscribed to these events carry out the actual actions. With no
        /// subscriber, the matching command does nothing.
        /// </summary>
        public event EventHandler StepBiasDisabled;
        public event EventHandler<DoubleEventArgs> VoltageSetPointApply;
        public event EventHandler StepChangeApply;
        public event EventHandler SimPFMode;
        public event EventHandler<DoubleEventArgs> SimPFApply;

        /// <summary>
        /// Writes the last snapshot back into the model and re-announces the set point.
        /// REG_STEP_BIAS depends on the set point but is recomputed only at its next announcement.
        /// </summary>
        public void VoltageSetPointUndoCommandClicked()
        {
            // Set set-point value to DVR Set point and update all dependants
            _dvr.CFG_AVR_SP = voltageSetPoint;
            OnPropertyChanged(nameof(CFG_AVR_SP));
        }

        public void VoltageStepBiasDisableCommandClicked()
        {
            // Both checks must pass: the event is not raised while the connection handler is
            // resetting the checkbox, nor when nobody is subscribed.
            if (!_ignoreStepFunctionCheckedEvent && StepBiasDisabled != null)
            {
                StepBiasDisabled(this, EventArgs.Empty);
            }
        }

        public void VoltageSetPointApplyCommandClicked(double voltageSetPoint)
        {
            // The parameter shadows the voltageSetPoint field, so an apply leaves the undo
            // snapshot unchanged; the value is only passed on in DoubleEventArgs.
            if (VoltageSetPointApply != null)
            {
                VoltageSetPointApply(this, new DoubleEventArgs(voltageSetPoint));
            }
        }

        public void StepChangeClearCommandClicked()
        {
            // Goes through the REG_STEP_BIAS setter, which stores 0.0 in the model because 0 % of
            // any set point is 0, and announces the property. No event is raised, so
            // StepChangeApply subscribers are not told of the clear.
            REG_STEP_BIAS = 0;
            OnPropertyChanged(nameof(REG_STEP_BIAS));
        }

        public void StepChangeApplyCommandClicked()
        {
            // Carries no value; a subscriber reads what it needs from the model, where the step
            // bias setter has already stored the absolute bias.
            if (StepChangeApply != null)
            {
                StepChangeApply(this, EventArgs.Empty);
            }
        }

        public void SimPFModeChanged()
        {
            // Raised by SimPFModeCommand, which the view binds alongside the PowerIsNormal and
            // PowerIsSimulated radio pair.
            if (SimPFMode != null)
            {
                SimPFMode(this, EventArgs.Empty);
            }
        }

        public void SimPFApplyCommandClicked(double simPFValue)
        {
            // Passes the value given to SimPFApplyCommand. CFG_SIM_PF_SP is left unchanged here.
            if (SimPFApply != null)
            {
                SimPFApply(this, new DoubleEventArgs(simPFValue));
            }
        }

        private void SetupSubscriptions()
        {
            // Subscribe to changes in status view model           
            Messenger.Default.Register<PropertyChangedMessage>(this, (message) =>
            {
                // Only "ConnectedStatus" is handled; any other message name falls through to the
                // default arm and is ignored.
                switch (message.Name)
                {
                    case "ConnectedStatus":
                        // The (bool) cast throws InvalidCastException if Value is not a boxed
                        // bool. A disconnect (false) leaves the checkbox as it is.
                        if ((bool)message.Value)
                        {
                            // The flag is set before the box is unticked and cleared after the
                            // announcement, so any command invoked by the binding during that
                            // synchronous update raises no StepBiasDisabled event.
                            _ignoreStepFunctionCheckedEvent = true;
                            StepFunctionEnabledChecked = false;
                            OnPropertyChanged(nameof(StepFunctionEnabledChecked));
                            _ignoreStepFunctionCheckedEvent = false;
                        }
                        break;

                    default:
                        break;
                }
            });
        }
    }
}
