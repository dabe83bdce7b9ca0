/*
 * Keeps the configuration screen in step with the regulator model held in _dvr. The Update methods
 * raise property-change notifications, call the Group...Changed helpers and copy current _dvr
 * values into per-section dictionaries: set points, protection undo stores, digital IOs, advanced
 * settings and CAN settings. The undo methods work the other way, writing stored values back into
 * _dvr. SetupSubscriptions links this to messenger events: login or offline mode refresh the
 * protections list and correct settings a DVR2400 cannot hold, and a SavingConfigurations message
 * runs every section's undo in turn.
 */
using DVR_Portal_2_0.Models;
using System;
using Application = System.Windows.Application;

namespace DVR_Portal_2_0.ViewModels
{
    using Utilities = DVR_Portal_2_0.Utilities.Utilities;
    partial class ConfigurationViewModel : ViewModelBase
    {
        #region public methods
        /// <summary>
        /// Refreshes the set-points section after _dvr has changed. It first notifies the rated VAR
        /// and aux-input-type bindings, then the register group helpers, and then copies the
        /// numeric set points from _dvr into _setPointsNumeric. The two string entries come from
        /// this view model's own CFG_AUX_RANGE and POL_DYNAMIC_SLOPE properties rather than from
        /// _dvr. AuxInputLabel is notified last, after both dictionaries hold the new values.
        /// </summary>
        public void UpdateSetPoints()
        {
            OnPropertyChanged("RatedVARSetPoint");
            OnPropertyChanged("AuxInputTypeIsOff");
            OnPropertyChanged("AuxInputTypeIsControl1");
            OnPropertyChanged("AuxInputTypeIsControl2");
            OnPropertyChanged("AuxInputTypeIsDynamicSlope");

            // The true argument is passed only to the 0x20 group helper; the other two group
            // helpers take no argument.
            Group0x20XXChanged(true);
            Group0x54XXChanged();
            Group0x63XXChanged();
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
            _setPointsNumeric["CFG_AUX_SCALE"] = _dvr.CFG_AUX_SCALE;
            // These two values are read through this view model's properties, so any conversion
            // those getters do applies before storage.
            _setPointsString["CFG_AUX_RANGE"] = CFG_AUX_RANGE;
            _setPointsString["POL_DYNAMIC_SLOPE"] = POL_DYNAMIC_SLOPE;
            OnPropertyChanged("AuxInputLabel");
        }

        /// <summary>
        /// Only raises notifications, so the bias and control-input bindings re-read their getters.
        /// No dictionary or _dvr value is written here.
        /// </summary>
        public void UpdateSetPointsBias()
        {
            OnPropertyChanged("REG_AUX_BIAS");
            OnPropertyChanged("REG_CAN_BIAS");
            OnPropertyChanged("REG_CONT_BIAS");
            OnPropertyChanged("REG_DROOP_BIAS");
            OnPropertyChanged("REG_STEP_BIAS");
            OnPropertyChanged("REG_CNTRL_IN");
            OnPropertyChanged("AuxInputLabel");
        }

