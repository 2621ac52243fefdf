/*
 * Maps each SUUS packaging symbol to a Polish display label for WPF bindings, and maps the label
 * back. The eight string constants serve both directions and also fill the list offered to the
 * user. GetLista returns the labels in the same order as the switch cases, so a combo box filled
 * from it yields strings that ConvertBack understands.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.SUUS.KONWERTERY
{
    [ValueConversion(typeof(SymbolOpakowaniaSuus), typeof(string))]
    public class SymbolOpakowaniaSuusDoStringKonwerter : IValueConverter
    {
        public const string BEL = "Bela";
        public const string COL = "Colli";
        public const string EUR = "Pal. EUR";
        public const string HB = "Hobok";
        public const string PAL = "Paleta inna";
        public const string SKR = "Skrzynia";
        public const string WIA = "Wiązka";
        public const string WOR = "Worek";

        /// <summary>
        /// Builds a fresh list on every call, so a caller can change it without affecting other
        /// callers.
        /// </summary>
        public static List<string> GetLista()
        {
            return new List<string>{BEL,COL,EUR,HB,PAL,SKR,WIA,WOR};
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null source, or an enum value outside the eight handled cases, returns
            // Binding.DoNothing, which leaves the target unchanged instead of showing a blank. A
            // non-null value must be a SymbolOpakowaniaSuus, as the cast requires.
            if (value != null)
                switch ((SymbolOpakowaniaSuus) value)
                {
                    case SymbolOpakowaniaSuus.BEL:
                        return BEL;
                    case SymbolOpakowaniaSuus.COL:
                        return COL;
                    case SymbolOpakowaniaSuus.EUR:
                        return EUR;
                    case SymbolOpakowaniaSuus.HB:
                        return HB;
                    case SymbolOpakowaniaSuus.PAL:
                        return PAL;
                    case SymbolOpakowaniaSuus.SKR:
                        return SKR;
                    case SymbolOpakowaniaSuus.WIA:
                        return WIA;
                    case SymbolOpakowaniaSuus.WOR:
                        return WOR;
                    default:
                        return Binding.DoNothing;
                }
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Matching is exact and case-sensitive against the constants. For example "Bela" gives
            // BEL, while "bela", null or a non-string input falls through to the default below.
            var wartosc = value as string;
            if (wartosc != null)
                switch (wartosc)
                {
                    case BEL:
                        return SymbolOpakowaniaSuus.BEL;
                    case COL:
                        return SymbolOpakowaniaSuus.COL;
                    case EUR:
                        return SymbolOpakowaniaSuus.EUR;
                    case HB:
                        return SymbolOpakowaniaSuus.HB;
                    case PAL:
                        return SymbolOpakowaniaSuus.PAL;
                    case SKR:
                        return SymbolOpakowaniaSuus.SKR;
                    case WIA:
                        return SymbolOpakowaniaSuus.WIA;
                    case WOR:
                        return SymbolOpakowaniaSuus.WOR;
                }

            // Any unmatched input becomes EUR, so the source never receives Binding.DoNothing from
            // this direction.
            return SymbolOpakowaniaSuus.EUR;
        }
    }
}
