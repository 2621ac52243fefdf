/*
 * Converts FormatEtykietyPharmalink values to their GetOpisAlboWartosc text for WPF bindings, and
 * converts text back by searching EnumExtension.GetList for the member whose text matches.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK.KONWERTERY
{
    [ValueConversion(typeof(FormatEtykietyPharmalink), typeof(string))]
    public class FormatEtykietyPharmalinkKonwerter : IValueConverter
    {
        /// <summary>
        /// Null becomes an empty string; a non-null value of any other type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return String.Empty;

            return ((FormatEtykietyPharmalink)value).GetOpisAlboWartosc();
        }

        /// <summary>
        /// A null input returns Binding.DoNothing, so the source is left unchanged; text that
        /// matches no member yields FirstOrDefault's default rather than an error.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return Binding.DoNothing;

            return EnumExtension.GetList<FormatEtykietyPharmalink>()
                .FirstOrDefault(x => x.GetOpisAlboWartosc() == value.ToString());
        }
    }
}