        /// <summary>
        /// Refreshes the protections section. All 32 RTD enable flags are notified first, for eight
        /// channels across the pre-alarm, open-circuit, short-circuit and over-temperature kinds.
        /// Next come the group helpers and the per-column Update helpers for indicator state,
        /// enable, threshold, timer, hysteresis and basis. Then Protections is notified and
        /// _protections.AcceptChanges runs.
        /// </summary>
        public void UpdateProtectionSettings()
        {
            OnPropertyChanged("RTD1PreAlarmIsEnabled");
            OnPropertyChanged("RTD2PreAlarmIsEnabled");
            OnPropertyChanged("RTD3PreAlarmIsEnabled");
            OnPropertyChanged("RTD4PreAlarmIsEnabled");
            OnPropertyChanged("RTD5PreAlarmIsEnabled");
            OnPropertyChanged("RTD6PreAlarmIsEnabled");
            OnPropertyChanged("RTD7PreAlarmIsEnabled");
            OnPropertyChanged("RTD8PreAlarmIsEnabled");

            OnPropertyChanged("RTD1OCAlarmIsEnabled");
            OnPropertyChanged("RTD2OCAlarmIsEnabled");
            OnPropertyChanged("RTD3OCAlarmIsEnabled");
            OnPropertyChanged("RTD4OCAlarmIsEnabled");
            OnPropertyChanged("RTD5OCAlarmIsEnabled");
            OnPropertyChanged("RTD6OCAlarmIsEnabled");
            OnPropertyChanged("RTD7OCAlarmIsEnabled");
            OnPropertyChanged("RTD8OCAlarmIsEnabled");

            OnPropertyChanged("RTD1SCAlarmIsEnabled");
            OnPropertyChanged("RTD2SCAlarmIsEnabled");
            OnPropertyChanged("RTD3SCAlarmIsEnabled");
            OnPropertyChanged("RTD4SCAlarmIsEnabled");
            OnPropertyChanged("RTD5SCAlarmIsEnabled");
            OnPropertyChanged("RTD6SCAlarmIsEnabled");
            OnPropertyChanged("RTD7SCAlarmIsEnabled");
            OnPropertyChanged("RTD8SCAlarmIsEnabled");

            OnPropertyChanged("RTD1OverTemperatureIsEnabled");
            OnPropertyChanged("RTD2OverTemperatureIsEnabled");
            OnPropertyChanged("RTD3OverTemperatureIsEnabled");
            OnPropertyChanged("RTD4OverTemperatureIsEnabled");
            OnPropertyChanged("RTD5OverTemperatureIsEnabled");
            OnPropertyChanged("RTD6OverTemperatureIsEnabled");
            OnPropertyChanged("RTD7OverTemperatureIsEnabled");
            OnPropertyChanged("RTD8OverTemperatureIsEnabled");

            // 0x54 and 0x63 are also refreshed by UpdateSetPoints, and 0x63 by three other Update
            // methods as well, so several sections re-raise these groups.
            Group0x54XXChanged();
            Group0x31XXChanged();
            Group0x63XXChanged();
            UpdateProtectionsIndState();
            UpdateProtectionsEnableState();
            UpdateProtectionsThreshold();
            UpdateProtectionsTimer();
            UpdateProtectionsHysteresis();
            UpdateProtectionsBasis();

            // Raised after all the per-column helpers above, so bindings re-read Protections only
            // once it has been updated.
            OnPropertyChanged("Protections");
            // Run this on the UI thread
            Application.Current.Dispatcher.Invoke(new Action(() => _protections.AcceptChanges()));
        }

        /// <summary>
        /// Snapshots the limits settings into the shared numeric undo store. Keys carry a "Limits:"
        /// prefix so they cannot collide with the "Thermal:" entries in the same dictionary.
        /// </summary>
        public void UpdateProtectionSettingLimits()
        {
            // The two enable flags are cast to int so they fit the numeric store beside the level
            // and time values.
            _protectionSettingsNumericUndo["Limits:PROT_EN_LIM_FCL"] = (int)_dvr.PROT_EN_LIM_FCL;
            _protectionSettingsNumericUndo["Limits:PROT_EN_LIM_PL"] = (int)_dvr.PROT_EN_LIM_PL;
            _protectionSettingsNumericUndo["Limits:PROT_LEVEL_LIM_FCL"] = _dvr.PROT_LEVEL_LIM_FCL;
            _protectionSettingsNumericUndo["Limits:CFG_AVR_RAMP_TIME"] = _dvr.CFG_AVR_RAMP_TIME;
            _protectionSettingsNumericUndo["Limits:CFG_MIN_START_VOLTAGE"] = _dvr.CFG_MIN_START_VOLTAGE;
            _protectionSettingsNumericUndo["Limits:CFG_UTIL_PT_RATIO"] = _dvr.CFG_UTIL_PT_RATIO;
            _protectionSettingsNumericUndo["Limits:CFG_VMATCH_BAND"] = _dvr.CFG_VMATCH_BAND;
            _protectionSettingsNumericUndo["Limits:PROT_LEVEL_LIM_PL"] = _dvr.PROT_LEVEL_LIM_PL;
            // This also refreshes the rated kW set point in _setPointsNumeric, the same entry
            // UpdateSetPoints writes, so the set-points section sees the value even if only limits
            // were refreshed.
            _setPointsNumeric["CFG_RATED_KW"] = _dvr.CFG_RATED_KW;
        }

