using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER.KONWERTERY
{
    /// <summary>
    /// Shows how the collected cash on delivery is paid back by its description, as
    /// DostepneTypyZwrotuPobrania lists them; a null value shows as an empty string.
    /// </summary>
    [ValueConversion(typeof(TypZwrotuPobraniaPolkurier), typeof(string))]
    public class TypZwrotuPobraniaPolkurierKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return String.Empty;

            return ((TypZwrotuPobraniaPolkurier)value).GetOpisAlboWartosc();
        }

        /// <summary>
        /// Text matching no member leaves the bound source unchanged, as does null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return Binding.DoNothing;

            var typ = EnumExtension.GetList<TypZwrotuPobraniaPolkurier>()
                .Where(x => x.GetOpisAlboWartosc() == value.ToString())
                .Cast<TypZwrotuPobraniaPolkurier?>()
                .FirstOrDefault();
            return typ ?? Binding.DoNothing;
        }
    }
}
