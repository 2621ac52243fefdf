/*
 * Works like the dispatch converter but for label print formats: Convert copies a
 * List<FormatWydrukuPostInt> into a new List<object>, and ConvertBack casts each object back into
 * a new typed list.
 */
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.POST_INT.KONWERTERY
{
    public class ListaFormatowWydrukuPostIntDoSelectedList : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var selected = new List<object>();
            if (value != null)
            {
                foreach (var format in (List<FormatWydrukuPostInt>)value)
                    selected.Add(format);
            }

            return selected;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var selected = (List<object>)value;
            var items = new List<FormatWydrukuPostInt>();
            // Null or empty input gives an empty typed list; an element that is not a
            // FormatWydrukuPostInt makes the cast throw.
            if (selected != null && selected.Any())
            {
                foreach (var format in selected)
                    items.Add((FormatWydrukuPostInt)format);
            }
            return items;
        }
    }
}
