/*
 * WPF value converter that copies a List<RodzajAsortymentuSubiektNexo> into a List<object> for a
 * selected-items binding, and back, element by element.
 */
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    public class ListaRodzajAsortymentuSubiektNexoDoSelectedItemsKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<object> result = new List<object>();

            if (value != null)
            {
                // A null source gives an empty list rather than null; any other list type throws
                // InvalidCastException at this cast.
                foreach (var item in (List<RodzajAsortymentuSubiektNexo>)value)
                {
                    result.Add(item);
                }
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or empty list gives an empty typed list. Every element must cast to
            // RodzajAsortymentuSubiektNexo or the loop throws.
            var lista = (List<object>)value;

            List<RodzajAsortymentuSubiektNexo> result = new List<RodzajAsortymentuSubiektNexo>();

            if (lista != null && lista.Any())
            {
                foreach (var item in lista)
                {
                    result.Add((RodzajAsortymentuSubiektNexo)item);
                }
            }

            return result;
        }
    }
}
