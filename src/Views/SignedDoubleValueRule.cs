/*
 * Accepts a signed decimal within one inclusive range; null, unparsable text, exponents and
 * thousands separators are rejected.
 */
using System.Globalization;
using System.Windows.Controls;

namespace DVR_Portal_2_0.Views
{
    public class SignedDoubleValueRule : ValidationRule
    {
        public double HighValue { get; set; }
        public double LowValue { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double d;
            if (value != null && double.TryParse(value.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
            {
                // Both bounds default to 0 when not set, which would accept only the value 0.
                if (d <= HighValue && d >= LowValue)
                    return ValidationResult.ValidResult;
            }
            return new ValidationResult(false, null);
        }
    }
}
