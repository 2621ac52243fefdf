/*
 * Turns a List<StanDokumentu> into a List<object> for a multi-select control and back, building a
 * new list each way so the control never edits the bound list in place.
 */
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    /// <summary>
    /// Two-way converter between a typed document state list and the untyped list a multi-select
    /// control binds to.
    /// </summary>
    public class ListaStanowDokumentuDoSelectedItemsKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<object>();
            if (value != null)
            {
                // This is a direct cast, so any non-null value that is not a List<StanDokumentu>
                // throws; null gives an empty list.
                foreach (var item in (List<StanDokumentu>)value)
                {
                    result.Add(item);
                }
            }

            return result;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not an enumerable of objects becomes null here and yields an empty
            // list, as does an empty selection.
            var selectedValue = value as IEnumerable<object>;

            var result = new List<StanDokumentu>();
            if (selectedValue != null && selectedValue.Any())
            {
                foreach (var selected in selectedValue)
                {
                    result.Add((StanDokumentu)selected);
                }
            }

            return result;
        }
    }
}
