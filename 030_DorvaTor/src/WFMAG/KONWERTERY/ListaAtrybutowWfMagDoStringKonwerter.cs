/*
 * WPF value converter that shows a list of WfMag attributes as text by passing it to
 * ListaAtrybutowWfMagKonwerter.GetNazwy. It only converts one way.
 */
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.WFMAG.KONWERTERY
{
    [ValueConversion(typeof(List<AtrybutWfMagBase>), typeof(string))]
    public class ListaAtrybutowWfMagDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For a null source, Binding.DoNothing leaves the target's current text unchanged.
            // ConvertBack always returns it, so edits never flow back to the source.
            if (value == null)
                return Binding.DoNothing;

            var lista = (List<AtrybutWfMagBase>)value;
            return ListaAtrybutowWfMagKonwerter.GetNazwy(lista);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
