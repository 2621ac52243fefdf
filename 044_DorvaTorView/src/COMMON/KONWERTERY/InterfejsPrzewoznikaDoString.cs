/*
 * Converts an InterfejsPrzewoznika enum value to display text with
 * EnumExtension.GetOpisAlboWartosc, and converts text back to the enum with the GetWartosc
 * extension.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    [ValueConversion(typeof(InterfejsPrzewoznika), typeof(string))]
    public class InterfejsPrzewoznikaDoString : IValueConverter
    {
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return EnumExtension.GetOpisAlboWartosc((InterfejsPrzewoznika)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Because of the as cast, a value that is not a string reaches GetWartosc as null.
            return (value as string).GetWartosc<InterfejsPrzewoznika>();
        }
    }
}
