/*
 * Converts TypPrzesylkiPharmalink values to GetOpisAlboWartosc text and back, matching the bound
 * string against every member listed by EnumExtension.GetList.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK.KONWERTERY
{
    [ValueConversion(typeof(TypPrzesylkiPharmalink), typeof(string))]
    public class TypPrzesylkiPharmalinkKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return String.Empty;

            return ((TypPrzesylkiPharmalink)value).GetOpisAlboWartosc();
        }

        /// <summary>
        /// Null skips the source update through Binding.DoNothing; the first member whose text is
        /// equal is returned, otherwise FirstOrDefault's default.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return Binding.DoNothing;

            return EnumExtension.GetList<TypPrzesylkiPharmalink>()
                .FirstOrDefault(x => x.GetOpisAlboWartosc() == value.ToString());
        }
    }
}
