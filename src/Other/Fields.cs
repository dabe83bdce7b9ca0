/*
 * Supplies the fixed string names of regulator settings and groups them into named sections. Each
 * static property returns a string literal, and that literal is the key callers use.
 * ProgramEntities then assembles these same properties into a fresh dictionary whose seven keys
 * are section names and whose values are the ordered lists of setting names in each section.
 * Nothing here holds state between calls. Each use of ProgramEntities builds a new dictionary from
 * the properties, so a change to a literal here reaches every section that lists it.
 */
using System.Collections.Generic;

namespace DVR_Portal_2_0.Other
{
    /// <summary>
    /// Holds only static members, so callers use it as Fields.RegulationMode and never need an
    /// instance. Every property except PotentialTransformerRatio returns a literal equal to its own
    /// name. That matters because string keys compare by exact, case-sensitive value under the
    /// default Dictionary comparer. Renaming a property in code therefore does not change the key,
    /// while editing a literal does. The properties declared just before ProgramEntities are what
    /// the section lists reference. If a property is added without being placed in a list, it stays
    /// reachable only directly.
    /// </summary>
    public class Fields
    {
        /// <summary>
        /// Not placed in any ProgramEntities section list, so code that walks the sections never
        /// meets this name. It is read only through this property.
        /// </summary>
        public static string Identification
        { get { return "Identification"; } }

        /// <summary>
        /// Like Identification, this and CustomerTag2 sit outside every section list.
        /// Section-driven code must handle them separately.
        /// </summary>
        public static string CustomerTag1
        { get { return "CustomerTag1"; } }

        public static string CustomerTag2
        { get { return "CustomerTag2"; } }

        /// <summary>
        /// Used as a section key in ProgramEntities, not as a setting. Its list has 18 entries:
        /// four mode selectors followed by the controller gain names, in the order declared here.
        /// </summary>
        public static string OperatingModes
        { get { return "OperatingModes"; } }

        /// <summary>
        /// Heads the OperatingModes list. The three selectors after it keep the same order there as
        /// in these declarations.
        /// </summary>
        public static string RegulationMode
        { get { return "RegulationMode"; } }

        public static string CurrentSensingPhases
        { get { return "CurrentSensingPhases"; } }

        public static string ExcitationPowerSource
        { get { return "ExcitationPowerSource"; } }

        public static string GeneratorFrameSize
        { get { return "GeneratorFrameSize"; } }

        /// <summary>
        /// The AVR, KW, KVAR and PF gain names come in Kp, Ki, Kd triples. The OperatingModes list
        /// keeps them in that order, so position within a triple follows P, I, D.
        /// </summary>
        public static string AVRKp
        { get { return "AVRKp"; } }

        public static string AVRKi
        { get { return "AVRKi"; } }

        public static string AVRKd
        { get { return "AVRKd"; } }

        /// <summary>
        /// The FCR gains form a pair with no Kd member. The OperatingModes list runs AVR triple,
        /// FCR pair, then the KW, KVAR and PF triples: 3 + 2 + 3 × 3 = 14 gains after the four
        /// selectors.
        /// </summary>
        public static string FCRKp
        { get { return "FCRKp"; } }

        public static string FCRKi
        { get { return "FCRKi"; } }

        public static string KWKp
        { get { return "KWKp"; } }

        public static string KWKi
        { get { return "KWKi"; } }

        public static string KWKd
        { get { return "KWKd"; } }

        public static string KVARKp
        { get { return "KVARKp"; } }

        public static string KVARKi
        { get { return "KVARKi"; } }

        public static string KVARKd
        { get { return "KVARKd"; } }

        public static string PFKp
        { get { return "PFKp"; } }

        public static string PFKi
        { get { return "PFKi"; } }

        public static string PFKd
        { get { return "PFKd"; } }

        /// <summary>
        /// Section key for 15 set-point and scaling names. The list starts with the four regulation
        /// set points and ends with RatedPower and RatedPowerFactor.
        /// </summary>
        public static string SetPoints
        { get { return "SetPoints"; } }

        public static string RegulatorVoltageSetPoint
        { get { return "RegulatorVoltageSetPoint"; } }

        public static string FieldCurrentSetPoint
        { get { return "FieldCurrentSetPoint"; } }

        public static string VarsSetPoint
        { get { return "VarsSetPoint"; } }

        public static string PowerFactorSetPoint
        { get { return "PowerFactorSetPoint"; } }

        public static string UnderfrequencyKnee
        { get { return "UnderfrequencyKnee"; } }

        public static string UnderfrequencySlope
        { get { return "UnderfrequencySlope"; } }

        public static string Droop
        { get { return "Droop"; } }

        public static string AuxInputScaleFactor
        { get { return "AuxInputScaleFactor"; } }

