/*
 * WPF validation rule that passes a value only if its text parses as a float of zero or more;
 * null, unparsable and negative input share one message.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.WALIDACJE
{
    public class FloatWiekszeRowneZero : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            float val = 0;
            // Text that parses to NaN is rejected, because val >= 0 is false for NaN; "-0" parses
            // to negative zero and passes.
            if (value != null)
                if (float.TryParse(value.ToString(), out val))
                    if (val >= 0)
                        return new ValidationResult(true, null);

            return new ValidationResult(false, "Wartość musi być liczbą większą lub równą zero");
        }

    }
}
