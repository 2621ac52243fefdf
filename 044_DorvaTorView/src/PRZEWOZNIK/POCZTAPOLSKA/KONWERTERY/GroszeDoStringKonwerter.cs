/*
 * Shows an integer amount in grosze as a two-decimal złoty string and turns edited text back into
 * grosze.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY
{
    [ValueConversion(typeof(int), typeof(string))]
    public class GroszeDoStringKonwerter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value's text must parse as an int, so a null value or non-numeric text throws.
            decimal wartoscGosze = int.Parse(value.ToString());
            decimal wartoscPlnie = wartoscGosze / 100;

            // The separator follows the binding culture, so 12345 becomes "123.45" or "123,45".
            return string.Format(culture, "{0:0.00}", wartoscPlnie);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string wartoscPlnie = value as string;

            int wartoscGrosze = 0;

            if (string.IsNullOrWhiteSpace(wartoscPlnie) == false)
            {
                // The cast truncates any fraction of a grosz: "1.239" gives 123.9 and then 123.
                // Blank input yields 0.
                wartoscGrosze = (int)(decimal.Parse(wartoscPlnie, culture) * 100);
            }

            return wartoscGrosze;
        }

        #endregion
    }
}
