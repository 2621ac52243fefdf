/*
 * Two-way WPF value converter between AkcjaWywolaniaPowiadomienia values and the Polish labels
 * shown in the UI. Both directions use the same string constants, so a label produced by Convert
 * maps back to the same enum value in ConvertBack. Any value outside the five handled cases yields
 * Binding.DoNothing, which leaves the binding target or source unchanged.
 */
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.POWIADOMIENIA.KONWERTERY
{
    [ValueConversion(typeof(AkcjaWywolaniaPowiadomienia), typeof(string))]
    public class AkcjaWywolaniaPowiadomieniaDoStringKonwerter : IValueConverter
    {
        /// <summary>
        /// These constants are both the displayed text and the match keys in ConvertBack, so
        /// changing one changes both directions at once.
        /// </summary>
        public const string PrzygotowanieListu = "Przygotowanie listu";
        public const string PrzygotowanieManifestu = "Przygotowanie manifestu";
        public const string DodanieZlecenia = "Dodanie zlecenia";
        public const string NadanieStatuusListowi = "Nadanie statusu listowi";
        public const string OperacjaMagazynowa = "Operacja magazynowa";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // value must be a boxed AkcjaWywolaniaPowiadomienia, because a null or any other type
            // makes this cast throw instead of reaching the switch.
            AkcjaWywolaniaPowiadomienia akcja = (AkcjaWywolaniaPowiadomienia)value;

            switch (akcja)
            {
                case AkcjaWywolaniaPowiadomienia.PrzygotowanieListu: return PrzygotowanieListu;
                case AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu: return PrzygotowanieManifestu;
                case AkcjaWywolaniaPowiadomienia.DodanieZlecenia: return DodanieZlecenia;
                case AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi: return NadanieStatuusListowi;
                case AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa: return OperacjaMagazynowa;
            }
            return Binding.DoNothing;
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value becomes null here and falls through to DoNothing, and the match
            // is exact, so a label differing only in case or spacing is rejected.
            string strAkcja = value as string;
            switch (strAkcja)
            {
                case PrzygotowanieListu: return AkcjaWywolaniaPowiadomienia.PrzygotowanieListu;
                case PrzygotowanieManifestu: return AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu;
                case DodanieZlecenia: return AkcjaWywolaniaPowiadomienia.DodanieZlecenia;
                case NadanieStatuusListowi: return AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi;
                case OperacjaMagazynowa: return AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa;
            }
            return Binding.DoNothing;
        }
    }
}
