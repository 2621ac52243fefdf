/*
 * WPF binding validation rule that passes a value only if its text parses as a decimal of zero or
 * more; null, unparsable and negative input all get the same message.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.WALIDACJE
{
    public class DecimalWiekszeRowneZero : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            decimal val = 0;
            // TryParse here uses the current thread culture, not the cultureInfo argument, so
            // whether "1,5" or "1.5" is accepted depends on machine settings.
            if(value!=null)
                if (decimal.TryParse(value.ToString(), out val))
                    if (val >= 0)
                        return new ValidationResult(true, null);

            return new ValidationResult(false, "Wartość musi być liczbą większą lub równą zero");
        }

    }
}
