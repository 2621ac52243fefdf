/*
 * Binding converter between FormatEtykietyGlsCz and its name. ConvertBack parses the name with
 * Enum.Parse, which throws on a name the enum does not define.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ.KONWERTERY
{
    [ValueConversion(typeof(FormatEtykietyGlsCz), typeof(string))]
    public class FormatEtykietyGlsCzDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((FormatEtykietyGlsCz) value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string v = value.ToString();

            return (FormatEtykietyGlsCz)Enum.Parse(typeof(FormatEtykietyGlsCz), v);
        }
    }
}