        /// <summary>
        /// Returns "PTRatio", which differs from PotentialTransformerRatio's value
        /// "UtilityPotentialTransformerRatio". The two are separate keys even though both read as a
        /// PT ratio. This one is listed under SetPoints and the other under ProtectionSettings.
        /// </summary>
        public static string PTRatio
        { get { return "PTRatio"; } }

        public static string CTRatio
        { get { return "CTRatio"; } }

        public static string AuxInputType
        { get { return "AuxInputType"; } }

        public static string AuxVoltageRange
        { get { return "AuxVoltageRange"; } }

        public static string DynamicSlope
        { get { return "DynamicSlope"; } }

        public static string RatedPower
        { get { return "RatedPower"; } }

        public static string RatedPowerFactor
        { get { return "RatedPowerFactor"; } }

        /// <summary>
        /// Section key for 46 protection names. A count traced through the list: six four-member
        /// protections give 24, then the paralleling pair, battery and sensing entries, limits and
        /// utility-side values bring it to 46.
        /// </summary>
        public static string ProtectionSettings
        { get { return "ProtectionSettings"; } }

        /// <summary>
        /// Each of the first six protections contributes four names in the order enable, threshold,
        /// timer, hysteresis. OV, UV, OE, UnderExcitation, ReversePower and VoltageImbalance all
        /// follow that order in the ProtectionSettings list.
        /// </summary>
        public static string OVEnabled
        { get { return "OVEnabled"; } }

        public static string OVLevel
        { get { return "OVLevel"; } }

        public static string OVTimer
        { get { return "OVTimer"; } }

        public static string OVHysteresis
        { get { return "OVHysteresis"; } }

        public static string UVEnabled
        { get { return "UVEnabled"; } }

        public static string UVLevel
        { get { return "UVLevel"; } }

        public static string UVTimer
        { get { return "UVTimer"; } }

        public static string UVHysteresis
        { get { return "UVHysteresis"; } }

        public static string OEEnabled
        { get { return "OEEnabled"; } }

        public static string OELevel
        { get { return "OELevel"; } }

        public static string OETimer
        { get { return "OETimer"; } }

        public static string OEHysteresis
        { get { return "OEHysteresis"; } }

        /// <summary>
        /// In the under-excitation group, this name takes the threshold position that Level holds
        /// in the OV, UV and OE groups.
        /// </summary>
        public static string UnderExcitationEnabled
        { get { return "UnderExcitationEnabled"; } }

        public static string UnderExcitationFault
        { get { return "UnderExcitationFault"; } }

        public static string UnderExcitationTimer
        { get { return "UnderExcitationTimer"; } }

        public static string UnderExcitationHysteresis
        { get { return "UnderExcitationHysteresis"; } }

        public static string ReversePowerEnabled
        { get { return "ReversePowerEnabled"; } }

        /// <summary>
        /// Occupies the threshold slot of the reverse-power group. Its name ends in Threshold
        /// rather than Level, so a search by the suffix Level would not find it.
        /// </summary>
        public static string ReversePowerThreshold
        { get { return "ReversePowerThreshold"; } }

        public static string ReversePowerTimer
        { get { return "ReversePowerTimer"; } }

        public static string ReversePowerHysteresis
        { get { return "ReversePowerHysteresis"; } }

        public static string VoltageImbalanceEnabled
        { get { return "VoltageImbalanceEnabled"; } }

        /// <summary>
        /// The bare name holds the threshold slot of the voltage-imbalance group, between its
        /// Enabled and Timer names.
        /// </summary>
        public static string VoltageImbalance
        { get { return "VoltageImbalance"; } }

        public static string VoltageImbalanceTimer
        { get { return "VoltageImbalanceTimer"; } }

        public static string VoltageImbalanceHysteresis
        { get { return "VoltageImbalanceHysteresis"; } }

        /// <summary>
        /// The two paralleling flags follow the six four-member groups in ProtectionSettings and
        /// have no timer or level names of their own.
        /// </summary>
        public static string ParallelingStartUpEnabled
        { get { return "ParallelingStartUpEnabled"; } }

        public static string ParallelingShutdownEnabled
        { get { return "ParallelingShutdownEnabled"; } }

        public static string GeneratorBatteryVoltageEnabled
        { get { return "GeneratorBatteryVoltageEnabled"; } }

        public static string GeneratorBatteryVoltage
        { get { return "GeneratorBatteryVoltage"; } }

        /// <summary>
        /// Listed in ProtectionSettings right after GeneratorBatteryVoltage.
        /// </summary>
        public static string RTCBatteryVoltageEnabled
        { get { return "RTCBatteryVoltageEnabled"; } }