        /// <summary>
        /// Snapshots the thermal settings for all eight RTD channels into the undo stores under
        /// "Thermal:" keys. That covers level, timer and hysteresis for the TPA and OT protections,
        /// plus the eight channel labels and the four enable flags per channel.
        /// </summary>
        public void UpdateProtectionSettingsThermal()
        {
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CA_TPA1"] = _dvr.PROT_LEVEL_CA_TPA1;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CA_TPA2"] = _dvr.PROT_LEVEL_CA_TPA2;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CA_TPA3"] = _dvr.PROT_LEVEL_CA_TPA3;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CA_TPA4"] = _dvr.PROT_LEVEL_CA_TPA4;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CA_TPA5"] = _dvr.PROT_LEVEL_CA_TPA5;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CA_TPA6"] = _dvr.PROT_LEVEL_CA_TPA6;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CA_TPA7"] = _dvr.PROT_LEVEL_CA_TPA7;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CA_TPA8"] = _dvr.PROT_LEVEL_CA_TPA8;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CA_TPA1"] = _dvr.PROT_TIMER_CA_TPA1;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CA_TPA2"] = _dvr.PROT_TIMER_CA_TPA2;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CA_TPA3"] = _dvr.PROT_TIMER_CA_TPA3;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CA_TPA4"] = _dvr.PROT_TIMER_CA_TPA4;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CA_TPA5"] = _dvr.PROT_TIMER_CA_TPA5;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CA_TPA6"] = _dvr.PROT_TIMER_CA_TPA6;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CA_TPA7"] = _dvr.PROT_TIMER_CA_TPA7;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CA_TPA8"] = _dvr.PROT_TIMER_CA_TPA8;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CA_TPA1"] = _dvr.PROT_HYST_CA_TPA1;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CA_TPA2"] = _dvr.PROT_HYST_CA_TPA2;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CA_TPA3"] = _dvr.PROT_HYST_CA_TPA3;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CA_TPA4"] = _dvr.PROT_HYST_CA_TPA4;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CA_TPA5"] = _dvr.PROT_HYST_CA_TPA5;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CA_TPA6"] = _dvr.PROT_HYST_CA_TPA6;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CA_TPA7"] = _dvr.PROT_HYST_CA_TPA7;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CA_TPA8"] = _dvr.PROT_HYST_CA_TPA8;

            // The labels are strings, so they go to the separate string undo store under the same
            // "Thermal:" prefix.
            _protectionSettingsStringsUndo["Thermal:PROT_LABEL_1"] = _dvr.PROT_LABEL_1;
            _protectionSettingsStringsUndo["Thermal:PROT_LABEL_2"] = _dvr.PROT_LABEL_2;
            _protectionSettingsStringsUndo["Thermal:PROT_LABEL_3"] = _dvr.PROT_LABEL_3;
            _protectionSettingsStringsUndo["Thermal:PROT_LABEL_4"] = _dvr.PROT_LABEL_4;
            _protectionSettingsStringsUndo["Thermal:PROT_LABEL_5"] = _dvr.PROT_LABEL_5;
            _protectionSettingsStringsUndo["Thermal:PROT_LABEL_6"] = _dvr.PROT_LABEL_6;
            _protectionSettingsStringsUndo["Thermal:PROT_LABEL_7"] = _dvr.PROT_LABEL_7;
            _protectionSettingsStringsUndo["Thermal:PROT_LABEL_8"] = _dvr.PROT_LABEL_8;

            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CS_OT1"] = _dvr.PROT_LEVEL_CS_OT1;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CS_OT2"] = _dvr.PROT_LEVEL_CS_OT2;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CS_OT3"] = _dvr.PROT_LEVEL_CS_OT3;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CS_OT4"] = _dvr.PROT_LEVEL_CS_OT4;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CS_OT5"] = _dvr.PROT_LEVEL_CS_OT5;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CS_OT6"] = _dvr.PROT_LEVEL_CS_OT6;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CS_OT7"] = _dvr.PROT_LEVEL_CS_OT7;
            _protectionSettingsNumericUndo["Thermal:PROT_LEVEL_CS_OT8"] = _dvr.PROT_LEVEL_CS_OT8;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CS_OT1"] = _dvr.PROT_TIMER_CS_OT1;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CS_OT2"] = _dvr.PROT_TIMER_CS_OT2;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CS_OT3"] = _dvr.PROT_TIMER_CS_OT3;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CS_OT4"] = _dvr.PROT_TIMER_CS_OT4;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CS_OT5"] = _dvr.PROT_TIMER_CS_OT5;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CS_OT6"] = _dvr.PROT_TIMER_CS_OT6;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CS_OT7"] = _dvr.PROT_TIMER_CS_OT7;
            _protectionSettingsNumericUndo["Thermal:PROT_TIMER_CS_OT8"] = _dvr.PROT_TIMER_CS_OT8;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CS_OT1"] = _dvr.PROT_HYST_CS_OT1;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CS_OT2"] = _dvr.PROT_HYST_CS_OT2;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CS_OT3"] = _dvr.PROT_HYST_CS_OT3;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CS_OT4"] = _dvr.PROT_HYST_CS_OT4;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CS_OT5"] = _dvr.PROT_HYST_CS_OT5;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CS_OT6"] = _dvr.PROT_HYST_CS_OT6;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CS_OT7"] = _dvr.PROT_HYST_CS_OT7;
            _protectionSettingsNumericUndo["Thermal:PROT_HYST_CS_OT8"] = _dvr.PROT_HYST_CS_OT8;

            // The enable flags are read through this view model's properties, not from _dvr, and
            // stored as 1 for true and 0 for false in the numeric store. For example,
            // RTD3PreAlarmIsEnabled = true stores 1 under "Thermal:RTD3PreAlarmIsEnabled".
            _protectionSettingsNumericUndo["Thermal:RTD1PreAlarmIsEnabled"] = RTD1PreAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD2PreAlarmIsEnabled"] = RTD2PreAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD3PreAlarmIsEnabled"] = RTD3PreAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD4PreAlarmIsEnabled"] = RTD4PreAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD5PreAlarmIsEnabled"] = RTD5PreAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD6PreAlarmIsEnabled"] = RTD6PreAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD7PreAlarmIsEnabled"] = RTD7PreAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD8PreAlarmIsEnabled"] = RTD8PreAlarmIsEnabled ? 1 : 0;

            _protectionSettingsNumericUndo["Thermal:RTD1OCAlarmIsEnabled"] = RTD1OCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD2OCAlarmIsEnabled"] = RTD2OCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD3OCAlarmIsEnabled"] = RTD3OCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD4OCAlarmIsEnabled"] = RTD4OCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD5OCAlarmIsEnabled"] = RTD5OCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD6OCAlarmIsEnabled"] = RTD6OCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD7OCAlarmIsEnabled"] = RTD7OCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD8OCAlarmIsEnabled"] = RTD8OCAlarmIsEnabled ? 1 : 0;

            _protectionSettingsNumericUndo["Thermal:RTD1SCAlarmIsEnabled"] = RTD1SCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD2SCAlarmIsEnabled"] = RTD2SCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD3SCAlarmIsEnabled"] = RTD3SCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD4SCAlarmIsEnabled"] = RTD4SCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD5SCAlarmIsEnabled"] = RTD5SCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD6SCAlarmIsEnabled"] = RTD6SCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD7SCAlarmIsEnabled"] = RTD7SCAlarmIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD8SCAlarmIsEnabled"] = RTD8SCAlarmIsEnabled ? 1 : 0;

            _protectionSettingsNumericUndo["Thermal:RTD1OverTemperatureIsEnabled"] = RTD1OverTemperatureIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD2OverTemperatureIsEnabled"] = RTD2OverTemperatureIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD3OverTemperatureIsEnabled"] = RTD3OverTemperatureIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD4OverTemperatureIsEnabled"] = RTD4OverTemperatureIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD5OverTemperatureIsEnabled"] = RTD5OverTemperatureIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD6OverTemperatureIsEnabled"] = RTD6OverTemperatureIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD7OverTemperatureIsEnabled"] = RTD7OverTemperatureIsEnabled ? 1 : 0;
            _protectionSettingsNumericUndo["Thermal:RTD8OverTemperatureIsEnabled"] = RTD8OverTemperatureIsEnabled ? 1 : 0;
        }

        /// <summary>
        /// Refreshes the digital-IO section. It notifies the four preset-active flags, copies the
        /// external-contact max and ramp values into _digitalIOs, and finally notifies
        /// IsPresetsEditEnabled so that binding is re-read after the other values are in place.
        /// </summary>
        public void UpdateDigitalIOs()
        {
            Group0x63XXChanged();
            Group0x53XXChanged();
            OnPropertyChanged("Preset1Active");
            OnPropertyChanged("Preset2Active");
            OnPropertyChanged("Preset3Active");
            OnPropertyChanged("Preset4Active");
            _digitalIOs["CFG_EXT_CONT_MAX"] = _dvr.CFG_EXT_CONT_MAX;
            _digitalIOs["CFG_EXT_CONT_RAMP"] = _dvr.CFG_EXT_CONT_RAMP;
            OnPropertyChanged("IsPresetsEditEnabled");
        }

        /// <summary>
        /// Refreshes the advanced-configuration section from _dvr and copies the cut-in, cut-out
        /// and generator-pole values into _advancedConfiguration.
        /// </summary>
        public void UpdateAdvancedConfiguration()
        {
            Group0x63XXChanged();
            _advancedConfiguration["CFG_SS_CUTIN"] = _dvr.CFG_SS_CUTIN;
            _advancedConfiguration["CFG_RUN_COUT"] = _dvr.CFG_RUN_COUT;
            _advancedConfiguration["CFG_IDLE_CUTIN"] = _dvr.CFG_IDLE_CUTIN;
            _advancedConfiguration["CFG_IDLE_COUT"] = _dvr.CFG_IDLE_COUT;
            _advancedConfiguration["CFG_GEN_POLES"] = _dvr.CFG_GEN_POLES;
            // Broadcasts the pole count through the default messenger as a GenPolesChanged
            // message, so any subscriber outside this view model gets the new value with the
            // message rather than reading _dvr.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new Messages.PropertyChangedMessage() { Name = "GenPolesChanged", Value = _dvr.CFG_GEN_POLES });
        }

        /// <summary>
        /// Refreshes the CAN bus section. It copies 17 addresses (the regulator's own plus 16 ECU
        /// slots), 8 message enables, 8 message times, 4 bit-timing fields and 8 message priorities
        /// from _dvr into their dictionaries, keyed by the _dvr property names.
        /// </summary>
        public void UpdateCANBusConfiguration()
        {
            Group0x60XXChanged();
            _canAddresses["CAN_DVR_ADDR"] = _dvr.CAN_DVR_ADDR;
            _canAddresses["CAN_ECU_ADDR01"] = _dvr.CAN_ECU_ADDR01;
            _canAddresses["CAN_ECU_ADDR02"] = _dvr.CAN_ECU_ADDR02;
            _canAddresses["CAN_ECU_ADDR03"] = _dvr.CAN_ECU_ADDR03;
            _canAddresses["CAN_ECU_ADDR04"] = _dvr.CAN_ECU_ADDR04;
            _canAddresses["CAN_ECU_ADDR05"] = _dvr.CAN_ECU_ADDR05;
            _canAddresses["CAN_ECU_ADDR06"] = _dvr.CAN_ECU_ADDR06;
            _canAddresses["CAN_ECU_ADDR07"] = _dvr.CAN_ECU_ADDR07;
            _canAddresses["CAN_ECU_ADDR08"] = _dvr.CAN_ECU_ADDR08;
            _canAddresses["CAN_ECU_ADDR09"] = _dvr.CAN_ECU_ADDR09;
            _canAddresses["CAN_ECU_ADDR10"] = _dvr.CAN_ECU_ADDR10;
            _canAddresses["CAN_ECU_ADDR11"] = _dvr.CAN_ECU_ADDR11;
            _canAddresses["CAN_ECU_ADDR12"] = _dvr.CAN_ECU_ADDR12;
            _canAddresses["CAN_ECU_ADDR13"] = _dvr.CAN_ECU_ADDR13;
            _canAddresses["CAN_ECU_ADDR14"] = _dvr.CAN_ECU_ADDR14;
            _canAddresses["CAN_ECU_ADDR15"] = _dvr.CAN_ECU_ADDR15;
            _canAddresses["CAN_ECU_ADDR16"] = _dvr.CAN_ECU_ADDR16;

            _canMessagesEnabled["CAN_MSG1_EN"] = _dvr.CAN_MSG1_EN;
            _canMessagesEnabled["CAN_MSG2_EN"] = _dvr.CAN_MSG2_EN;
            _canMessagesEnabled["CAN_MSG3_EN"] = _dvr.CAN_MSG3_EN;
            _canMessagesEnabled["CAN_MSG4_EN"] = _dvr.CAN_MSG4_EN;
            _canMessagesEnabled["CAN_MSG5_EN"] = _dvr.CAN_MSG5_EN;
            _canMessagesEnabled["CAN_MSG6_EN"] = _dvr.CAN_MSG6_EN;
            _canMessagesEnabled["CAN_MSG7_EN"] = _dvr.CAN_MSG7_EN;
            _canMessagesEnabled["CAN_MSG8_EN"] = _dvr.CAN_MSG8_EN;

            _canMessageTime["CAN_MSG_TIME_1"] = _dvr.CAN_MSG_TIME_1;
            _canMessageTime["CAN_MSG_TIME_2"] = _dvr.CAN_MSG_TIME_2;
            _canMessageTime["CAN_MSG_TIME_3"] = _dvr.CAN_MSG_TIME_3;
            _canMessageTime["CAN_MSG_TIME_4"] = _dvr.CAN_MSG_TIME_4;
            _canMessageTime["CAN_MSG_TIME_5"] = _dvr.CAN_MSG_TIME_5;
            _canMessageTime["CAN_MSG_TIME_6"] = _dvr.CAN_MSG_TIME_6;
            _canMessageTime["CAN_MSG_TIME_7"] = _dvr.CAN_MSG_TIME_7;
            _canMessageTime["CAN_MSG_TIME_8"] = _dvr.CAN_MSG_TIME_8;

            _canBitData["CAN_BIT_PROP_SEG"] = _dvr.CAN_BIT_PROP_SEG;
            _canBitData["CAN_BIT_PHASE_SEG1"] = _dvr.CAN_BIT_PHASE_SEG1;
            _canBitData["CAN_BIT_PHASE_SEG2"] = _dvr.CAN_BIT_PHASE_SEG2;
            _canBitData["CAN_BIT_RJW"] = _dvr.CAN_BIT_RJW;

            _canPriorities["CAN_MSG1_PRI"] = _dvr.CAN_MSG1_PRI;
            _canPriorities["CAN_MSG2_PRI"] = _dvr.CAN_MSG2_PRI;
            _canPriorities["CAN_MSG3_PRI"] = _dvr.CAN_MSG3_PRI;
            _canPriorities["CAN_MSG4_PRI"] = _dvr.CAN_MSG4_PRI;
            _canPriorities["CAN_MSG5_PRI"] = _dvr.CAN_MSG5_PRI;
            _canPriorities["CAN_MSG6_PRI"] = _dvr.CAN_MSG6_PRI;
            _canPriorities["CAN_MSG7_PRI"] = _dvr.CAN_MSG7_PRI;
            _canPriorities["CAN_MSG8_PRI"] = _dvr.CAN_MSG8_PRI;
        }
        #endregion
        #region private methods
        /// <summary>
        /// Registers one messenger handler for PropertyChangedMessage that dispatches on
        /// message.Name. The message names this handler does not test are ignored.
        /// </summary>
        void SetupSubscriptions()
        {
            // Track changes to login status
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<Messages.PropertyChangedMessage>(this, message =>
            {
                // Each of the three login-related messages re-notifies Protections, but the
                // DVR2400 corrections below run only for WorkOffline.
                if (message.Name == "LoginState" || message.Name == "Login" || message.Name == "WorkOffline")
                {
                    OnPropertyChanged("Protections");
                    // A DVR2400 with CFG_NUM_CT set to 3 current transformers is logged and reset
                    // to 0. The change is made directly on _dvr.
                    if (message.Name == "WorkOffline" && DVRType == RegulatorType.DVR2400 && _dvr.CFG_NUM_CT == DVR.NumberOfCurrentTransformers._3)
                    {
                        Utilities.Logger.Warn("A DVR2400 cannot have 3 transformers. Set CFG_NUM_CT to 0.");
                        _dvr.CFG_NUM_CT = DVR.NumberOfCurrentTransformers._0;
                    }
                    // For a DVR2400, a SHUNT or DC excitation source is logged and replaced with
                    // PMG. Other source values are left unchanged.
                    if (message.Name == "WorkOffline" && DVRType == RegulatorType.DVR2400 && (_dvr.CFG_EX_SOURCE == DVR.InputPowerSource.SHUNT || _dvr.CFG_EX_SOURCE == DVR.InputPowerSource.DC))
                    {
                        Utilities.Logger.Warn("DVR2400 input source cannot be set to Shunt or External. Set CFG_EX_SOURCE to PM Generator.");
                        _dvr.CFG_EX_SOURCE = DVR.InputPowerSource.PMG;
                    }
                }
                else if (message.Name == "ConnectedStatus")
                {
                    // Always hide RPM
                    AdvancedConfigurationShowRPM = false;
                }
                else if (message.Name == "SavingConfigurations")
                {
                    // Runs every section's undo method in this fixed order, so each one writes its
                    // stored values back into _dvr.
                    OperatingModesUndo();
                    SetPointsUndo();
                    AuxControlUndo();
                    ProtectionsUndo();
                    LimitsUndo();
                    ThermalProtectionsUndo();
                    DigitalIOsUndo();
                    AdvancedConfigurationUndo();
                    CANBusConfigurationUndo();
                }
            });
        }
        #endregion
        #region OperatingModesUndo
        /// <summary>
        /// Restores the gains for the current regulation mode only, taken from _OperatingModes.
        /// AVR1 and AVR3 share a branch that restores both the PL and AVR gain sets, which is six
        /// values; FCR restores two and PF and VAR three each. For a CFG_REG_MODE not listed in the
        /// switch, no gain is written, but the 0x62 group is still notified. With an empty store,
        /// only a warning is logged and nothing else happens.
        /// </summary>
        void OperatingModesUndo()
        {
            if (_OperatingModes.Count > 0)
            {
                switch (_dvr.CFG_REG_MODE)
                {
                    case DVR.RegulationMode.AVR1:
                    case DVR.RegulationMode.AVR3:
                        _dvr.GAIN_PL_KP = _OperatingModes["GAIN_PL_KP"];
                        _dvr.GAIN_PL_KI = _OperatingModes["GAIN_PL_KI"];
                        _dvr.GAIN_PL_KD = _OperatingModes["GAIN_PL_KD"];
                        _dvr.GAIN_AVR_KP = _OperatingModes["GAIN_AVR_KP"];
                        _dvr.GAIN_AVR_KI = _OperatingModes["GAIN_AVR_KI"];
                        _dvr.GAIN_AVR_KD = _OperatingModes["GAIN_AVR_KD"];
                        break;
                    case DVR.RegulationMode.FCR:
                        _dvr.GAIN_FCR_KP = _OperatingModes["GAIN_FCR_KP"];
                        _dvr.GAIN_FCR_KI = _OperatingModes["GAIN_FCR_KI"];
                        break;
                    case DVR.RegulationMode.PF:
                        _dvr.GAIN_PF_KP = _OperatingModes["GAIN_PF_KP"];
                        _dvr.GAIN_PF_KI = _OperatingModes["GAIN_PF_KI"];
                        _dvr.GAIN_PF_KD = _OperatingModes["GAIN_PF_KD"];
                        break;
                    case DVR.RegulationMode.VAR:
                        _dvr.GAIN_VAR_KP = _OperatingModes["GAIN_VAR_KP"];
                        _dvr.GAIN_VAR_KI = _OperatingModes["GAIN_VAR_KI"];
                        _dvr.GAIN_VAR_KD = _OperatingModes["GAIN_VAR_KD"];
                        break;
                }
                // Notifies the 0x62 group after the gains are written, so bindings read the
                // restored values.
                Group0x62XXChanged();
            }
            else
                Utilities.Logger.Warn("Undo invoked, but _OperatingModes has zero entries");
        }
        /// <summary>
        /// Entry point for the undo command binding. It does the same as the save-time call,
        /// through the same method.
        /// </summary>
        void OperatingModesUndoCommandClicked()
        {
            OperatingModesUndo();
        }
        #endregion
    }
}
