/*
 * WPF converter between a List<TypDokumentuSubiektGT> and the List<object> of a multi-select
 * control, boxing each enum value into object and unboxing it on the way back.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    public class ListaTypowDokumentuSubiektGtDoSelecteItems : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<object>();
            // A null source gives an empty list, not null.
            if (value != null)
            {
                foreach (var item in (List<TypDokumentuSubiektGT>)value)
                {
                    result.Add(item);
                }
            }

            return result;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // value must be null or a List<object>; null or empty input yields an empty list, and
            // an element that cannot be unboxed to TypDokumentuSubiektGT throws.
            var selectedValue = (List<object>)value;

            var result = new List<TypDokumentuSubiektGT>();
            if (selectedValue != null && selectedValue.Any())
            {
                foreach (var selected in selectedValue)
                {
                    result.Add((TypDokumentuSubiektGT)selected);
                }
            }

            return result;
        }
    }
}
