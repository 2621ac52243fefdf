/*
 * WPF converter between the package type enum and its display label. Only TypPaczkiOmnisell.Paczka
 * is mapped both ways; every other value returns Binding.DoNothing, so the bound property keeps
 * its value.
 */
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.KONWERTERY
  {
    [ValueConversion(typeof(TypPaczkiOmnisell), typeof(string))]
    public class TypPaczkiOmnisellDoString : IValueConverter
    {
        public const string Paczka = "Paczka";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TypPaczkiOmnisell typ = (TypPaczkiOmnisell)value;

            if (typ == TypPaczkiOmnisell.Paczka) return Paczka;

            return System.Windows.Data.Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Matching is exact on the text "Paczka", and a null value throws on ToString.
            string typ = value.ToString();

            if (typ == Paczka) return TypPaczkiOmnisell.Paczka;

            return System.Windows.Data.Binding.DoNothing;
        }   
    }
}
