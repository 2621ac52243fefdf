/*
 * Converts KategoriaPekaes values to display text and back for WPF bindings, while Wartosci gives
 * the same three strings as a list for pickers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES.KONWERTERY
{
    [ValueConversion(typeof(KategoriaPekaes), typeof(string))]
    public class KategoriaPekaesDoStringKonwerter : IValueConverter
    {
        public const string Paczkowa = "Paczka";
        public const string Paletowa = "Paleta";
        public const string Czesciowka = "Częściowka";

        /// <summary>
        /// A new list is built on every read, so callers can change it without affecting others.
        /// </summary>
        public static List<string> Wartosci => new List<string> {Paczkowa, Paletowa, Czesciowka};
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((KategoriaPekaes) value)
            {
                case KategoriaPekaes.Paczkowa:
                    return Paczkowa;
                case KategoriaPekaes.Paletowa:
                    return Paletowa;
                case KategoriaPekaes.Czesciowkowa:
                    return Czesciowka;
                default:
                    // Any other enum value is shown as Paczka.
                    return Paczkowa;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text is matched exactly against the constants, so the items in Wartosci convert back
            // cleanly. For example, "Paleta" yields Paletowa, while any unmatched text yields
            // Paczkowa.
            var tekst = value.ToString();
            switch (tekst)
            {
                case Paczkowa:
                    return KategoriaPekaes.Paczkowa;
                case Paletowa:
                    return KategoriaPekaes.Paletowa;
                case Czesciowka:
                    return KategoriaPekaes.Czesciowkowa;
            }
            return KategoriaPekaes.Paczkowa;
        }

    }
}
