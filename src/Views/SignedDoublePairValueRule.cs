/*
 * Accepts a signed decimal that lies in either of two inclusive ranges and rejects everything
 * else, including null and unparsable input.
 */
using System.Globalization;
using System.Windows.Controls;

namespace DVR_Portal_2_0.Views
{
    public class SignedDoublePairValueRule : ValidationRule
    {
        public double Pair1HighValue { get; set; }
        public double Pair1LowValue { get; set; }
        public double Pair2HighValue { get; set; }
        public double Pair2LowValue { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double d;
            if (value != null && double.TryParse(value.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
            {
                // For example, with ranges -10 to -1 and 1 to 10, the value 0 fails both checks
                // and is rejected.
                if ((d <= Pair1HighValue && d >= Pair1LowValue) || (d <= Pair2HighValue && d >= Pair2LowValue))
                    return ValidationResult.ValidResult;
            }
            return new ValidationResult(false, null);
        }
    }
}
