/*
 * Translates ZastrzezenieDoreczeniaDoGodzTba to the text "09", "12" or empty and back, so a
 * text-bound control shows it as one of these strings.
 */
using System;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.TBA.KONWERTERY_VIEW
{
    [ValueConversion(typeof(ZastrzezenieDoreczeniaDoGodzTba), typeof(string))]
    public class ZastrzezenieDoGodzinyKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing throws on null.
            ZastrzezenieDoreczeniaDoGodzTba paczka = (ZastrzezenieDoreczeniaDoGodzTba)value;

            // Do09 and Do12 get their own text. Every other member, Brak included, is shown as
            // empty.
            if (paczka == ZastrzezenieDoreczeniaDoGodzTba.Do09)
                return "09";
            else if (paczka == ZastrzezenieDoreczeniaDoGodzTba.Do12)
                return "12";
            else
                return String.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast accepts null but throws for a non-string. Any text other than exactly "09"
            // or "12", including null and "9", maps to Brak, so Brak round-trips through the empty
            // string.
            String text = (string)value;

            if (text == "09")
                return ZastrzezenieDoreczeniaDoGodzTba.Do09;
            else if (text == "12")
                return ZastrzezenieDoreczeniaDoGodzTba.Do12;
            else
                return ZastrzezenieDoreczeniaDoGodzTba.Brak;
        }
    }
}
