/*
 * Copies a list of IKontoDostepowe into a new List<object> for binding, and copies such a list
 * back into a new typed list. Source and target therefore never share one list instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.View.COMMON.KONWERTERY
{ 
    public class ListaKontDoSelectedItemKnwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<object> res = new List<object>();
            List<IKontoDostepowe> konta = (List<IKontoDostepowe>)value;
            // A null source list is treated as empty and gives an empty result.
            foreach (var item in konta ?? new List<IKontoDostepowe>())
            {
                res.Add(item);
            }
            return res;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<object> konta = (List<object>)value;
            List<IKontoDostepowe> wybraneKonta = new List<IKontoDostepowe>();

            if (konta != null && konta.Any())
            {
                foreach (var item in konta)
                {
                    // Each item must be an IKontoDostepowe, or the cast throws
                    // InvalidCastException.
                    wybraneKonta.Add((IKontoDostepowe)item);
                }
            }

            return wybraneKonta;
        }
    }
}
