/*
 * Shows a decimal with at most two decimal places and no trailing zeros, and parses edited text
 * back into a decimal.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    [ValueConversion(typeof(decimal), typeof(string))]
    public class DecimalDoStringBezZbednychDziesietnych : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            decimal wartosc = (decimal)value;
            // A fractional value keeps its separator: 1.50 formats as "1.50" and trims to "1.5".
            if (wartosc % 1 != 0)
                return string.Format("{0:0.00}", wartosc).TrimEnd('0');
            // A whole value loses its zeros and separator: 2 gives "2.00", then "2.", then "2".
            // Both ',' and '.' are trimmed because string.Format uses the current culture's
            // separator.
            return string.Format("{0:0.00}", wartosc).TrimEnd('0').TrimEnd(',').TrimEnd('.');
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return decimal.Parse(value as string);
        }
    }
}
