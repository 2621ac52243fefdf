using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER.KONWERTERY
{
    /// <summary>
    /// Shows the cash-on-delivery type by its description, as DostepneTypyPobrania lists them; a
    /// null value shows as an empty string.
    /// </summary>
    [ValueConversion(typeof(TypPobraniaPolkurier), typeof(string))]
    public class TypPobraniaPolkurierKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return String.Empty;

            return ((TypPobraniaPolkurier)value).GetOpisAlboWartosc();
        }

        /// <summary>
        /// Text matching no member leaves the bound source unchanged, as does null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return Binding.DoNothing;

            var typ = EnumExtension.GetList<TypPobraniaPolkurier>()
                .Where(x => x.GetOpisAlboWartosc() == value.ToString())
                .Cast<TypPobraniaPolkurier?>()
                .FirstOrDefault();
            return typ ?? Binding.DoNothing;
        }
    }
}
