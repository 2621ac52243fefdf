/*
 * Converts a bool to the text "T" for true or "N" for false, and turns text back into a bool where
 * only "T", in any letter case, gives true.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    [ValueConversion(typeof(bool), typeof(System.Windows.Visibility))]
    public class BoolDoTNKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (((bool)value))
                return "T";
            return "N";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ToUpper makes "t" count as true as well; any other text, such as "N" or "x", gives
            // false.
            if ((value as string).ToUpper() == "T")
                return true;
            return false;
            
        }
    }
}
