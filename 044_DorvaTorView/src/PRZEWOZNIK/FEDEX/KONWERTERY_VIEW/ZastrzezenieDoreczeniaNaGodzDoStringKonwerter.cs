/*
 * Converts ZastrzezenieDoreczeniaNaGodz values to text and back by delegating both directions to
 * EnumExtension helpers.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    [ValueConversion(typeof(ZastrzezenieDoreczeniaNaGodz), typeof(string))]
    public class ZastrzezenieDoreczeniaNaGodzDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is cast before the call, so a value of another type throws
            // InvalidCastException.
            return EnumExtension.GetOpisAlboWartosc((ZastrzezenieDoreczeniaNaGodz)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value is turned to text with ToString first, so a null value throws
            // NullReferenceException.
            return EnumExtension.GetWartosc<ZastrzezenieDoreczeniaNaGodz>(value.ToString());
        }
    }
}
