/*
 * Fixed display text for protection and fault entries, one constant per label. Because these are
 * const, their values are built into the code that uses them, so a changed text takes effect there
 * only after that code is rebuilt.
 */
namespace DVR_Portal_2_0.Models
{
    /// <summary>
    /// Class that contains the string protection labels.
    /// </summary>
    public static class Protections
    {
        public const string GENERATOR_OVER_VOLTAGE_LABEL = "Generator Over Voltage";
        public const string GENERATOR_UNDER_VOLTAGE_LABEL = "Generator Under Voltage";
        public const string FIELD_OVER_EXCITATION_LABEL = "Field Over Excitation";
        public const string FIELD_UNDER_EXCITATION_LABEL = "Field Under Excitation";
        public const string REVERSE_POWER_LABEL = "Reverse Power";
        public const string VOLTAGE_IMBALANCE_LABEL = "Voltage Imbalance";
        /// <summary>
        /// This label shortens the word to "Gen", while the GENERATOR_ labels spell it out.
        /// </summary>
        public const string GEN_BATTERY_VOLTAGE_LOW_LABEL = "Gen Battery Voltage Low";
        public const string RTC_BATTERY_LOW_LABEL = "RTC Battery Low";
        public const string LOSS_OF_AUX_CONTROL_CURRENT_LABEL = "Loss of Aux Control Current";
        /// <summary>
        /// This is the only label that includes a unit in parentheses, so any value shown with it
        /// is read in that unit.
        /// </summary>
        public const string LOSS_OF_SENSING_TIMER_LABEL = "Loss of Sensing Timer (mS)";
        public const string LOSS_OF_SENSING_AVR1_LABEL = "Loss of Sensing AVR1";
        public const string LOSS_OF_SENSING_AVR3_LABEL = "Loss of Sensing AVR3";
        /// <summary>
        /// The text splits "Over Current" into two words, while the constant name joins them.
        /// </summary>
        public const string INSTANTANEOUS_FIELD_OVERCURRENT_LABEL = "Instantaneous Field Over Current";
        public const string LOSS_OF_CAN_LABEL = "Loss of CAN";
        public const string OVER_TEMPERATURE_ALARM_LABEL = "Over Temperature Alarm";
        public const string OVER_TEMPERATURE_SHUTDOWN_LABEL = "Over Temperature Shutdown";
        public const string REGULATOR_33V_LOW_LABEL = "Regulator 3.3V Low";
        /// <summary>
        /// The HIGH constants show "HI" in their text, while the LOW constants show "Low", so the
        /// text does not follow the constant names.
        /// </summary>
        public const string REGULATOR_33V_HIGH_LABEL = "Regulator 3.3V HI";
        public const string REGULATOR_5V_LOW_LABEL = "Regulator 5.0V Low";
        public const string REGULATOR_5V_HIGH_LABEL = "Regulator 5.0V HI";
        public const string REGULATOR_9V_LOW_LABEL = "Regulator 9.0V Low";
        public const string REGULATOR_9V_HIGH_LABEL = "Regulator 9.0V HI";
        public const string WATCHDOG_RESET_COUNTER_LABEL = "Watchdog Reset Counter";
        public const string ZERO_FIELD_CURRENT_LABEL = "Zero Field Current";
        public const string LED_SEGMENT_CURRENT_LABEL = "LED Segment Current";
        public const string RTD_OPEN_CIRCUIT_LABEL = "RTD Open Circuit";
        public const string RTD_SHORT_CIRCUIT_LABEL = "RTD Short Circuit";
    }
}
