/*
 * WPF converter that shows each StatusDokumentuSubiektGt in a multi-select control as its GetOpis
 * description text, and turns the selected texts back into enum values through
 * EnumExtension.GetWartosc.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    public class ListaStatusowDokumentuSubiektGtDoSelecteItems : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<object>();
            // A null source gives an empty list, not null.
            if (value != null)
            {
                foreach (var item in (List<StatusDokumentuSubiektGt>)value)
                {
                    result.Add(item.GetOpis());
                }
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The selected items here are the description strings produced by Convert, not enum
            // values.
            var selectedValue = (List<object>)value;

            var result = new List<StatusDokumentuSubiektGt>();
            if (selectedValue != null && selectedValue.Any())
            {
                foreach (var selected in selectedValue)
                {
                    // Every selected element must be a string, or the cast throws; the round trip
                    // relies on GetWartosc resolving each description to the status it came from.
                    var item = EnumExtension.GetWartosc<StatusDokumentuSubiektGt>((string)selected);
                    result.Add(item);
                }
            }

            return result;
        }
    }
}
