using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    public class ListaStringDoSelectedItemKnwerter : IValueConverter
    {
        /// <summary>
        /// Puts the same strings into a List&lt;object&gt;, keeping their order. Null input gives
        /// an empty list.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<object> res = new List<object>();


            if (value!=null)
            {
                List<string> konta = (List<string>)value;
                foreach (var item in konta)
                {
                    res.Add(item);
                }
            }
           

            return res;
        }

        /// <summary>
        /// A null or empty list gives an empty string list. Each element is cast back to string.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<object> konta = (List<object>)value;
            List<string> teksty = new List<string>();

            if (konta != null && konta.Any())
            {
                foreach (var item in konta)
                {
                    teksty.Add((string)item);
                }
            }

            return teksty;
        }
    }
}
