/*
 * Converts the InPost parcel type enum to and from its name for WPF bindings. Convert casts and
 * calls ToString. ConvertBack uses Enum.Parse, which is case-sensitive, also accepts numeric
 * strings, and throws on any other text.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Paczka = DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS.RodzajPaczkiInPost;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.KONWERTERY
{
    [ValueConversion(typeof(Paczka), typeof(string))]
    public class RodzajPaczkiInPostDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var bezpiecznisat = (Paczka)value;
            return bezpiecznisat.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var pole = value.ToString();
            return (Paczka)Enum.Parse(typeof(Paczka), pole);
        }
    }
}
