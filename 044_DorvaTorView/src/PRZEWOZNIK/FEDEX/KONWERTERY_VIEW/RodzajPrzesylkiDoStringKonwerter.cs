/*
 * Shows a RodzajPrzesylki value as its enum member name and parses such a name back into the enum.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    [ValueConversion(typeof(RodzajPrzesylki), typeof(bool))]
    public class RodzajPrzesylkiDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Enum.ToString gives the member name, or the number as digits for an undefined value.
            return ((RodzajPrzesylki)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stringVal = value as string;
            // This TryParse overload is case-sensitive and also accepts numeric text. Null or
            // unmatched text makes it return false, which leads to the exception.
            if (Enum.TryParse(stringVal, out RodzajPrzesylki val))
            {
                return val;
            }

            throw new NotImplementedException("Nie można skonwertować rodzaju przesyłki: " + stringVal);
        }
    }
}
