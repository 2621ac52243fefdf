/*
 * WPF converter that shows a RodzajDatyDlaPaczki as its member name and parses that name back into
 * the enum.
 */
using DorvaTor.SELLO.ENUMS;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DorvaTor.SELLO.KONWERTERY
{
    [ValueConversion(typeof(RodzajDatyDlaPaczki), typeof(string))]
    public class RodzajDatyDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null throws at this unboxing cast; a value with no named member comes out as its
            // number in text.
            return ((RodzajDatyDlaPaczki)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string stringValue = value as string;

            if (stringValue != null)
            {
                // Enum.Parse is case-sensitive and throws on text that is neither a member name
                // nor a number.
                return Enum.Parse(typeof(RodzajDatyDlaPaczki), stringValue);
            }
            else
            {
                return System.Windows.Data.Binding.DoNothing;
            }
        }
    }
}
