/*
 * WPF value converter that copies a List<MagazynSubiektNexo> into a List<object> for a
 * selected-items binding, and back, element by element.
 */
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    public class ListaMagazynSubiektNexoDoSelectedItemsKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<object> result = new List<object>();

            if (value != null)
            {
                // A null source gives an empty list, not null; a value of another list type throws
                // InvalidCastException.
                foreach (var item in (List<MagazynSubiektNexo>)value)
                {
                    result.Add(item);
                }
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or empty list returns an empty typed list. Each element is cast, so a foreign
            // item throws.
            var lista = (List<object>)value;

            List<MagazynSubiektNexo> result = new List<MagazynSubiektNexo>();

            if (lista != null && lista.Any())
            {
                foreach (var item in lista)
                {
                    result.Add((MagazynSubiektNexo)item);
                }
            }

            return result;
        }
    }
}
