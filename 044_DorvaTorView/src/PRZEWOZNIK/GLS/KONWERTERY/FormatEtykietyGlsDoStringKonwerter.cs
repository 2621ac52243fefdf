/*
 * Turns a GLS label format enum value into its name for display, and parses the name back into the
 * enum when a bound control writes a value back.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.GLS.KONWERTERY
{
    [ValueConversion(typeof(FormatEtykietyGls), typeof(string))]
    public class FormatEtykietyGlsDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((FormatEtykietyGls)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string str = value.ToString();
            // Enum.Parse here is case-sensitive and throws on any name that is not a member, so
            // the bound values must be exact enum names, like those listed by GetNames.
            return (FormatEtykietyGls)Enum.Parse(typeof(FormatEtykietyGls), str);
        }
    }
}
