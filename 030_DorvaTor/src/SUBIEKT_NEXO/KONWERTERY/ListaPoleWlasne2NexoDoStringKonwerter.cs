using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    // Konwertuje listę PoleWlasne2Nexo do stringa
    [ValueConversion(typeof(List<PoleWlasne2Nexo>), typeof(String))]
    public class ListaPoleWlasne2NexoDoStringKonwerter : IValueConverter
    {
        /// <summary>
        /// Konwertuje do stringa
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value leaves the bound target unchanged instead of clearing it. Any value
            // that is not a List<PoleWlasne2Nexo> fails the cast below with InvalidCastException.
            if (value == null)
                return Binding.DoNothing;

            // Each field becomes one line of text through its ToString. An empty list gives
            // whatever ZlaczStringi returns for no items.
            var result = ((List<PoleWlasne2Nexo>)value).Select(x => x.ToString()).ToList().ZlaczStringi(Environment.NewLine);

            return result;
        }

        /// <summary>
        /// NIE używane
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding is meant to be one-way, so edits in the target are never written back to
            // the source.
            return Binding.DoNothing;
        }
    }
}
