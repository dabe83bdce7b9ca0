/*
 * Exposes the fields of the `_dvr` model to the configuration view, converting as it goes: enum
 * values become display strings, stored speeds can be shown in RPM, some written numbers are
 * rounded, and read-only register values are formatted by regulation mode. Nearly every property
 * reads and writes `_dvr` on each access instead of keeping its own copy. The exceptions are the
 * combo-box lists, `AdvancedConfigurationShowRPM` and the static square bitmaps. The digital-IO
 * polarity and mode setters first raise an event carrying the chosen enum value as an int, and
 * write `_dvr` only when it reports `IsOffline`. Pole count ties several properties together: the
 * four speed properties divide or multiply by `CFG_GEN_POLES`, whose getter sends a messenger
 * message on every read and whose setter re-notifies the speed properties when RPM display is on.
 */
using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace DVR_Portal_2_0.ViewModels
{
    internal partial class ConfigurationViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Status squares shared by all instances because they are static; `GetBitmap` picks one of
        /// the four by generator status.
        /// </summary>
        private static BitmapImage GreySquare;
        private static BitmapImage GreenSquare;
        private static BitmapImage YellowSquare;
        private static BitmapImage RedSquare;

        #endregion

        #region Properties

        #region ComboBox Lists

        /// <summary>
        /// Display items for the polarity combo boxes. `POL_DROOP_OFF`, `POL_EXC_OFF`,
        /// `POL_VAR_PF_OFF` and `POL_V_MATCH` read items 0 and 1 by index, while their setters
        /// compare against the literal "Active High". Reordering or renaming an entry therefore
        /// breaks the round trip.
        /// </summary>
        public List<string> DigitalIOPolaritiesDroop { get; } = new List<string>
        {
            "Active High",
            "Active Low",
        };

        /// <summary>
        /// Index 0 must stay "Retain" and index 1 "Reset": the `CFG_EXT_CONT_MODE` getter returns
        /// these by position and its setter matches the literal "Retain".
        /// </summary>
        public List<string> DigitalIOContactAdjustMode { get; } = new List<string>
        {
            "Retain",
            "Reset",
        };

        /// <summary>
        /// Index 0 must stay "Disabled" and index 1 "Enabled": the `CFG_PS_EDIT_MODE` getter
        /// returns these by position and its setter matches the literal "Disabled".
        /// </summary>
        public List<string> DigitalIOPresetsEditMode { get; } = new List<string>
        {
            "Disabled",
            "Enabled"
        };

        #endregion

        #region GENERAL CONFIGURATION

        #region BOOLEAN PROPERTIES

        /// <summary>
        /// Bool view of `PROT_EN_CS_OT6`. Any status other than `ENABLED` reads as false, and
        /// writing false always stores `DISABLED`.
        /// </summary>
        public bool RTD6OverTemperatureIsEnabled
        {
            get { return _dvr.PROT_EN_CS_OT6 == DVR.EnableStatus.ENABLED; }
            set
            {
                if (value)
                    _dvr.PROT_EN_CS_OT6 = DVR.EnableStatus.ENABLED;
                else
                    _dvr.PROT_EN_CS_OT6 = DVR.EnableStatus.DISABLED;
            }
        }
        /// <summary>
        /// Same mapping as the RTD6 flag, applied to `PROT_EN_CS_OT7`.
        /// </summary>
        public bool RTD7OverTemperatureIsEnabled
        {
            get { return _dvr.PROT_EN_CS_OT7 == DVR.EnableStatus.ENABLED; }
            set
            {
                if (value)
                    _dvr.PROT_EN_CS_OT7 = DVR.EnableStatus.ENABLED;
                else
                    _dvr.PROT_EN_CS_OT7 = DVR.EnableStatus.DISABLED;
            }
        }
        /// <summary>
        /// Same mapping as the RTD6 flag, applied to `PROT_EN_CS_OT8`.
        /// </summary>
        public bool RTD8OverTemperatureIsEnabled
        {
            get { return _dvr.PROT_EN_CS_OT8 == DVR.EnableStatus.ENABLED; }
            set
            {
                if (value)
                    _dvr.PROT_EN_CS_OT8 = DVR.EnableStatus.ENABLED;
                else
                    _dvr.PROT_EN_CS_OT8 = DVR.EnableStatus.DISABLED;
            }
        }

        #endregion

        #region CFG_AUX_LABEL

        /// <summary>
        /// Unit suffix for the auxiliary input, chosen by regulation mode. In VAR and PF modes
        /// digital input 11 decides. For example, in PF mode with input 11 `INACTIVE` the label is
        /// "pu", and with input 11 in any other state it is "V". A mode not listed gives an empty
        /// string.
        /// </summary>
        public string AuxInputLabel
        {
            get
            {
                switch (_dvr.CFG_REG_MODE)
                {
                    case DVR.RegulationMode.AVR3:
                    case DVR.RegulationMode.AVR1:
                        return "V";
                    case DVR.RegulationMode.FCR:
                        return "A";
                    case DVR.RegulationMode.VAR:
                        // Only the `INACTIVE` state gives "%"; every other input state falls to
                        // "V".
                        if (_dvr.IND_DIGITAL_IN_11 == DVR.DigitalInputStatus.INACTIVE)
                            return "%";
                        else
                            return "V";
                    case DVR.RegulationMode.PF:
                        if (_dvr.IND_DIGITAL_IN_11 == DVR.DigitalInputStatus.INACTIVE)
                            return "pu";
                        else
                            return "V";

                    // Any regulation mode not named above leaves the label blank instead of
                    // guessing a unit.
                    default:
                        return string.Empty;
                }
            }
        }

        #endregion

        #region IsRegulatorVoltageSPEnabled

        /// <summary>
        /// True in every regulation mode except FCR. It is computed on each read, so the view only
        /// sees a change when a notification for this name is raised.
        /// </summary>
        public bool IsRegulatorVoltageSPEnabled => _dvr.CFG_REG_MODE != DVR.RegulationMode.FCR;

        #endregion

        #region IsPresetsEditEnabled

        /// <summary>
        /// Recomputed from `_dvr` on each read. The `CFG_PS_EDIT_MODE` setter raises the change
        /// notification for this name so that bound controls re-check it.
        /// </summary>
        public bool IsPresetsEditEnabled => _dvr.CFG_PS_EDIT_MODE == DVR.PresetEditMode.ENABLED;
        #endregion

        #region STANDBY CHECK BOXES

        /// <summary>
        /// Settable only inside the class. When true, the four speed properties convert between the
        /// stored value and RPM using `CFG_GEN_POLES`.
        /// </summary>
        public bool AdvancedConfigurationShowRPM { get; private set; }

        /// <summary>
        /// Maps generator status to a square: ALARM gives yellow, FAULT red, OK green. DISABLED and
        /// any status not listed fall through to grey.
        /// </summary>
        private static BitmapImage GetBitmap(DVR.GeneratorStatus status)
        {
            switch (status)
            {
                case DVR.GeneratorStatus.ALARM:
                    return YellowSquare;
                case DVR.GeneratorStatus.FAULT:
                    return RedSquare;
                case DVR.GeneratorStatus.OK:
                    return GreenSquare;
                case DVR.GeneratorStatus.DISABLED:
                default:
                    return GreySquare;
            }
        }

        #endregion

        #endregion

        #region ADVANCED CONFIGURATION

        #region GENERATOR

        #region ComboBox Lists

        /// <summary>
        /// Re-reads `_dvr.GeneratorFrameSizes` on every access, so the combo box shows whatever
        /// list `_dvr` holds at that moment.
        /// </summary>
        public List<string> GeneratorFrameSizes => _dvr.GeneratorFrameSizes;
        #endregion

        #region CFG_PS_ACTIVE
        /// <summary>
        /// One-based view of the active preset. The getter adds 1 to the enum's numeric value, so
        /// stored 0 displays as 1. The setter subtracts 1 and parses the result's digits back into
        /// the enum, so writing 3 parses "2". The subtraction happens in int arithmetic because
        /// `UInt16` is promoted.
        /// </summary>
        public UInt16 CFG_PS_ACTIVE
        {
            get { return (UInt16)(_dvr.CFG_PS_ACTIVE + 1); }
            set { _dvr.CFG_PS_ACTIVE = (DVR.ActivePreset)Enum.Parse(typeof(DVR.ActivePreset), (value - 1).ToString()); }
        }
        #endregion

        #region CFG_FSIZE

        /// <summary>
        /// Enum members carry a leading underscore. The display form drops the underscores, except
        /// `_CUST`, which is shown as "CUSTOM". The setter reverses this by prefixing "_" and
        /// parsing the name. `Enum.Parse` is case-sensitive here and throws `ArgumentException` for
        /// text that names no member.
        /// </summary>
        public string CFG_FSIZE
        {
            get
            {
                // Tested before the generic strip, because stripping `_CUST` would give "CUST",
                // not the "CUSTOM" string the setter expects.
                if (_dvr.CFG_FSIZE == DVR.FrameSize._CUST)
                    return "CUSTOM";

                return _dvr.CFG_FSIZE.ToString().Replace("_", "");
            }

            set
            {
                // Must match the getter's literal exactly, otherwise the text is parsed as
                // "_CUSTOM" instead.
                if (value == "CUSTOM")
                    _dvr.CFG_FSIZE = DVR.FrameSize._CUST;
                else
                    _dvr.CFG_FSIZE = (DVR.FrameSize)(Enum.Parse(typeof(DVR.FrameSize), "_" + value));
            }
        }
        #endregion

        #region Gain AVR

        /// <summary>
        /// The AVR, FCR, PL, VAR and PF gain properties in this group pass doubles straight to
        /// `_dvr`, with no rounding or range check, unlike the rated, droop and ratio values
        /// further down.
        /// </summary>
        public double GAIN_AVR_KP
        {
            get { return _dvr.GAIN_AVR_KP; }
            set { _dvr.GAIN_AVR_KP = value; }
        }

        public double GAIN_AVR_KI
        {
            get { return _dvr.GAIN_AVR_KI; }
            set { _dvr.GAIN_AVR_KI = value; }
        }

        public double GAIN_AVR_KD
        {
            get { return _dvr.GAIN_AVR_KD; }
            set { _dvr.GAIN_AVR_KD = value; }
        }

        #endregion

        #region Gain FCR

        public double GAIN_FCR_KP
        {
            get { return _dvr.GAIN_FCR_KP; }
            set { _dvr.GAIN_FCR_KP = value; }
        }

        public double GAIN_FCR_KI
        {
            get { return _dvr.GAIN_FCR_KI; }
            set { _dvr.GAIN_FCR_KI = value; }
        }

        #endregion

        #region Gain PL

        public double GAIN_PL_KP
        {
            get { return _dvr.GAIN_PL_KP; }
            set { _dvr.GAIN_PL_KP = value; }
        }

        public double GAIN_PL_KI
        {
            get { return _dvr.GAIN_PL_KI; }
            set { _dvr.GAIN_PL_KI = value; }
        }

        public double GAIN_PL_KD
        {
            get { return _dvr.GAIN_PL_KD; }
            set { _dvr.GAIN_PL_KD = value; }
        }

        #endregion

        #region Gain VAR

        public double GAIN_VAR_KP
        {
            get { return _dvr.GAIN_VAR_KP; }
            set { _dvr.GAIN_VAR_KP = value; }
        }

        public double GAIN_VAR_KI
        {
            get { return _dvr.GAIN_VAR_KI; }
            set { _dvr.GAIN_VAR_KI = value; }
        }

        public double GAIN_VAR_KD
        {
            get { return _dvr.GAIN_VAR_KD; }
            set { _dvr.GAIN_VAR_KD = value; }
        }

        #endregion

        #region Gain PF

        public double GAIN_PF_KP
        {
            get { return _dvr.GAIN_PF_KP; }
            set { _dvr.GAIN_PF_KP = value; }
        }

        public double GAIN_PF_KI
        {
            get { return _dvr.GAIN_PF_KI; }
            set { _dvr.GAIN_PF_KI = value; }
        }

        public double GAIN_PF_KD
        {
            get { return _dvr.GAIN_PF_KD; }
            set { _dvr.GAIN_PF_KD = value; }
        }

        #endregion

        #region CFG_RATED_KW

        /// <summary>
        /// The setter rounds to one decimal with `Math.Round`'s default to-even rule, so 12.25 is
        /// stored as 12.2 and 12.75 as 12.8. Reads return `_dvr`'s value unrounded.
        /// </summary>
        public double CFG_RATED_KW
        {
            get => _dvr.CFG_RATED_KW;
            set => _dvr.CFG_RATED_KW = Math.Round(value, 1);
        }

        #endregion
        #region CFG_RATED_PF

        /// <summary>
        /// Unlike `CFG_RATED_KW` just above, written as given with no rounding.
        /// </summary>
        public double CFG_RATED_PF
        {
            get => _dvr.CFG_RATED_PF;
            set => _dvr.CFG_RATED_PF = value;
        }

        #endregion

        #region CFG_AVR_SP

        /// <summary>
        /// Voltage set point written as given. Whether it is editable is governed separately by
        /// `IsRegulatorVoltageSPEnabled`.
        /// </summary>
        public double CFG_AVR_SP
        {
            get => _dvr.CFG_AVR_SP;
            set => _dvr.CFG_AVR_SP = value;
        }

        #endregion

        #region CFG_FCR_SP

        public double CFG_FCR_SP
        {
            get => _dvr.CFG_FCR_SP;
            set => _dvr.CFG_FCR_SP = value;
        }

        #endregion

        #region CFG_DROOP_PERCENT

        /// <summary>
        /// Rounded to one decimal on write, with the same to-even midpoint rule as `CFG_RATED_KW`.
        /// </summary>
        public double CFG_DROOP_PERCENT
        {
            get => _dvr.CFG_DROOP_PERCENT;
            set => _dvr.CFG_DROOP_PERCENT = Math.Round(value, 1);
        }

        #endregion

        #region CFG_PT_RATIO

        /// <summary>
        /// Two decimals are kept on write: 3.14159 is stored as 3.14.
        /// </summary>
        public double CFG_PT_RATIO
        {
            get => _dvr.CFG_PT_RATIO;
            set => _dvr.CFG_PT_RATIO = Math.Round(value, 2);
        }
        #endregion

        #region CFG_CT_RATIO

        /// <summary>
        /// Keeps one decimal, unlike the PT ratios, which keep two; 250.04 is stored as 250.0.
        /// </summary>
        public double CFG_CT_RATIO
        {
            get => _dvr.CFG_CT_RATIO;
            set => _dvr.CFG_CT_RATIO = Math.Round(value, 1);
        }
        #endregion

        #region CFG_UF_SLOPE

        /// <summary>
        /// The under-frequency slope is stored exactly as entered.
        /// </summary>
        public double CFG_UF_SLOPE
        {
            get => _dvr.CFG_UF_SLOPE;
            set => _dvr.CFG_UF_SLOPE = value;
        }

        #endregion

        #region CFG_UTIL_PT_RATIO

        /// <summary>
        /// Rounded to two decimals, like `CFG_PT_RATIO`.
        /// </summary>
        public double CFG_UTIL_PT_RATIO
        {
            get => _dvr.CFG_UTIL_PT_RATIO;
            set => _dvr.CFG_UTIL_PT_RATIO = Math.Round(value, 2);
        }

        #endregion

        #region CFG_MIN_START_VOLTAGE

        /// <summary>
        /// The minimum start voltage is stored unrounded.
        /// </summary>
        public double CFG_MIN_START_VOLTAGE
        {
            get => _dvr.CFG_MIN_START_VOLTAGE;
            set => _dvr.CFG_MIN_START_VOLTAGE = value;
        }

        #endregion

        #region CFG_VMATCH_BAND

        /// <summary>
        /// The voltage-match band is written straight through, with no rounding.
        /// </summary>
        public double CFG_VMATCH_BAND
        {
            get => _dvr.CFG_VMATCH_BAND;
            set => _dvr.CFG_VMATCH_BAND = value;
        }

        #endregion

        #region PROT_LEVEL_LIM_UF

        /// <summary>
        /// The under-frequency limit level is passed to `_dvr` as given.
        /// </summary>
        public double PROT_LEVEL_LIM_UF
        {
            get => _dvr.PROT_LEVEL_LIM_UF;
            set => _dvr.PROT_LEVEL_LIM_UF = value;
        }

        #endregion

        #endregion

        #region VAR/PF CONTROL

        #region CFG_VAR_SP

        /// <summary>
        /// The VAR set point is written straight through, with no rounding.
        /// </summary>
        public double CFG_VAR_SP
        {
            get => _dvr.CFG_VAR_SP;
            set => _dvr.CFG_VAR_SP = value;
        }

        #endregion

        #region CFG_PF_SP

        /// <summary>
        /// The PF set point is passed through unchanged.
        /// </summary>
        public double CFG_PF_SP
        {
            get => _dvr.CFG_PF_SP;
            set => _dvr.CFG_PF_SP = value;
        }

        #endregion

        #region REG_CNTRL_IN
        /// <summary>
        /// Read-only text for the control input register. The number of decimals follows the same
        /// mode rules as `AuxInputLabel`: FCR, and PF with input 11 `INACTIVE`, show three decimals
        /// ("F3"); all other cases show one ("F1"). For example, 230.456 reads "230.456" in FCR and
        /// "230.5" in AVR. Formatting uses the current culture's decimal separator.
        /// </summary>
        public string REG_CNTRL_IN
        {
            get
            {
                switch (_dvr.CFG_REG_MODE)
                {
                    case DVR.RegulationMode.AVR3:
                    case DVR.RegulationMode.AVR1:
                        return _dvr.REG_CNTRL_IN.ToString("F1");
                    case DVR.RegulationMode.FCR:
                        return _dvr.REG_CNTRL_IN.ToString("F3");
                    case DVR.RegulationMode.VAR:
                        return _dvr.REG_CNTRL_IN.ToString("F1");
                    case DVR.RegulationMode.PF:
                        // Input 11 switches PF between the per-unit display, which needs three
                        // decimals, and the voltage display, which needs one, matching the "pu"
                        // and "V" labels.
                        if (_dvr.IND_DIGITAL_IN_11 == DVR.DigitalInputStatus.INACTIVE)
                            return _dvr.REG_CNTRL_IN.ToString("F3");
                        else
                            return _dvr.REG_CNTRL_IN.ToString("F1");

                    // Modes not listed, if any, get one decimal, so the property never returns
                    // empty text.
                    default:
                        return _dvr.REG_CNTRL_IN.ToString("F1");
                }
            }
        }
        #endregion

        #region REG_AUX_BIAS
        /// <summary>
        /// Auxiliary bias text, formatted with exactly the same mode and input-11 rules as
        /// `REG_CNTRL_IN`. Changing the rule in one of these register properties without the others
        /// makes their decimals disagree.
        /// </summary>
        public string REG_AUX_BIAS
        {
            get
            {
                switch (_dvr.CFG_REG_MODE)
                {
                    case DVR.RegulationMode.AVR3:
                    case DVR.RegulationMode.AVR1:
                        return _dvr.REG_AUX_BIAS.ToString("F1");
                    case DVR.RegulationMode.FCR:
                        return _dvr.REG_AUX_BIAS.ToString("F3");
                    case DVR.RegulationMode.VAR:
                        return _dvr.REG_AUX_BIAS.ToString("F1");
                    case DVR.RegulationMode.PF:
                        if (_dvr.IND_DIGITAL_IN_11 == DVR.DigitalInputStatus.INACTIVE)
                            return _dvr.REG_AUX_BIAS.ToString("F3");
                        else
                            return _dvr.REG_AUX_BIAS.ToString("F1");

                    default:
                        return _dvr.REG_AUX_BIAS.ToString("F1");
                }
            }
        }
        #endregion

        #region REG_CONT_BIAS
        /// <summary>
        /// Contact bias text, using the same F1/F3 choice by regulation mode and input 11.
        /// </summary>
        public string REG_CONT_BIAS
        {
            get
            {
                switch (_dvr.CFG_REG_MODE)
                {
                    case DVR.RegulationMode.AVR3:
                    case DVR.RegulationMode.AVR1:
                        return _dvr.REG_CONT_BIAS.ToString("F1");
                    case DVR.RegulationMode.FCR:
                        return _dvr.REG_CONT_BIAS.ToString("F3");
                    case DVR.RegulationMode.VAR:
                        return _dvr.REG_CONT_BIAS.ToString("F1");
                    case DVR.RegulationMode.PF:
                        if (_dvr.IND_DIGITAL_IN_11 == DVR.DigitalInputStatus.INACTIVE)
                            return _dvr.REG_CONT_BIAS.ToString("F3");
                        else
                            return _dvr.REG_CONT_BIAS.ToString("F1");

                    default:
                        return _dvr.REG_CONT_BIAS.ToString("F1");
                }
            }
        }
        #endregion

        #region REG_STEP_BIAS
        /// <summary>
        /// Step bias text, using the same decimal selection as the other register displays.
        /// </summary>
        public string REG_STEP_BIAS
        {
            get
            {
                switch (_dvr.CFG_REG_MODE)
                {
                    case DVR.RegulationMode.AVR3:
                    case DVR.RegulationMode.AVR1:
                        return _dvr.REG_STEP_BIAS.ToString("F1");
                    case DVR.RegulationMode.FCR:
                        return _dvr.REG_STEP_BIAS.ToString("F3");
                    case DVR.RegulationMode.VAR:
                        return _dvr.REG_STEP_BIAS.ToString("F1");
                    case DVR.RegulationMode.PF:
                        if (_dvr.IND_DIGITAL_IN_11 == DVR.DigitalInputStatus.INACTIVE)
                            return _dvr.REG_STEP_BIAS.ToString("F3");
                        else
                            return _dvr.REG_STEP_BIAS.ToString("F1");

                    default:
                        return _dvr.REG_STEP_BIAS.ToString("F1");
                }
            }
        }
        #endregion

        #region REG_DROOP_BIAS
        /// <summary>
        /// Droop bias text. FCR, and PF with input 11 inactive, show three decimals; every other
        /// case shows one.
        /// </summary>
        public string REG_DROOP_BIAS
        {
            get
            {
                switch (_dvr.CFG_REG_MODE)
                {
                    case DVR.RegulationMode.AVR3:
                    case DVR.RegulationMode.AVR1:
                        return _dvr.REG_DROOP_BIAS.ToString("F1");
                    case DVR.RegulationMode.FCR:
                        return _dvr.REG_DROOP_BIAS.ToString("F3");
                    case DVR.RegulationMode.VAR:
                        return _dvr.REG_DROOP_BIAS.ToString("F1");
                    case DVR.RegulationMode.PF:
                        if (_dvr.IND_DIGITAL_IN_11 == DVR.DigitalInputStatus.INACTIVE)
                            return _dvr.REG_DROOP_BIAS.ToString("F3");
                        else
                            return _dvr.REG_DROOP_BIAS.ToString("F1");

                    default:
                        return _dvr.REG_DROOP_BIAS.ToString("F1");
                }
            }
        }
        #endregion

        #region REG_CAN_BIAS
        /// <summary>
        /// CAN bias text, the last of the register displays that share the F1/F3 rule.
        /// </summary>
        public string REG_CAN_BIAS
        {
            get
            {
                switch (_dvr.CFG_REG_MODE)
                {
                    case DVR.RegulationMode.AVR3:
                    case DVR.RegulationMode.AVR1:
                        return _dvr.REG_CAN_BIAS.ToString("F1");
                    case DVR.RegulationMode.FCR:
                        return _dvr.REG_CAN_BIAS.ToString("F3");
                    case DVR.RegulationMode.VAR:
                        return _dvr.REG_CAN_BIAS.ToString("F1");
                    case DVR.RegulationMode.PF:
                        if (_dvr.IND_DIGITAL_IN_11 == DVR.DigitalInputStatus.INACTIVE)
                            return _dvr.REG_CAN_BIAS.ToString("F3");
                        else
                            return _dvr.REG_CAN_BIAS.ToString("F1");

                    default:
                        return _dvr.REG_CAN_BIAS.ToString("F1");
                }
            }
        }
        #endregion

        #region CFG_AUX_SCALE
        /// <summary>
        /// The auxiliary scale factor is passed through, with no rounding.
        /// </summary>
        public double CFG_AUX_SCALE
        {
            get { return _dvr.CFG_AUX_SCALE; }
            set { _dvr.CFG_AUX_SCALE = value; }
        }
        #endregion

        #endregion

        #region UNDERSPEED

        #region Speed Units

        /// <summary>
        /// When RPM display is on, the stored value is converted as stored × 120 / poles, so a
        /// stored 60 with 4 poles shows 1800. The setter rounds the entered number to one decimal
        /// before converting back, so in RPM mode the stored value itself is not rounded: 1234.6
        /// rpm with 4 poles stores about 41.153. With 0 poles the getter divides by zero and yields
        /// Infinity or NaN, while the setter stores 0. Each RPM-mode access reads `CFG_GEN_POLES`,
        /// which sends a messenger message.
        /// </summary>
        public double CFG_SS_CUTIN
        {
            get => AdvancedConfigurationShowRPM ? _dvr.CFG_SS_CUTIN * 120 / CFG_GEN_POLES : _dvr.CFG_SS_CUTIN;
            set
            {
                if (AdvancedConfigurationShowRPM)
                    _dvr.CFG_SS_CUTIN = Math.Round(value, 1) * CFG_GEN_POLES / 120;
                else
                    _dvr.CFG_SS_CUTIN = Math.Round(value, 1);
            }
        }

        /// <summary>
        /// The run cut-out value uses the same stored ↔ RPM conversion and one-decimal rounding as
        /// `CFG_SS_CUTIN`.
        /// </summary>
        public double CFG_RUN_COUT
        {
            get => AdvancedConfigurationShowRPM ? _dvr.CFG_RUN_COUT * 120 / CFG_GEN_POLES : _dvr.CFG_RUN_COUT;
            set
            {
                if (AdvancedConfigurationShowRPM)
                    _dvr.CFG_RUN_COUT = Math.Round(value, 1) * CFG_GEN_POLES / 120;
                else
                    _dvr.CFG_RUN_COUT = Math.Round(value, 1);
            }
        }

        /// <summary>
        /// The idle cut-in value uses the same pole-based conversion; rounding applies to the
        /// displayed unit, before conversion.
        /// </summary>
        public double CFG_IDLE_CUTIN
        {
            get => AdvancedConfigurationShowRPM ? _dvr.CFG_IDLE_CUTIN * 120 / CFG_GEN_POLES : _dvr.CFG_IDLE_CUTIN;
            set
            {
                if (AdvancedConfigurationShowRPM)
                    _dvr.CFG_IDLE_CUTIN = Math.Round(value, 1) * CFG_GEN_POLES / 120;
                else
                    _dvr.CFG_IDLE_CUTIN = Math.Round(value, 1);
            }
        }

        /// <summary>
        /// The idle cut-out value uses the same conversion as the other three speed properties; all
        /// four must be renotified when the pole count changes.
        /// </summary>
        public double CFG_IDLE_COUT
        {
            get => AdvancedConfigurationShowRPM ? _dvr.CFG_IDLE_COUT * 120 / CFG_GEN_POLES : _dvr.CFG_IDLE_COUT;
            set
            {
                if (AdvancedConfigurationShowRPM)
                    _dvr.CFG_IDLE_COUT = Math.Round(value, 1) * CFG_GEN_POLES / 120;
                else
                    _dvr.CFG_IDLE_COUT = Math.Round(value, 1);
            }
        }
        #endregion

        #endregion

        #region VOLTS PER HERTZ

        #region CFG_GEN_POLES

        /// <summary>
        /// Pole count shared by the speed conversions.
        /// </summary>
        public int CFG_GEN_POLES
        {
            get
            {
                // Sent on every read, not only on change. Any reader, including the four speed
                // properties in RPM mode, broadcasts the current value under the name
                // "GenPolesChanged" through MVVM Light's default messenger.
                Messenger.Default.Send(new PropertyChangedMessage
                {
                    Name = "GenPolesChanged",
                    Value = _dvr.CFG_GEN_POLES
                });

                return _dvr.CFG_GEN_POLES;
            }

            set
            {
                // `_dvr` is updated before any notification, so bindings that re-read in response
                // see the new count.
                _dvr.CFG_GEN_POLES = value;
                OnPropertyChanged(nameof(CFG_GEN_POLES));

                // The speed values only depend on pole count while they are shown in RPM, so in
                // the other mode they are left alone.
                if (AdvancedConfigurationShowRPM)
                {
                    OnPropertyChanged(nameof(CFG_SS_CUTIN));
                    OnPropertyChanged(nameof(CFG_RUN_COUT));
                    OnPropertyChanged(nameof(CFG_IDLE_CUTIN));
                    OnPropertyChanged(nameof(CFG_IDLE_COUT));
                }
            }
        }
        #endregion

        #region CFG_PMG_POLES

        /// <summary>
        /// Read-only and computed on each access; no setter or notification exists for it in this
        /// view model.
        /// </summary>
        public int CFG_PMG_POLES => _dvr.CFG_PMG_POLES;

        #endregion

        #endregion

        #region DIGITAL IO

        #region CFG_AUX_RANGE
        /// <summary>
        /// Maps the auxiliary range enum to the exact strings the view offers. An enum value not
        /// listed reads as "+/- 3V", and text not listed (including null) writes `BIPOLAR3V`. The
        /// strings must match the view's items character for character, spaces included.
        /// </summary>
        public string CFG_AUX_RANGE
        {
            get
            {
                switch (_dvr.CFG_AUX_RANGE)
                {
                    case DVR.AuxiliaryVoltageRangeSelection.BIPOLAR3V:
                        return "+/- 3V";

                    case DVR.AuxiliaryVoltageRangeSelection.BIPOLAR5V:
                        return "+/- 5V";

                    case DVR.AuxiliaryVoltageRangeSelection.BIPOLAR10V:
                        return "+/- 10V";

                    default:
                        return "+/- 3V";
                }
            }
            set
            {
                switch (value)
                {
                    case "+/- 3V":
                        _dvr.CFG_AUX_RANGE = DVR.AuxiliaryVoltageRangeSelection.BIPOLAR3V;
                        break;

                    case "+/- 5V":
                        _dvr.CFG_AUX_RANGE = DVR.AuxiliaryVoltageRangeSelection.BIPOLAR5V;
                        break;

                    case "+/- 10V":
                        _dvr.CFG_AUX_RANGE = DVR.AuxiliaryVoltageRangeSelection.BIPOLAR10V;
                        break;

                    default:
                        _dvr.CFG_AUX_RANGE = DVR.AuxiliaryVoltageRangeSelection.BIPOLAR3V;
                        break;
                }
            }
        }
        #endregion

        #region CFG_EXT_CONT_MODE

        /// <summary>
        /// Contact adjust mode as display text, taken from `DigitalIOContactAdjustMode` by
        /// position.
        /// </summary>
        public string CFG_EXT_CONT_MODE
        {
            get
            {
                switch (_dvr.CFG_EXT_CONT_MODE)
                {
                    case DVR.AdjustMode.RETAIN:
                        return DigitalIOContactAdjustMode[0];

                    case DVR.AdjustMode.RESET:
                        return DigitalIOContactAdjustMode[1];

                    default:
                        return DigitalIOContactAdjustMode[0];
                }
            }
            set
            {
                DVR.AdjustMode mode;
                // Only the exact text "Retain" selects `RETAIN`; every other value, null included,
                // becomes `RESET`.
                if (value == "Retain") //Retain
                    mode = DVR.AdjustMode.RETAIN;
                else //Reset
                    mode = DVR.AdjustMode.RESET;

                // The event carries the mode as its int value. With no subscriber the
                // null-conditional call skips it.
                ExternalContactModeChanged?.Invoke(this, new IntEventArgs((int)mode));

                // While online, `_dvr` is not changed here, so the getter keeps returning the
                // previous mode and the event alone carries the request.
                if (_dvr.IsOffline)
                    _dvr.CFG_EXT_CONT_MODE = mode;
            }
        }

        #endregion

        #region CFG_PS_EDIT_MODE

        /// <summary>
        /// Preset edit mode as display text, taken from `DigitalIOPresetsEditMode` by position.
        /// </summary>
        public string CFG_PS_EDIT_MODE
        {
            get
            {
                switch (_dvr.CFG_PS_EDIT_MODE)
                {
                    case DVR.PresetEditMode.DISABLED:
                        return DigitalIOPresetsEditMode[0];

                    case DVR.PresetEditMode.ENABLED:
                        return DigitalIOPresetsEditMode[1];

                    default:
                        return DigitalIOPresetsEditMode[0];
                }
            }
            set
            {
                DVR.PresetEditMode mode;

                // Only the exact text "Disabled" disables; any other value, including null,
                // enables editing.
                if (value == "Disabled")
                    mode = DVR.PresetEditMode.DISABLED;
                else
                    mode = DVR.PresetEditMode.ENABLED;

                // Raised before the offline check, so subscribers hear about the change whether or
                // not `_dvr` is written below.
                PresetsEditModeChanged?.Invoke(this, new IntEventArgs((int)mode));

                if (_dvr.IsOffline)
                    _dvr.CFG_PS_EDIT_MODE = mode;

                // Raised in both the online and offline cases. Online, `_dvr` has not changed, so
                // `IsPresetsEditEnabled` re-reads its previous value.
                OnPropertyChanged(nameof(IsPresetsEditEnabled));
            }
        }

        #endregion

        #region POL_DROOP_OFF

        /// <summary>
        /// Droop-off polarity as the text "Active High" or "Active Low". Values not listed read as
        /// "Active High".
        /// </summary>
        public string POL_DROOP_OFF
        {
            get
            {
                switch (_dvr.POL_DROOP_OFF)
                {
                    case DVR.SignalPolarity.ACTIVE_HIGH:
                        return DigitalIOPolaritiesDroop[0];

                    case DVR.SignalPolarity.ACTIVE_LOW:
                        return DigitalIOPolaritiesDroop[1];

                    default:
                        return DigitalIOPolaritiesDroop[0];
                }
            }
            set
            {
                DVR.SignalPolarity polarity;

                // Exact, case-sensitive match; anything other than "Active High" selects
                // `ACTIVE_LOW`.
                if (value == "Active High")
                    polarity = DVR.SignalPolarity.ACTIVE_HIGH;
                else
                    polarity = DVR.SignalPolarity.ACTIVE_LOW;

                // The polarity reaches subscribers as its int enum value, before and independently
                // of the offline write.
                DroopOffPolarityChanged?.Invoke(this, new IntEventArgs((int)polarity));

                // `_dvr` is only written while offline; online, the getter keeps the previous
                // polarity.
                if (_dvr.IsOffline)
                    _dvr.POL_DROOP_OFF = polarity;
            }
        }

        #endregion

        #region POL_EXC_OFF

        /// <summary>
        /// Excitation-off polarity. It reuses the droop polarity list, so both must offer the same
        /// two strings.
        /// </summary>
        public string POL_EXC_OFF
        {
            get
            {
                switch (_dvr.POL_EXC_OFF)
                {
                    case DVR.SignalPolarity.ACTIVE_HIGH:
                        return DigitalIOPolaritiesDroop[0];

                    case DVR.SignalPolarity.ACTIVE_LOW:
                        return DigitalIOPolaritiesDroop[1];

                    default:
                        return DigitalIOPolaritiesDroop[0];
                }
            }
            set
            {
                DVR.SignalPolarity polarity;

                if (value == "Active High")
                    polarity = DVR.SignalPolarity.ACTIVE_HIGH;
                else
                    polarity = DVR.SignalPolarity.ACTIVE_LOW;

                // Same order as the other polarity setters: raise the event, then write `_dvr`
                // only when offline.
                ExcitationOffPolarityChanged?.Invoke(this, new IntEventArgs((int)polarity));

                if (_dvr.IsOffline)
                    _dvr.POL_EXC_OFF = polarity;
            }
        }

        #endregion

        #region POL_VAR_PF_OFF

        /// <summary>
        /// VAR/PF-off polarity, with the same text mapping and default as `POL_DROOP_OFF`.
        /// </summary>
        public string POL_VAR_PF_OFF
        {
            get
            {
                switch (_dvr.POL_VAR_PF_OFF)
                {
                    case DVR.SignalPolarity.ACTIVE_HIGH:
                        return DigitalIOPolaritiesDroop[0];

                    case DVR.SignalPolarity.ACTIVE_LOW:
                        return DigitalIOPolaritiesDroop[1];

                    default:
                        return DigitalIOPolaritiesDroop[0];
                }
            }
            set
            {
                DVR.SignalPolarity polarity;

                if (value == "Active High")
                    polarity = DVR.SignalPolarity.ACTIVE_HIGH;
                else
                    polarity = DVR.SignalPolarity.ACTIVE_LOW;

                // The int sent is the cast enum value, so subscribers depend on `SignalPolarity`'s
                // numeric values.
                VarPfPolarityChanged?.Invoke(this, new IntEventArgs((int)polarity));

                if (_dvr.IsOffline)
                    _dvr.POL_VAR_PF_OFF = polarity;
            }
        }

        #endregion

        #region POL_V_MATCH

        /// <summary>
        /// Voltage-match polarity, following the same pattern as the other three polarity
        /// properties.
        /// </summary>
        public string POL_V_MATCH
        {
            get
            {
                switch (_dvr.POL_V_MATCH)
                {
                    case DVR.SignalPolarity.ACTIVE_HIGH:
                        return DigitalIOPolaritiesDroop[0];

                    case DVR.SignalPolarity.ACTIVE_LOW:
                        return DigitalIOPolaritiesDroop[1];

                    default:
                        return DigitalIOPolaritiesDroop[0];
                }
            }
            set
            {
                DVR.SignalPolarity polarity;

                if (value == "Active High")
                    polarity = DVR.SignalPolarity.ACTIVE_HIGH;
                else
                    polarity = DVR.SignalPolarity.ACTIVE_LOW;

                // The event is raised even when the chosen polarity equals the current one.
                VoltageMatchPolarityChanged?.Invoke(this, new IntEventArgs((int)polarity));

                if (_dvr.IsOffline)
                    _dvr.POL_V_MATCH = polarity;
            }
        }

        #endregion

        #region POL_DYNAMIC_SLOPE

        /// <summary>
        /// The mapping is inverted compared with the polarity properties: `ACTIVE_LOW` reads
        /// "Positive Slope" and `ACTIVE_HIGH` reads "Negative Slope". Unlike those properties, the
        /// setter raises no event and writes `_dvr` whether online or offline. Unlisted values on
        /// either side fall back to positive slope / `ACTIVE_LOW`.
        /// </summary>
        public string POL_DYNAMIC_SLOPE
        {
            get
            {
                switch (_dvr.POL_DYNAMIC_SLOPE)
                {
                    case DVR.SignalPolarity.ACTIVE_LOW:
                        return "Positive Slope";

                    case DVR.SignalPolarity.ACTIVE_HIGH:
                        return "Negative Slope";

                    default:
                        return "Positive Slope";
                }
            }
            set
            {
                switch (value)
                {
                    case "Positive Slope":
                        _dvr.POL_DYNAMIC_SLOPE = DVR.SignalPolarity.ACTIVE_LOW;
                        break;

                    case "Negative Slope":
                        _dvr.POL_DYNAMIC_SLOPE = DVR.SignalPolarity.ACTIVE_HIGH;
                        break;

                    default:
                        _dvr.POL_DYNAMIC_SLOPE = DVR.SignalPolarity.ACTIVE_LOW;
                        break;
                }
            }
        }

        #endregion

        #region PROT_LEVEL_LIM_FCL

        /// <summary>
        /// The field current limit level is written straight through, with no rounding.
        /// </summary>
        public double PROT_LEVEL_LIM_FCL
        {
            get { return _dvr.PROT_LEVEL_LIM_FCL; }
            set { _dvr.PROT_LEVEL_LIM_FCL = value; }
        }

        #endregion

        #region CFG_AVR_RAMP_TIME

        /// <summary>
        /// The ramp time is passed through as a `UInt16`, so the binding itself rejects negative or
        /// over-large input before the setter runs.
        /// </summary>
        public UInt16 CFG_AVR_RAMP_TIME
        {
            get { return _dvr.CFG_AVR_RAMP_TIME; }
            set { _dvr.CFG_AVR_RAMP_TIME = value; }
        }

        #endregion

        #region PROT_LEVEL_LIM_PL

        /// <summary>
        /// Rounded to one decimal on write, with `Math.Round`'s to-even midpoint rule.
        /// </summary>
        public double PROT_LEVEL_LIM_PL
        {
            get => _dvr.PROT_LEVEL_LIM_PL;
            set => _dvr.PROT_LEVEL_LIM_PL = Math.Round(value, 1);
        }
        #endregion

        #endregion

        #region DIGITAL IO 2

        #region PROT_LEVEL_CA_TPA1
        /// <summary>
        /// The TPA level properties cast `_dvr`'s value to `Int16` on read, narrowing whatever type
        /// `_dvr` holds there; the setters hand the `Int16` back unchanged.
        /// </summary>
        public Int16 PROT_LEVEL_CA_TPA1
        {
            get { return (Int16)_dvr.PROT_LEVEL_CA_TPA1; }
            set { _dvr.PROT_LEVEL_CA_TPA1 = value; }
        }
        #endregion

        #region PROT_LEVEL_CA_TPA2
        public Int16 PROT_LEVEL_CA_TPA2
        {
            get { return (Int16)_dvr.PROT_LEVEL_CA_TPA2; }
            set { _dvr.PROT_LEVEL_CA_TPA2 = value; }
        }
        #endregion

        #region PROT_LEVEL_CA_TPA3
        public Int16 PROT_LEVEL_CA_TPA3
        {
            get { return (Int16)_dvr.PROT_LEVEL_CA_TPA3; }
            set { _dvr.PROT_LEVEL_CA_TPA3 = value; }
        }
        #endregion

        #region PROT_LEVEL_CA_TPA4
        public Int16 PROT_LEVEL_CA_TPA4
        {
            get { return (Int16)_dvr.PROT_LEVEL_CA_TPA4; }
            set { _dvr.PROT_LEVEL_CA_TPA4 = value; }
        }
        #endregion

        #region PROT_LEVEL_CA_TPA5
        public Int16 PROT_LEVEL_CA_TPA5
        {
            get { return (Int16)_dvr.PROT_LEVEL_CA_TPA5; }
            set { _dvr.PROT_LEVEL_CA_TPA5 = value; }
        }
        #endregion

        #region PROT_LEVEL_CA_TPA6
        public Int16 PROT_LEVEL_CA_TPA6
        {
            get { return (Int16)_dvr.PROT_LEVEL_CA_TPA6; }
            set { _dvr.PROT_LEVEL_CA_TPA6 = value; }
        }
        #endregion

        #region PROT_LEVEL_CA_TPA7
        public Int16 PROT_LEVEL_CA_TPA7
        {
            get { return (Int16)_dvr.PROT_LEVEL_CA_TPA7; }
            set { _dvr.PROT_LEVEL_CA_TPA7 = value; }
        }
        #endregion

        #region PROT_LEVEL_CA_TPA8
        public Int16 PROT_LEVEL_CA_TPA8
        {
            get { return (Int16)_dvr.PROT_LEVEL_CA_TPA8; }
            set { _dvr.PROT_LEVEL_CA_TPA8 = value; }
        }
        #endregion

        #region PROT_TIMER_CA_TPA1
        /// <summary>
        /// The TPA timer properties are plain `UInt16` pass-throughs, with no conversion or
        /// rounding in either direction.
        /// </summary>
        public UInt16 PROT_TIMER_CA_TPA1
        {
            get { return _dvr.PROT_TIMER_CA_TPA1; }
            set { _dvr.PROT_TIMER_CA_TPA1 = value; }
        }
        #endregion

        #region PROT_TIMER_CA_TPA2
        public UInt16 PROT_TIMER_CA_TPA2
        {
            get { return _dvr.PROT_TIMER_CA_TPA2; }
            set { _dvr.PROT_TIMER_CA_TPA2 = value; }
        }
        #endregion

        #region PROT_TIMER_CA_TPA3
        public UInt16 PROT_TIMER_CA_TPA3
        {
            get { return _dvr.PROT_TIMER_CA_TPA3; }
            set { _dvr.PROT_TIMER_CA_TPA3 = value; }
        }
        #endregion

        #region PROT_TIMER_CA_TPA4
        public UInt16 PROT_TIMER_CA_TPA4
        {
            get { return _dvr.PROT_TIMER_CA_TPA4; }
            set { _dvr.PROT_TIMER_CA_TPA4 = value; }
        }
        #endregion

        #region PROT_TIMER_CA_TPA5
        public UInt16 PROT_TIMER_CA_TPA5
        {
            get { return _dvr.PROT_TIMER_CA_TPA5; }
            set { _dvr.PROT_TIMER_CA_TPA5 = value; }
        }
        #endregion

        #region PROT_TIMER_CA_TPA6
        public UInt16 PROT_TIMER_CA_TPA6
        {
            get { return _dvr.PROT_TIMER_CA_TPA6; }
            set { _dvr.PROT_TIMER_CA_TPA6 = value; }
        }
        #endregion

        #region PROT_TIMER_CA_TPA7
        public UInt16 PROT_TIMER_CA_TPA7
        {
            get { return _dvr.PROT_TIMER_CA_TPA7; }
            set { _dvr.PROT_TIMER_CA_TPA7 = value; }
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }
}