        /// <summary>
        /// Not referenced by any ProgramEntities list, so section-driven code does not see this
        /// name. It is reachable only through this property.
        /// </summary>
        public static string RTCLowBatteryThreshold
        { get { return "RTCLowBatteryThreshold"; } }

        public static string LossOfAuxInputControlEnabled
        { get { return "LossOfAuxInputControlEnabled"; } }

        public static string LossOfAuxInputControl
        { get { return "LossOfAuxInputControl"; } }

        public static string GeneratorLossAVR1Enabled
        { get { return "GeneratorLossAVR1Enabled"; } }

        public static string GeneratorLossAVR1
        { get { return "GeneratorLossAVR1"; } }

        public static string GeneratorLossAVR3Enabled
        { get { return "GeneratorLossAVR3Enabled"; } }

        public static string GeneratorLossAVR3
        { get { return "GeneratorLossAVR3"; } }

        public static string LossOfSensingTimer
        { get { return "LossOfSensingTimer"; } }

        /// <summary>
        /// Ends in Enable rather than Enabled, so a suffix search for Enabled across the lists
        /// would miss it. EnablePowerLimit, which uses a prefix, would be missed the same way.
        /// </summary>
        public static string LossOfCANCommunicationEnable
        { get { return "LossOfCANCommunicationEnable"; } }

        public static string LossOfCANCommunicationTimer
        { get { return "LossOfCANCommunicationTimer"; } }

        public static string FieldCurrentLimitEnabled
        { get { return "FieldCurrentLimitEnabled"; } }

        public static string FieldCurrentLimit
        { get { return "FieldCurrentLimit"; } }

        public static string SoftStartRampTime
        { get { return "SoftStartRampTime"; } }

        public static string EnablePowerLimit
        { get { return "EnablePowerLimit"; } }

        public static string PowerLimit
        { get { return "PowerLimit"; } }

        /// <summary>
        /// The only property whose returned string differs from its name. Callers get
        /// "UtilityPotentialTransformerRatio", and that value, not the property name, is what
        /// appears in the ProtectionSettings list.
        /// </summary>
        public static string PotentialTransformerRatio
        { get { return "UtilityPotentialTransformerRatio"; } }

        public static string MinimumStartupVoltageInStandby
        { get { return "MinimumStartupVoltageInStandby"; } }

        public static string VoltageMatchingBand
        { get { return "VoltageMatchingBand"; } }

        /// <summary>
        /// Section key for 88 RTD names: eleven kinds for each of eight RTDs. The list groups them
        /// by kind across RTD1 to RTD8, for example all eight open-circuit alarms first. That
        /// differs from the per-RTD order of these declarations.
        /// </summary>
        public static string ThermalProtections
        { get { return "ThermalProtections"; } }

        /// <summary>
        /// For each RTD this block declares six names: pre-alarm flag, level, timer, hysteresis,
        /// then open-circuit and short-circuit alarms. The same six repeat for RTD2 through RTD8
        /// with only the digit changed.
        /// </summary>
        public static string RTD1PreAlarm
        { get { return "RTD1PreAlarm"; } }

        public static string RTD1PreAlarmLevel
        { get { return "RTD1PreAlarmLevel"; } }

        public static string RTD1PreAlarmTimer
        { get { return "RTD1PreAlarmTimer"; } }

        public static string RTD1PreAlarmHysteresis
        { get { return "RTD1PreAlarmHysteresis"; } }

        public static string RTD1OpenCircuitAlarm
        { get { return "RTD1OpenCircuitAlarm"; } }

        public static string RTD1ShortCircuitAlarm
        { get { return "RTD1ShortCircuitAlarm"; } }

        public static string RTD2PreAlarm
        { get { return "RTD2PreAlarm"; } }

        public static string RTD2PreAlarmLevel
        { get { return "RTD2PreAlarmLevel"; } }

        public static string RTD2PreAlarmTimer
        { get { return "RTD2PreAlarmTimer"; } }

        public static string RTD2PreAlarmHysteresis
        { get { return "RTD2PreAlarmHysteresis"; } }

        public static string RTD2OpenCircuitAlarm
        { get { return "RTD2OpenCircuitAlarm"; } }

        public static string RTD2ShortCircuitAlarm
        { get { return "RTD2ShortCircuitAlarm"; } }

        public static string RTD3PreAlarm
        { get { return "RTD3PreAlarm"; } }

        public static string RTD3PreAlarmLevel
        { get { return "RTD3PreAlarmLevel"; } }

        public static string RTD3PreAlarmTimer
        { get { return "RTD3PreAlarmTimer"; } }

        public static string RTD3PreAlarmHysteresis
        { get { return "RTD3PreAlarmHysteresis"; } }

        public static string RTD3OpenCircuitAlarm
        { get { return "RTD3OpenCircuitAlarm"; } }

