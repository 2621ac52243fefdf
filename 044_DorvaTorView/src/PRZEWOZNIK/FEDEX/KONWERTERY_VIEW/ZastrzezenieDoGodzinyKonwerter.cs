/*
 * Converts a ZastrzezenieDoreczeniaDoGodz value to a two-digit hour string and back; for example,
 * Do10 becomes "10" and "10" becomes Do10 again.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    [ValueConversion(typeof(ZastrzezenieDoreczeniaDoGodz), typeof(string))]
    public class ZastrzezenieDoGodzinyKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var zas = (ZastrzezenieDoreczeniaDoGodz)value;
            if (zas == ZastrzezenieDoreczeniaDoGodz.Do09)
            {
                return "09";
            }
            if (zas == ZastrzezenieDoreczeniaDoGodz.Do10)
            {
                return "10";
            }
            if (zas == ZastrzezenieDoreczeniaDoGodz.Do12)
            {
                return "12";
            }
            // Brak, and any value not listed, shows as an empty string.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A direct cast, so a non-string value throws InvalidCastException; null passes the
            // cast and ends as Brak.
            var str = (string)value;
            if (str == "09")
            {
                return ZastrzezenieDoreczeniaDoGodz.Do09;
            }
            if (str == "10")
            {
                return ZastrzezenieDoreczeniaDoGodz.Do10;
            }
            if (str == "12")
            {
                return ZastrzezenieDoreczeniaDoGodz.Do12;
            }

            // Any unmatched text, including the empty string Convert gives for Brak, maps to Brak.
            return ZastrzezenieDoreczeniaDoGodz.Brak;
        }
    }
}
