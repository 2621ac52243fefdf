/*
 * Converts KategoriaWagowaPharmalink values to their GetOpisAlboWartosc text for display, and
 * converts bound text back to the enum member whose GetOpisAlboWartosc text is equal.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK.KONWERTERY
{
    [ValueConversion(typeof(KategoriaWagowaPharmalink), typeof(string))]
    public class KategoriaWagowaPharmalinkKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return String.Empty;

            return ((KategoriaWagowaPharmalink)value).GetOpisAlboWartosc();
        }

        /// <summary>
        /// Null returns Binding.DoNothing and leaves the source as it was; the comparison is exact
        /// string equality, so unmatched text gives FirstOrDefault's default.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return Binding.DoNothing;

            return EnumExtension.GetList<KategoriaWagowaPharmalink>()
                .FirstOrDefault(x => x.GetOpisAlboWartosc() == value.ToString());
        }
    }
}
