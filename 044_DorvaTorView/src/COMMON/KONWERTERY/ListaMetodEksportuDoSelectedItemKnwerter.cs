/*
 * Copies an ObservableCollection of MetodaEksportu into a new List<object> and turns the bound
 * value back into an ObservableCollection<MetodaEksportu>. ConvertBack accepts a List<object>,
 * whose items it casts one by one. It also accepts an ObservableCollection<MetodaEksportu>, which
 * it returns as the same instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    public class ListaMetodEksportuDoSelectedItemKnwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<MetodaEksportu> konta = (ObservableCollection<MetodaEksportu>)value;
            List<object> res = new List<object>();

            // A null collection gives an empty list rather than null.
            if (konta != null)
            {
                if (konta.Any())
                {
                    foreach (var item in konta)
                    {
                        res.Add(item);
                    }
                }
            }
         
            return res;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<MetodaEksportu> res = new ObservableCollection<MetodaEksportu>();
            // A null value, or a value of any other type, leaves res as the new empty collection.
            if (value != null)
            {
                // The check needs an exact type match, so a subclass of List<object> or another
                // IList does not enter this branch.
                if (value.GetType() == typeof(List<object>))
                {
                    List<object> konta = (List<object>)value;
                    if (konta != null && konta.Any())
                    {
                        foreach (var item in konta)
                        {
                            res.Add((MetodaEksportu)item);
                        }
                    }
                }
                // Here the incoming collection itself is returned, not a copy, so later changes to
                // it also show in the source.
                if (value.GetType() == typeof(ObservableCollection<MetodaEksportu>))
                {
                    res = (ObservableCollection<MetodaEksportu>)value;
                }
            }
       
            return res;
        }
    }

}
