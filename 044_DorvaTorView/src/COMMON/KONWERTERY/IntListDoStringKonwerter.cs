/*
 * Joins a list of ints into one semicolon-separated string and splits such a string back into a
 * new list, so [4, 7, 9] becomes "4;7;9" and back again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    [ValueConversion(typeof(List<int>), typeof(string))]
    public class IntListDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            StringBuilder sb = new StringBuilder();
            List<int> list = (List<int>)value;
            if (list != null && list.Any())
            {
                foreach (var item in list)
                {
                    sb.Append(item.ToString() + ";");
                }
            }
            // Trim drops the separator appended after the last item; a null or empty list gives
            // "".
            return sb.ToString().Trim(';');
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<int> res = new List<int>();
            var str = (string)value;
            // Blank or null text gives an empty list. Outer semicolons are trimmed, so "4;7;"
            // parses as [4, 7], while an empty or non-numeric part in the middle makes int.Parse
            // throw.
            if (!string.IsNullOrWhiteSpace(str))
            {
                str = str.Trim(';');
                string[] strings = str.Split(';');
                foreach (var item in strings)
                {
                    res.Add(int.Parse(item));
                }
            }

            return res;
        }
    }
}
