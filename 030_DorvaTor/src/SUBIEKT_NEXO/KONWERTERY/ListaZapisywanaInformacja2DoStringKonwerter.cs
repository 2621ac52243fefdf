using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    // Konwertuje listę ZapisywanaInformacja2 do stringa
    [ValueConversion(typeof(List<ZapisywanaInformacja2>), typeof(String))]
    public class ListaZapisywanaInformacja2DoStringKonwerter : IValueConverter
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
            // A null value leaves the target unchanged. A value that is not a
            // List<ZapisywanaInformacja2> throws InvalidCastException on the cast below.
            if (value == null)
                return Binding.DoNothing;

            // Each item is shown on its own line, using the item's ToString. The order follows the
            // list.
            var result = ((List<ZapisywanaInformacja2>)value).Select(x => x.ToString()).ToList().ZlaczStringi(Environment.NewLine);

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
            // The binding is one-way, so text typed in the target never reaches the source.
            return Binding.DoNothing;
        }
    }
}
