/*
 * Converts RodzajPrzesylkiPharmalink values to GetOpisAlboWartosc text for display, and converts
 * text back to the first member with equal text.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK.KONWERTERY
{
    [ValueConversion(typeof(RodzajPrzesylkiPharmalink), typeof(string))]
    public class WlnkPharmalinkKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return String.Empty;

            return ((RodzajPrzesylkiPharmalink)value).GetOpisAlboWartosc();
        }

        /// <summary>
        /// Null returns Binding.DoNothing; the comparison is case-sensitive string equality, and
        /// unmatched text yields FirstOrDefault's default.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return Binding.DoNothing;

            return EnumExtension.GetList<RodzajPrzesylkiPharmalink>()
                .FirstOrDefault(x => x.GetOpisAlboWartosc() == value.ToString());
        }
    }
}
