/*
 * Converts TemperaturaPharmalink values to GetOpisAlboWartosc text and back, picking the first
 * member from EnumExtension.GetList whose text equals the bound string.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK.KONWERTERY
{
    [ValueConversion(typeof(TemperaturaPharmalink), typeof(string))]
    public class TemperaturaPharmalinkKonwerter : IValueConverter
    {
        /// <summary>
        /// Null shows as an empty string; the direct cast throws if the value is not a
        /// TemperaturaPharmalink.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return String.Empty;

            return ((TemperaturaPharmalink)value).GetOpisAlboWartosc();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return Binding.DoNothing;

            // If several members share the same text, the first one in GetList order wins.
            return EnumExtension.GetList<TemperaturaPharmalink>()
                .FirstOrDefault(x => x.GetOpisAlboWartosc() == value.ToString());
        }
    }
}
