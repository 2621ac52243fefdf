/*
 * Converts TypPlatnikaPekaes values to display text and back for WPF bindings, while Wartosci
 * lists the three strings for pickers. Null and unrecognised input fall back to Nadawca in either
 * direction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;

// ReSharper disable once CheckNamespace
namespace DorvaTor.View.PRZEWOZNIK.PEKAES.KONWERTERY
{
    [ValueConversion(typeof(TypPlatnikaPekaes), typeof(string))]
    public class TypPlatnikaPekaesDoStringKonwerter : IValueConverter
    {
        public const string Nadawca = "Nadawca";
        public const string Odbiorca = "Odbiorca";
        public const string TrzeciaStrona = "Trzecia strona";

        /// <summary>
        /// A new list is built on every read, in the order Nadawca, Odbiorca, TrzeciaStrona.
        /// </summary>
        public static List<string> Wartosci => new List<string> {Nadawca, Odbiorca, TrzeciaStrona};
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null binding value, such as an unset payer, is shown as Nadawca instead of being
            // cast.
            if (value!=null)
            {
                switch ((TypPlatnikaPekaes)value)
                {
                    case TypPlatnikaPekaes.Nadawca:
                        return Nadawca;
                    case TypPlatnikaPekaes.Odbiorca:
                        return Odbiorca;
                    case TypPlatnikaPekaes.TrzeciaStrona:
                        return TrzeciaStrona;
                    default:
                        return Nadawca;
                }
            }
            else
            {
                return Nadawca;
            }
            
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var tekst = value.ToString();
                // Matching is exact and case-sensitive, so "Trzecia strona" must keep its space
                // and lowercase s to map to TrzeciaStrona; any other text gives Nadawca.
                switch (tekst)
                {
                    case Nadawca:
                        return TypPlatnikaPekaes.Nadawca;
                    case Odbiorca:
                        return TypPlatnikaPekaes.Odbiorca;
                    case TrzeciaStrona:
                        return TypPlatnikaPekaes.TrzeciaStrona;
                    default:
                        return TypPlatnikaPekaes.Nadawca;
                }
                
            }
            else
            {
                return TypPlatnikaPekaes.Nadawca;
            }
           
        }

    }
}
