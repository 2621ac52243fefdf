/*
 * Converts between an ObservableCollection of DostepnaUslugaDodatkowaWza and a List<object> as a
 * WPF binding converter. Convert copies every element into a new List<object>, so a null or empty
 * collection gives an empty list, while a value of another type throws InvalidCastException at the
 * cast.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.WZA.KONWERTERY
{
    public class ListaUslugDodatkowychWzaDoSelectedItemKnwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<DostepnaUslugaDodatkowaWza> lista = (ObservableCollection<DostepnaUslugaDodatkowaWza>)value;
            List<object> zwracaneObiekty = new List<object>();

            if (lista is object && lista.Any())
            {
                foreach (object obiekt in lista)
                {
                    zwracaneObiekty.Add(obiekt);
                }
            }

            return zwracaneObiekty;
        }

        /// <summary>
        /// ConvertBack returns a new empty collection for null or for any type other than the two
        /// checked below.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<DostepnaUslugaDodatkowaWza> lista = new ObservableCollection<DostepnaUslugaDodatkowaWza>();

            if (value is object)
            {
                if (value.GetType() == typeof(List<object>))
                {
                    List<object> zwracaneObiekty = (List<object>)value;

                    if (zwracaneObiekty is object && zwracaneObiekty.Any())
                    {
                        foreach (object obiekt in zwracaneObiekty)
                        {
                            // Each element must be a DostepnaUslugaDodatkowaWza, or the cast
                            // throws.
                            lista.Add((DostepnaUslugaDodatkowaWza)obiekt);
                        }
                    }
                }

                if (value.GetType() == typeof(ObservableCollection<DostepnaUslugaDodatkowaWza>))
                {
                    // A collection of the target type is returned as the same instance, not
                    // copied.
                    lista = (ObservableCollection<DostepnaUslugaDodatkowaWza>)value;
                }
            }
            return lista;
        }
    }
}
