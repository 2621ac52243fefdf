/*
 * Copies a list of strings into a new List<object> for binding, and copies such a list back into a
 * new List<string>. Null on either side gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    public class ListaStringDoSelectedItemKnwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<object> res = new List<object>();


            if (value!=null)
            {
                // Any non-null value that is not a List<string> makes this cast throw.
                List<string> teksty = (List<string>)value;
                foreach (var item in teksty)
                {
                    res.Add(item);
                }
            }
           

            return res;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<object> elementy = (List<object>)value;
            List<string> teksty = new List<string>();

            if (elementy != null && elementy.Any())
            {
                foreach (var item in elementy)
                {
                    // Each element must be a string or null; any other type throws
                    // InvalidCastException.
                    teksty.Add((string)item);
                }
            }

            return teksty;
        }
    }
}
