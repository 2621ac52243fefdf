/*
 * WPF binding converter that shows a RodzajPaczkiPatron value as its enum member name and parses
 * that name back into the enum.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.KONWERTERY
{
    [ValueConversion(typeof(RodzajPaczkiPatron), typeof(string))]
    public class RodzajPaczkiPatronDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var daneDostawy = (RodzajPaczkiPatron)value;
            return daneDostawy.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var nazwa = value.ToString();
            // Enum.Parse here is case-sensitive and throws for any text that is not a member name.
            return (RodzajPaczkiPatron)Enum.Parse(typeof(RodzajPaczkiPatron), nazwa);
        }
    }

}
