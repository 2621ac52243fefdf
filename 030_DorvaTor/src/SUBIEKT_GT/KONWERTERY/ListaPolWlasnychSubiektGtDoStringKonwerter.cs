/*
 * One-way WPF converter that shows a List<PoleWlasneSubiektGT> as text by handing it to
 * ListaPolWlasnychSubiektGtKonwerter.GetNazwy.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.POLA;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    [ValueConversion(typeof(System.Collections.Generic.List<PoleWlasneSubiektGT>), typeof(string))]
    public class ListaPolWlasnychSubiektGtDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing leaves the target as it is for a null source instead of clearing
            // it.
            if (value == null)
                return Binding.DoNothing;

            return ListaPolWlasnychSubiektGtKonwerter.GetNazwy((System.Collections.Generic.List<PoleWlasneSubiektGT>)value);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Edits in the target are never written back to the source.
            return Binding.DoNothing;
        }
    }
}
