/*
 * Formats any value whose text parses as a decimal with exactly two decimal places, so 3 becomes
 * "3.00". It parses text back with decimal.Parse.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    [ValueConversion(typeof(decimal), typeof(string))]
    public class DecimalDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing value.ToString() lets other numeric types such as int through, but text that
            // is not a number makes decimal.Parse throw FormatException.
            decimal wartosc = decimal.Parse(value.ToString());
            return string.Format("{0:0.00}", wartosc);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return decimal.Parse((string)value);
        }
    }
}
