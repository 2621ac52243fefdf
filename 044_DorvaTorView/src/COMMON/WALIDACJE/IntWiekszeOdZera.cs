/*
 * WPF validation rule that passes only a whole number above zero; null, zero, negatives and text
 * with a fraction fail.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.WALIDACJE
{
    public class IntWiekszeOdZera : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            int val = 0;
            if (value != null)
                if (int.TryParse(value.ToString(), out val))
                    if (val > 0)
                        return new ValidationResult(true, null);

            return new ValidationResult(false, "Wartość musi być liczbą całkowitą większą od zera");
        }

    }
}
