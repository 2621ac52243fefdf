/*
 * WPF converter that moves RodzajTowaruWfMag values between a typed list and a List<object>. The
 * values stay the same and keep their order; they are only boxed.
 */
using DorvaTor.WFMAG.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.WFMAG.KONWERTERY
{
    public class ListaRodzajowTowaruWfMagDoSelectedItemKnwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<object> wynik = new List<object>();
            var lista = (List<RodzajTowaruWfMag>)value;
            foreach ( var item in lista)
            {
                var obj = item;
                wynik.Add(obj); 
            }

            return wynik;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var lista = (List<object>)value;
            List<RodzajTowaruWfMag> wynik = new List<RodzajTowaruWfMag>();
            // A null or empty incoming list gives an empty typed list. Each item is unboxed, so
            // any item that is not a RodzajTowaruWfMag throws InvalidCastException.
            if(lista != null && lista.Any())
            {
                foreach(var item in lista)
                {
                    wynik.Add((RodzajTowaruWfMag)item);
                }
            }

            return wynik;
        }
    }
}
