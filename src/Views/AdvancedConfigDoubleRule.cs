/*
 * Validates a bound number against the Min and Max of its Wrapper. When the configuration view
 * shows RPM, those limits are first converted to RPM with the current generator pole count. The
 * pole count arrives through "GenPolesChanged" messenger messages and is held in a static field,
 * so every instance of this rule validates with the last count sent.
 */
using System.Globalization;
using System.Windows.Controls;
using DVR_Portal_2_0.Messages;
using GalaSoft.MvvmLight.Messaging;

namespace DVR_Portal_2_0.Views
{
    public class AdvancedConfigDoubleRule : ValidationRule
    {
        public DoubleValidationWrapper Wrapper { get; set; }
        /// <summary>
        /// Static and starting at 0, so until a "GenPolesChanged" message arrives the RPM
        /// conversion divides by zero and yields infinite or NaN limits.
        /// </summary>
        private static int _genPoles;

        public AdvancedConfigDoubleRule()
        {
            Messenger.Default.Register<DVR_Portal_2_0.Messages.PropertyChangedMessage>(this, message =>
            {
                if (message.Name == "GenPolesChanged")
                {
                    // int.Parse throws if the message value is not plain integer text.
                    _genPoles = int.Parse(message.Value.ToString());
                }
            });
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double d;
            // Only digits and a decimal point are accepted, so negative values, whitespace and
            // exponents fail. A null value throws on ToString.
            if (double.TryParse(value.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
            {
                // RPM constant = 120/poles
                // convert to RPM for validation
                double maxValue = Wrapper.Max;
                double minValue = Wrapper.Min;
                if (ConfigurationView.AdvancedConfigShowRPM)
                {
                    // For example, limits of 58 to 62 with 4 poles become 1740 to 1860 RPM.
                    maxValue = (120.0 * maxValue) / _genPoles;
                    minValue = (120.0 * minValue) / _genPoles;
                }

                // Both limits are inclusive.
                if (d <= maxValue && d >= minValue)
                    return ValidationResult.ValidResult;
            }
            return new ValidationResult(false, null);
        }
    }
}
