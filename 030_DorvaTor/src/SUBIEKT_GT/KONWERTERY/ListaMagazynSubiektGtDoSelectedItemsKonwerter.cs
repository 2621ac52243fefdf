/*
 * WPF converter between a List<MagazynSubiektGt> and the List<object> that a multi-select control
 * binds as its selected items; items are copied unchanged in both directions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    public class ListaMagazynSubiektGtDoSelectedItemsKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<object>();
            // A null source gives an empty list, not null.
            if (value != null)
            {
                foreach (var item in (List<MagazynSubiektGt>)value)
                {
                    result.Add(item);
                }
            }

            return result;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // value must be null or a List<object>; null or empty input yields an empty list, and
            // any element that is not a MagazynSubiektGt throws.
            var selectedValue = (List<object>)value;

            var result = new List<MagazynSubiektGt>();
            if (selectedValue != null && selectedValue.Any())
            {
                foreach (var selected in selectedValue)
                {
                    var item = (MagazynSubiektGt)selected;
                    result.Add(item);
                }
            }

            return result;
        }
    }
}
