/*
 * WPF validation rule that checks a string's length against MinDlugosc and MaxDlugosc, both
 * inclusive; null is treated as an empty string.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.WALIDACJE
{
    public class StringValidationRule : ValidationRule
    {
        public int MinDlugosc { get; set; }
        public int MaxDlugosc { get; set; }
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string str = (string)value ?? string.Empty;
            // Both bounds default to 0, so only "" passes unless they are set. Example: Min 3, Max
            // 5: "abcd" (4) passes, "abcdef" fails and reports length 6.
            if(str.Length>=MinDlugosc && str.Length <= MaxDlugosc)
                return new ValidationResult(true, null);

            return new ValidationResult(false, $"Pole musi mieć od {MinDlugosc} do {MaxDlugosc} znaków. Obenca długość: {str.Length}");
        }

    }
}