        public static string RTD3ShortCircuitAlarm
        { get { return "RTD3ShortCircuitAlarm"; } }

        public static string RTD4PreAlarm
        { get { return "RTD4PreAlarm"; } }

        public static string RTD4PreAlarmLevel
        { get { return "RTD4PreAlarmLevel"; } }

        public static string RTD4PreAlarmTimer
        { get { return "RTD4PreAlarmTimer"; } }

        public static string RTD4PreAlarmHysteresis
        { get { return "RTD4PreAlarmHysteresis"; } }

        public static string RTD4OpenCircuitAlarm
        { get { return "RTD4OpenCircuitAlarm"; } }

        public static string RTD4ShortCircuitAlarm
        { get { return "RTD4ShortCircuitAlarm"; } }

        public static string RTD5PreAlarm
        { get { return "RTD5PreAlarm"; } }

        public static string RTD5PreAlarmLevel
        { get { return "RTD5PreAlarmLevel"; } }

        public static string RTD5PreAlarmTimer
        { get { return "RTD5PreAlarmTimer"; } }

        public static string RTD5PreAlarmHysteresis
        { get { return "RTD5PreAlarmHysteresis"; } }

        public static string RTD5OpenCircuitAlarm
        { get { return "RTD5OpenCircuitAlarm"; } }

        public static string RTD5ShortCircuitAlarm
        { get { return "RTD5ShortCircuitAlarm"; } }

        public static string RTD6PreAlarm
        { get { return "RTD6PreAlarm"; } }

        public static string RTD6PreAlarmLevel
        { get { return "RTD6PreAlarmLevel"; } }

        public static string RTD6PreAlarmTimer
        { get { return "RTD6PreAlarmTimer"; } }

        public static string RTD6PreAlarmHysteresis
        { get { return "RTD6PreAlarmHysteresis"; } }

        public static string RTD6OpenCircuitAlarm
        { get { return "RTD6OpenCircuitAlarm"; } }

        public static string RTD6ShortCircuitAlarm
        { get { return "RTD6ShortCircuitAlarm"; } }

        public static string RTD7PreAlarm
        { get { return "RTD7PreAlarm"; } }

        public static string RTD7PreAlarmLevel
        { get { return "RTD7PreAlarmLevel"; } }

        public static string RTD7PreAlarmTimer
        { get { return "RTD7PreAlarmTimer"; } }

        public static string RTD7PreAlarmHysteresis
        { get { return "RTD7PreAlarmHysteresis"; } }

        public static string RTD7OpenCircuitAlarm
        { get { return "RTD7OpenCircuitAlarm"; } }

        public static string RTD7ShortCircuitAlarm
        { get { return "RTD7ShortCircuitAlarm"; } }

        public static string RTD8PreAlarm
        { get { return "RTD8PreAlarm"; } }

        public static string RTD8PreAlarmLevel
        { get { return "RTD8PreAlarmLevel"; } }

        public static string RTD8PreAlarmTimer
        { get { return "RTD8PreAlarmTimer"; } }

        public static string RTD8PreAlarmHysteresis
        { get { return "RTD8PreAlarmHysteresis"; } }

        public static string RTD8OpenCircuitAlarm
        { get { return "RTD8OpenCircuitAlarm"; } }

        public static string RTD8ShortCircuitAlarm
        { get { return "RTD8ShortCircuitAlarm"; } }

        /// <summary>
        /// A second per-RTD block follows, with five names each: over-temperature flag, label,
        /// level, timer and hysteresis. Six here plus five there gives the eleven kinds per RTD
        /// counted in ThermalProtections.
        /// </summary>
        public static string RTD1OverTemperatureAlarm
        { get { return "RTD1OverTemperatureAlarm"; } }

        /// <summary>
        /// The LABEL part is upper case in both the name and the literal. Key matching is
        /// case-sensitive, so "RTD1Label" would not match. The eight labels come last in the
        /// ThermalProtections list.
        /// </summary>
        public static string RTD1LABEL
        { get { return "RTD1LABEL"; } }

        public static string RTD1OverTemperatureLevel
        { get { return "RTD1OverTemperatureLevel"; } }

        public static string RTD1OverTemperatureTimer
        { get { return "RTD1OverTemperatureTimer"; } }

        public static string RTD1OverTemperatureHysteresis
        { get { return "RTD1OverTemperatureHysteresis"; } }

        public static string RTD2OverTemperatureAlarm
        { get { return "RTD2OverTemperatureAlarm"; } }

        public static string RTD2LABEL
        { get { return "RTD2LABEL"; } }

        public static string RTD2OverTemperatureLevel
        { get { return "RTD2OverTemperatureLevel"; } }

        public static string RTD2OverTemperatureTimer
        { get { return "RTD2OverTemperatureTimer"; } }

