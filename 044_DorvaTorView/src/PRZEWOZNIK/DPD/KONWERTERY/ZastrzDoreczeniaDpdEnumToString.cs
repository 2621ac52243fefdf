/*
 * A two-way converter between ZastrzDoreczeniaDpdEnum values and their description text. Both
 * directions rely on the GetOpis and GetWartosc extension methods, so the shown text and the text
 * parsed back always match.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.DPD.KONWERTERY
{
    [ValueConversion(typeof(OdbiorWlasny), typeof(string))]
    public class ZastrzDoreczeniaDpdEnumToString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((ZastrzDoreczeniaDpdEnum)value).GetOpis();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((string)value).GetWartosc<ZastrzDoreczeniaDpdEnum>();
        }
    }
}
