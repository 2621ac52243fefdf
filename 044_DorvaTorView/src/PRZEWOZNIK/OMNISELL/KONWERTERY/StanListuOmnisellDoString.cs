/*
 * WPF value converter that shows the four Omnisell shipment states as Polish labels and maps those
 * labels back to the states. Any other value yields Binding.DoNothing, so the binding leaves its
 * target unchanged.
 */
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using System;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.KONWERTERY
{
    [ValueConversion(typeof(StanListuOmnisell), typeof(string))]
    public class StanListuOmnisellDoString : IValueConverter
    {
        public const string Przygotowany = "Przygotowany";
        public const string Zamowiony = "Zamówiony";
        public const string Anulowany = "Anulowany";
        public const string Usuniety = "Usunięty";
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The direct cast throws InvalidCastException for null or for a value that is not a
            // StanListuOmnisell, instead of falling through to DoNothing.
            StanListuOmnisell stan = (StanListuOmnisell)value;

            if (stan == StanListuOmnisell.PrzygotowanyWOmnisell) return Przygotowany;
            if (stan == StanListuOmnisell.ZamowionaEtykieta) return Zamowiony;
            if (stan == StanListuOmnisell.AnulowanyUKuriera) return Anulowany;
            if (stan == StanListuOmnisell.UsunietyZOmnisell) return Usuniety;

            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Matching is exact, including case and diacritics, so "Zamowiony" without the accent
            // is not recognised. ToString throws if value is null.
            string status = value.ToString();

            if (status == Przygotowany) return StanListuOmnisell.PrzygotowanyWOmnisell;
            if (status == Zamowiony) return StanListuOmnisell.ZamowionaEtykieta;
            if (status == Anulowany) return StanListuOmnisell.AnulowanyUKuriera;
            if (status == Usuniety) return StanListuOmnisell.UsunietyZOmnisell;

            return System.Windows.Data.Binding.DoNothing;
        }
    
    }
}
