/*
 * Accepts an integer within one inclusive range and rejects null, decimal and out-of-range input.
 */
using System.Globalization;
using System.Windows.Controls;

namespace DVR_Portal_2_0.Views
{
    public class UnsignedIntegerValueRule : ValidationRule
    {
        public int HighValue { get; set; }
        public int LowValue { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            int i = 0;
            // NumberStyles.Integer allows surrounding whitespace and a leading sign, so "-5"
            // parses, and only the range check decides whether it passes.
            if (value != null && int.TryParse(value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
            {
                // Both bounds are inclusive, so the values equal to LowValue and HighValue are
                // valid.
                if (i <= HighValue && i >= LowValue)
                    return ValidationResult.ValidResult;
            }
            return new ValidationResult(false, null);
        }
    }
}