        public static string RTD2OverTemperatureHysteresis
        { get { return "RTD2OverTemperatureHysteresis"; } }

        public static string RTD3OverTemperatureAlarm
        { get { return "RTD3OverTemperatureAlarm"; } }

        public static string RTD3LABEL
        { get { return "RTD3LABEL"; } }

        public static string RTD3OverTemperatureLevel
        { get { return "RTD3OverTemperatureLevel"; } }

        public static string RTD3OverTemperatureTimer
        { get { return "RTD3OverTemperatureTimer"; } }

        public static string RTD3OverTemperatureHysteresis
        { get { return "RTD3OverTemperatureHysteresis"; } }

        public static string RTD4OverTemperatureAlarm
        { get { return "RTD4OverTemperatureAlarm"; } }

        public static string RTD4LABEL
        { get { return "RTD4LABEL"; } }

        public static string RTD4OverTemperatureLevel
        { get { return "RTD4OverTemperatureLevel"; } }

        public static string RTD4OverTemperatureTimer
        { get { return "RTD4OverTemperatureTimer"; } }

        public static string RTD4OverTemperatureHysteresis
        { get { return "RTD4OverTemperatureHysteresis"; } }

        public static string RTD5OverTemperatureAlarm
        { get { return "RTD5OverTemperatureAlarm"; } }

        public static string RTD5LABEL
        { get { return "RTD5LABEL"; } }

        public static string RTD5OverTemperatureLevel
        { get { return "RTD5OverTemperatureLevel"; } }

        public static string RTD5OverTemperatureTimer
        { get { return "RTD5OverTemperatureTimer"; } }

        public static string RTD5OverTemperatureHysteresis
        { get { return "RTD5OverTemperatureHysteresis"; } }

        public static string RTD6OverTemperatureAlarm
        { get { return "RTD6OverTemperatureAlarm"; } }

        public static string RTD6LABEL
        { get { return "RTD6LABEL"; } }

        public static string RTD6OverTemperatureLevel
        { get { return "RTD6OverTemperatureLevel"; } }

        public static string RTD6OverTemperatureTimer
        { get { return "RTD6OverTemperatureTimer"; } }

        public static string RTD6OverTemperatureHysteresis
        { get { return "RTD6OverTemperatureHysteresis"; } }

        public static string RTD7OverTemperatureAlarm
        { get { return "RTD7OverTemperatureAlarm"; } }

        public static string RTD7LABEL
        { get { return "RTD7LABEL"; } }

        public static string RTD7OverTemperatureLevel
        { get { return "RTD7OverTemperatureLevel"; } }

        public static string RTD7OverTemperatureTimer
        { get { return "RTD7OverTemperatureTimer"; } }

        public static string RTD7OverTemperatureHysteresis
        { get { return "RTD7OverTemperatureHysteresis"; } }

        public static string RTD8OverTemperatureAlarm
        { get { return "RTD8OverTemperatureAlarm"; } }

        public static string RTD8LABEL
        { get { return "RTD8LABEL"; } }

        public static string RTD8OverTemperatureLevel
        { get { return "RTD8OverTemperatureLevel"; } }

        public static string RTD8OverTemperatureTimer
        { get { return "RTD8OverTemperatureTimer"; } }

        public static string RTD8OverTemperatureHysteresis
        { get { return "RTD8OverTemperatureHysteresis"; } }

        /// <summary>
        /// Section key for 45 CAN names. Counted through the list: 1 address, 16 ECU addresses, 8
        /// message groups, 8 priorities, 4 bit-timing values, then 8 group enables gives 1 + 16 + 8
        /// + 8 + 4 + 8 = 45.
        /// </summary>
        public static string CANBus
        { get { return "CANBus"; } }

        /// <summary>
        /// First entry of the CANBus list, ahead of the sixteen ECU source addresses.
        /// </summary>
        public static string RegulatorCANAddress
        { get { return "RegulatorCANAddress"; } }

        /// <summary>
        /// Sixteen numbered ECU source-address names run from 1 to 16. The CANBus list keeps them
        /// in numeric order right after RegulatorCANAddress.
        /// </summary>
        public static string ECU1SrcAd
        { get { return "ECU1SrcAd"; } }

        public static string ECU2SrcAd
        { get { return "ECU2SrcAd"; } }

        public static string ECU3SrcAd
        { get { return "ECU3SrcAd"; } }

        public static string ECU4SrcAd
        { get { return "ECU4SrcAd"; } }

        public static string ECU5SrcAd
        { get { return "ECU5SrcAd"; } }

        public static string ECU6SrcAd
        { get { return "ECU6SrcAd"; } }

        public static string ECU7SrcAd
        { get { return "ECU7SrcAd"; } }

        public static string ECU8SrcAd
        { get { return "ECU8SrcAd"; } }

