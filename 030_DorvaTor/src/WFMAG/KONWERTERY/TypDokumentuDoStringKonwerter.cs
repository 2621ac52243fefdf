/*
 * Two-way WPF converter between a TypDokumentu value and its enum name.
 */
using DorvaTor.WFMAG.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.WFMAG.KONWERTERY
{
    [ValueConversion(typeof(TypDokumentu), typeof(string))]
    public class TypDokumentuDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((TypDokumentu)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string zmienna = (string)value;
            // Enum.Parse is case-sensitive here and throws ArgumentException for an unknown name.
            // A numeric string such as "2" parses to that underlying value.
            return (TypDokumentu)Enum.Parse(typeof(TypDokumentu), zmienna);
        }
    }
}
