/*
 * Converts SposobNadaniaPrzesylki values to their description text for WPF bindings with GetOpis,
 * and text back to the enum with GetWartosc.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.KONWERTERY
{
    [ValueConversion(typeof(SposobNadaniaPrzesylki), typeof(string))]

    public class SposobNadaniaPrzesylkiDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws for null or for a value of another type.
            return ((SposobNadaniaPrzesylki)value).GetOpis();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // value.ToString() throws if null is passed back.
            return value.ToString().GetWartosc<SposobNadaniaPrzesylki>();

        }
    }
}