        public static string ECU9SrcAd
        { get { return "ECU9SrcAd"; } }

        public static string ECU10SrcAd
        { get { return "ECU10SrcAd"; } }

        public static string ECU11SrcAd
        { get { return "ECU11SrcAd"; } }

        public static string ECU12SrcAd
        { get { return "ECU12SrcAd"; } }

        public static string ECU13SrcAd
        { get { return "ECU13SrcAd"; } }

        public static string ECU14SrcAd
        { get { return "ECU14SrcAd"; } }

        public static string ECU15SrcAd
        { get { return "ECU15SrcAd"; } }

        public static string ECU16SrcAd
        { get { return "ECU16SrcAd"; } }

        /// <summary>
        /// The eight names from here through RegulatorIdentification are entries in the CANBus
        /// list, not section keys. Each has a matching name ending in Priority further down.
        /// </summary>
        public static string GeneratorMetering
        { get { return "GeneratorMetering"; } }

        public static string RegulatorMetering
        { get { return "RegulatorMetering"; } }

        public static string GeneratorAndRegulatorStatus
        { get { return "GeneratorAndRegulatorStatus"; } }

        public static string TemperatureMetering
        { get { return "TemperatureMetering"; } }

        /// <summary>
        /// Distinct from ProtectionSettings: "GeneratorProtectionSettings" is a CANBus entry, while
        /// "ProtectionSettings" is a section key. Mixing them up would look up a different key.
        /// </summary>
        public static string GeneratorProtectionSettings
        { get { return "GeneratorProtectionSettings"; } }

        public static string RegulatorSettings
        { get { return "RegulatorSettings"; } }

        public static string DiagnosticAndTestParameters
        { get { return "DiagnosticAndTestParameters"; } }

        public static string RegulatorIdentification
        { get { return "RegulatorIdentification"; } }

        /// <summary>
        /// Priority names follow the same order as the eight message names above. In the CANBus
        /// list the eight priorities come directly after those eight names.
        /// </summary>
        public static string GeneratorMeteringPriority
        { get { return "GeneratorMeteringPriority"; } }

        public static string RegulatorMeteringPriority
        { get { return "RegulatorMeteringPriority"; } }

        public static string GeneratorAndRegulatorStatusPriority
        { get { return "GeneratorAndRegulatorStatusPriority"; } }

        public static string TemperatureMeteringPriority
        { get { return "TemperatureMeteringPriority"; } }

        public static string GeneratorProtectionSettingsPriority
        { get { return "GeneratorProtectionSettingsPriority"; } }

        public static string RegulatorSettingsPriority
        { get { return "RegulatorSettingsPriority"; } }

        public static string DiagnosticAndTestParametersPriority
        { get { return "DiagnosticAndTestParametersPriority"; } }

        public static string RegulatorIdentificationPriority
        { get { return "RegulatorIdentificationPriority"; } }

        /// <summary>
        /// In the CANBus list these four appear in the order PropagationSegment,
        /// PropagationSegment1, PropagationSegment2, ResyncWidth, which is the reverse of the order
        /// declared here.
        /// </summary>
        public static string ResyncWidth
        { get { return "ResyncWidth"; } }

        public static string PropagationSegment2
        { get { return "PropagationSegment2"; } }

        public static string PropagationSegment1
        { get { return "PropagationSegment1"; } }

        public static string PropagationSegment
        { get { return "PropagationSegment"; } }

        /// <summary>
        /// Eight numbered group-enable names close the CANBus list in order 1 to 8. The spelling
        /// Mesg is part of the key and must be matched exactly.
        /// </summary>
        public static string MesgGroup1Enable
        { get { return "MesgGroup1Enable"; } }

        public static string MesgGroup2Enable
        { get { return "MesgGroup2Enable"; } }

        public static string MesgGroup3Enable
        { get { return "MesgGroup3Enable"; } }

        public static string MesgGroup4Enable
        { get { return "MesgGroup4Enable"; } }

        public static string MesgGroup5Enable
        { get { return "MesgGroup5Enable"; } }

        public static string MesgGroup6Enable
        { get { return "MesgGroup6Enable"; } }

        public static string MesgGroup7Enable
        { get { return "MesgGroup7Enable"; } }

        public static string MesgGroup8Enable
        { get { return "MesgGroup8Enable"; } }

        /// <summary>
        /// Section key for 8 names, listed in the order declared from MaximumExternalContact to
        /// VMatch.
        /// </summary>
        public static string DigitalIOs
        { get { return "DigitalIOs"; } }

        public static string MaximumExternalContact
        { get { return "MaximumExternalContact"; } }

        public static string ExternalRampRate
        { get { return "ExternalRampRate"; } }

        public static string ExternalContactMode
        { get { return "ExternalContactMode"; } }

