using DorvaTor.ModelSTD.UTILS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.POWIADOMIENIA.KONWERTERY
{
    /// <summary>
    /// Shows the Base64 subject and body of a notification template (SzablonPowiadomieniaEmail) as
    /// plain text for editing and stores the edited text back in Base64.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class Base64DoTekstuKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return StringUtilsStd.StringBase64ToTextString(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return StringUtilsStd.TextStringToBase64String(value as string);
        }
    }
}
