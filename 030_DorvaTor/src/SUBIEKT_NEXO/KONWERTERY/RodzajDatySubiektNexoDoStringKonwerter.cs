/*
 * WPF value converter that shows a RodzajDatySubiektNexo value as one of four Polish labels and
 * turns a label back into its value. Both directions use the same constants, so a label edited in
 * one place still round-trips.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    // Konwertuje RodzajDatySubiektNexo do stringa
    [ValueConversion(typeof(ENUMS.RodzajDatySubiektNexo), typeof(String))]
    public class RodzajDatySubiektNexoDoStringKonwerter : IValueConverter
    {
        /// <summary>
        /// Labels must stay distinct, since ConvertBack picks the value by exact equality with
        /// these strings.
        /// </summary>
        const string Utworzenia = "Utworzenia";
        const string Modyfikacji = "Modyfikacji";
        const string Wydania = "Wydania";
        const string Sprzedazy = "Sprzedaży";

        /// <summary>
        /// Konwertuje do stringa
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast throws for null or for a value that is not this enum type.
            ENUMS.RodzajDatySubiektNexo cast = (ENUMS.RodzajDatySubiektNexo)value;

            if (cast == ENUMS.RodzajDatySubiektNexo.Utworzenia)
                return Utworzenia;
            else if (cast == ENUMS.RodzajDatySubiektNexo.Modyfikacji)
                return Modyfikacji;
            else if (cast == ENUMS.RodzajDatySubiektNexo.Wydania)
                return Wydania;
            else if (cast == ENUMS.RodzajDatySubiektNexo.Sprzedazy)
                return Sprzedazy;

            // Reached only for enum values outside the four handled ones.
            throw new NotImplementedException(string.Format("Brak obsługi rodzaju daty: {0}", cast));
        }

        /// <summary>
        /// Konwertuje z powrotem do RodzajDatySubiektNexo
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The as cast turns non-string input into null, which matches no label. Comparison is
            // case-sensitive, so 'utworzenia' is not recognised.
            var cast = value as string;
            if (cast == Utworzenia)
               return ENUMS.RodzajDatySubiektNexo.Utworzenia;
            else if (cast == Modyfikacji)
                return ENUMS.RodzajDatySubiektNexo.Modyfikacji;
            else if (cast == Wydania)
                return ENUMS.RodzajDatySubiektNexo.Wydania;
            else if (cast == Sprzedazy)
                return ENUMS.RodzajDatySubiektNexo.Sprzedazy;

            // Binding.DoNothing leaves the bound source unchanged for unknown text.
            return Binding.DoNothing;
        }
    }
}