        public static string CurrentPreset
        { get { return "CurrentPreset"; } }

        public static string DroopOff
        { get { return "DroopOff"; } }

        public static string ExcitationOff
        { get { return "ExcitationOff"; } }

        /// <summary>
        /// The underscore is part of the key string, so "VARPFOff" or "VAR/PFOff" would not match.
        /// </summary>
        public static string VAR_PFOff
        { get { return "VAR_PFOff"; } }

        public static string VMatch
        { get { return "VMatch"; } }

        /// <summary>
        /// Section key for the last 6 names, kept in the order declared here.
        /// </summary>
        public static string AdvancedConfigurations
        { get { return "AdvancedConfigurations"; } }

        public static string SoftStartCutInFreq
        { get { return "SoftStartCutInFreq"; } }

        public static string RunCutOutHysteresis
        { get { return "RunCutOutHysteresis"; } }

        /// <summary>
        /// GeneratorPoles and PMGPoles sit between the soft-start and idle frequency pairs in the
        /// AdvancedConfigurations list, matching these declarations.
        /// </summary>
        public static string GeneratorPoles
        { get { return "GeneratorPoles"; } }

        public static string PMGPoles
        { get { return "PMGPoles"; } }

        public static string IdleCutInFreq
        { get { return "IdleCutInFreq"; } }

        public static string IdleCutOutHysteresis
        { get { return "IdleCutOutHysteresis"; } }

