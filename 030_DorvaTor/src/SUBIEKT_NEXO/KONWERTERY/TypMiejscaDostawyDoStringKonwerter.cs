/*
 * WPF value converter between TypMiejscaDostawy values and short Polish labels. Brak and its label
 * 'Nieznany' are the fallback in both directions. Convert and ConvertBack share the constants, so
 * each label read back yields the value it came from.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    /// <summary>
    /// Konwertuje TypMiejscaDostawy do stringa
    /// </summary>
    [ValueConversion(typeof(TypMiejscaDostawy), typeof(String))]
    public class TypMiejscaDostawyDoStringKonwerter : IValueConverter
    {
        const string Domyslny = "Domyślny";
        const string Zamawiajacego = "Zamawiającego";
        const string Odbiorcy = "Odbiorcy";
        const string Nabywcy = "Nabywcy";
        /// <summary>
        /// This is an abbreviated label; ConvertBack needs exactly this text, including the full
        /// stop and space.
        /// </summary>
        const string ZDokumentu = "Wpr. na dok.";
        const string Brak = "Nieznany";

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
            // The direct cast throws for null or a value of another type.
            switch ((TypMiejscaDostawy)value)
            {
                case TypMiejscaDostawy.Domyslne: return Domyslny;
                case TypMiejscaDostawy.Zamawiajacego: return Zamawiajacego;
                case TypMiejscaDostawy.Odbiorcy: return Odbiorcy;
                case TypMiejscaDostawy.Nabywca: return Nabywcy;
                case TypMiejscaDostawy.WpisanyNaDokumencie: return ZDokumentu;
                case TypMiejscaDostawy.Brak: return Brak;
                // Unlisted enum values show the Brak label, so on a round trip they come back as
                // Brak.
                default: return Brak;
            }
        }

        /// <summary>
        /// Konwertuje z powrotem do TypMiejscaDostawy
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string input becomes null through as and, like unknown or differently cased
            // text, falls to the default branch; a null string does not throw in a switch.
            switch (value as string)
            {
                case Domyslny: return TypMiejscaDostawy.Domyslne;
                case Zamawiajacego: return TypMiejscaDostawy.Zamawiajacego;
                case Odbiorcy: return TypMiejscaDostawy.Odbiorcy;
                case Nabywcy: return TypMiejscaDostawy.Nabywca;
                case ZDokumentu: return TypMiejscaDostawy.WpisanyNaDokumencie;
                case Brak: return TypMiejscaDostawy.Brak;
                default: return TypMiejscaDostawy.Brak;
            }
        }
    }
}
