/*
 * Shows an integer mass in grams as kilograms with two decimals and turns edited kilogram text
 * back into grams.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY
{
    [ValueConversion(typeof(int), typeof(string))]
    public class MasaDoStringKonwerter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws unless the bound value is a boxed int.
            decimal wartoscGram = (int)value;
            decimal wartoscKg = wartoscGram / 1000;

            // Rounding to two decimals hides grams, so 1234 is shown as "1.23".
            return wartoscKg.ToString("0.00", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string wartoscKg = value as string;

            int wartoscGram = 0;
            if (string.IsNullOrWhiteSpace(wartoscKg) == false)
            {
                // The cast drops any fraction of a gram: "1.5" gives 1500, and blank text gives 0.
                wartoscGram = (int)(decimal.Parse(wartoscKg, culture) * 1000);
            }

            return wartoscGram;
        }

        #endregion
    }
}
