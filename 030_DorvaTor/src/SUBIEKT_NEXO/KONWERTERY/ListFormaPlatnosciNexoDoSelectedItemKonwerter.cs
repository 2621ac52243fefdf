/*
 * A WPF value converter that copies a List<FormaPlatnosciNexo> into a new List<object> and back,
 * for binding to a property that takes a list of objects. Each direction builds a fresh list, and
 * null or empty input gives an empty list.
 */
using DorvaTor.SUBIEKT_NEXO.MODEL;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    public class ListFormaPlatnosciNexoDoSelectedItemKonwerter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<object>();

            if (value != null)
            {
                foreach (var item in (List<FormaPlatnosciNexo>)value)
                {
                    result.Add(item);
                }
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This cast throws InvalidCastException unless value is a List<object> or null. Each
            // item cast also throws if an element is not a FormaPlatnosciNexo.
            var parts = (List<object>)value;
            var result = new List<FormaPlatnosciNexo>();

            if (parts != null && parts.Any())
            {
                foreach (var item in parts)
                {
                    result.Add((FormaPlatnosciNexo)item);
                }
            }

            return result;
        }
    }
}