        /// <summary>
        /// An expression-bodied property, so each read builds a new dictionary with seven new
        /// lists. A caller may change what it gets without affecting other callers, but each read
        /// costs a full rebuild. The collection initializer calls Add for each section, so giving
        /// two sections the same key would throw ArgumentException on every access. Lists are
        /// filled by reading the properties above, so PotentialTransformerRatio contributes
        /// "UtilityPotentialTransformerRatio". The seven lists hold 18 + 15 + 46 + 88 + 45 + 8 + 6
        /// = 226 names, and no name repeats across or within them.
        /// </summary>
        public static Dictionary<string, List<string>> ProgramEntities => new Dictionary<string, List<string>>
        {
            {
                OperatingModes,
                new List<string>()
                {
                    RegulationMode, CurrentSensingPhases, ExcitationPowerSource, GeneratorFrameSize, AVRKp, AVRKi, AVRKd, FCRKp, FCRKi, KWKp, KWKi, KWKd, KVARKp, KVARKi, KVARKd, PFKp, PFKi, PFKd
                }
            },
            {
                SetPoints,
                new List<string>()
                {
                    RegulatorVoltageSetPoint, FieldCurrentSetPoint, VarsSetPoint, PowerFactorSetPoint, UnderfrequencyKnee, UnderfrequencySlope, Droop, AuxInputScaleFactor, PTRatio, CTRatio, AuxInputType, AuxVoltageRange, DynamicSlope, RatedPower, RatedPowerFactor
                }
            },
            {
                ProtectionSettings,
                new List<string>()
                {
                    OVEnabled, OVLevel, OVTimer, OVHysteresis, UVEnabled, UVLevel, UVTimer, UVHysteresis, OEEnabled, OELevel, OETimer, OEHysteresis, UnderExcitationEnabled, UnderExcitationFault, UnderExcitationTimer, UnderExcitationHysteresis, ReversePowerEnabled, ReversePowerThreshold, ReversePowerTimer, ReversePowerHysteresis, VoltageImbalanceEnabled, VoltageImbalance, VoltageImbalanceTimer, VoltageImbalanceHysteresis, ParallelingStartUpEnabled, ParallelingShutdownEnabled, GeneratorBatteryVoltageEnabled, GeneratorBatteryVoltage, RTCBatteryVoltageEnabled, LossOfAuxInputControlEnabled, LossOfAuxInputControl, GeneratorLossAVR1Enabled, GeneratorLossAVR1, GeneratorLossAVR3Enabled, GeneratorLossAVR3, LossOfSensingTimer, LossOfCANCommunicationEnable, LossOfCANCommunicationTimer, FieldCurrentLimitEnabled, FieldCurrentLimit, SoftStartRampTime, EnablePowerLimit, PowerLimit, PotentialTransformerRatio, MinimumStartupVoltageInStandby, VoltageMatchingBand
                }
            },
            {
                ThermalProtections,
                new List<string>()
                {
                    RTD1OpenCircuitAlarm, RTD2OpenCircuitAlarm, RTD3OpenCircuitAlarm, RTD4OpenCircuitAlarm, RTD5OpenCircuitAlarm, RTD6OpenCircuitAlarm, RTD7OpenCircuitAlarm, RTD8OpenCircuitAlarm,
                    RTD1ShortCircuitAlarm, RTD2ShortCircuitAlarm, RTD3ShortCircuitAlarm, RTD4ShortCircuitAlarm, RTD5ShortCircuitAlarm, RTD6ShortCircuitAlarm, RTD7ShortCircuitAlarm, RTD8ShortCircuitAlarm,
                    RTD1PreAlarm, RTD2PreAlarm, RTD3PreAlarm, RTD4PreAlarm, RTD5PreAlarm, RTD6PreAlarm, RTD7PreAlarm, RTD8PreAlarm,
                    RTD1OverTemperatureAlarm, RTD2OverTemperatureAlarm, RTD3OverTemperatureAlarm, RTD4OverTemperatureAlarm, RTD5OverTemperatureAlarm, RTD6OverTemperatureAlarm, RTD7OverTemperatureAlarm, RTD8OverTemperatureAlarm,
                    RTD1OverTemperatureLevel, RTD2OverTemperatureLevel, RTD3OverTemperatureLevel, RTD4OverTemperatureLevel, RTD5OverTemperatureLevel, RTD6OverTemperatureLevel, RTD7OverTemperatureLevel, RTD8OverTemperatureLevel,
                    RTD1OverTemperatureHysteresis, RTD2OverTemperatureHysteresis, RTD3OverTemperatureHysteresis, RTD4OverTemperatureHysteresis, RTD5OverTemperatureHysteresis, RTD6OverTemperatureHysteresis, RTD7OverTemperatureHysteresis, RTD8OverTemperatureHysteresis,
                    RTD1OverTemperatureTimer, RTD2OverTemperatureTimer, RTD3OverTemperatureTimer, RTD4OverTemperatureTimer, RTD5OverTemperatureTimer, RTD6OverTemperatureTimer, RTD7OverTemperatureTimer, RTD8OverTemperatureTimer,
                    RTD1PreAlarmLevel, RTD2PreAlarmLevel, RTD3PreAlarmLevel, RTD4PreAlarmLevel, RTD5PreAlarmLevel, RTD6PreAlarmLevel, RTD7PreAlarmLevel, RTD8PreAlarmLevel,
                    RTD1PreAlarmHysteresis, RTD2PreAlarmHysteresis, RTD3PreAlarmHysteresis, RTD4PreAlarmHysteresis, RTD5PreAlarmHysteresis, RTD6PreAlarmHysteresis, RTD7PreAlarmHysteresis, RTD8PreAlarmHysteresis,
                    RTD1PreAlarmTimer, RTD2PreAlarmTimer, RTD3PreAlarmTimer, RTD4PreAlarmTimer, RTD5PreAlarmTimer, RTD6PreAlarmTimer, RTD7PreAlarmTimer, RTD8PreAlarmTimer,
                    RTD1LABEL, RTD2LABEL, RTD3LABEL, RTD4LABEL, RTD5LABEL, RTD6LABEL, RTD7LABEL, RTD8LABEL
                }
            },
            {
                CANBus,
                new List<string>()
                {
                    RegulatorCANAddress, ECU1SrcAd, ECU2SrcAd, ECU3SrcAd, ECU4SrcAd, ECU5SrcAd, ECU6SrcAd, ECU7SrcAd, ECU8SrcAd, ECU9SrcAd, ECU10SrcAd, ECU11SrcAd, ECU12SrcAd, ECU13SrcAd, ECU14SrcAd, ECU15SrcAd, ECU16SrcAd, GeneratorMetering, RegulatorMetering, GeneratorAndRegulatorStatus, TemperatureMetering, GeneratorProtectionSettings, RegulatorSettings, DiagnosticAndTestParameters, RegulatorIdentification, GeneratorMeteringPriority, RegulatorMeteringPriority, GeneratorAndRegulatorStatusPriority, TemperatureMeteringPriority, GeneratorProtectionSettingsPriority, RegulatorSettingsPriority, DiagnosticAndTestParametersPriority, RegulatorIdentificationPriority, PropagationSegment, PropagationSegment1, PropagationSegment2, ResyncWidth,
                    MesgGroup1Enable, MesgGroup2Enable, MesgGroup3Enable, MesgGroup4Enable, MesgGroup5Enable, MesgGroup6Enable, MesgGroup7Enable, MesgGroup8Enable
                }
            },

            {
                DigitalIOs,
                new List<string>()
                {
                    MaximumExternalContact, ExternalRampRate, ExternalContactMode, CurrentPreset, DroopOff, ExcitationOff,
                    VAR_PFOff, VMatch
                }
            },
            {
                AdvancedConfigurations,
                new List<string>()
                {
                    SoftStartCutInFreq, RunCutOutHysteresis, GeneratorPoles, PMGPoles, IdleCutInFreq, IdleCutOutHysteresis
                }
            }
        };
    }
}
