/*
 * Keeps one ready PropertyChangedEventArgs for each property name listed, built once when the
 * class is first used and handed to PropertyChanged in place of a new instance. Listeners such as
 * WPF bindings match on PropertyName, so each string must equal the name of the property it
 * announces. The args are readonly and hold nothing else, so one instance can serve every object
 * that raises that name.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ListEurohermesProps
    {
        /// <summary>
        /// The names are string literals, not nameof, so renaming a property without changing its
        /// string here still compiles, but bindings to the new name no longer get its change
        /// notifications.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyAdresNieprawidlowy = new PropertyChangedEventArgs("CzyAdresNieprawidlowy");
        public static readonly PropertyChangedEventArgs IdEurohermes = new PropertyChangedEventArgs("IdEurohermes");
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        public static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs NumerWewnetrzny = new PropertyChangedEventArgs("NumerWewnetrzny");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs OdrzucajNieprawidloweAdresy = new PropertyChangedEventArgs("OdrzucajNieprawidloweAdresy");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Paczka = new PropertyChangedEventArgs("Paczka");
        public static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        public static readonly PropertyChangedEventArgs RetoureIdc = new PropertyChangedEventArgs("RetoureIdc");
        public static readonly PropertyChangedEventArgs UwagiDoDoreczenia = new PropertyChangedEventArgs("UwagiDoDoreczenia");
        public static readonly PropertyChangedEventArgs WalutaPobrania = new PropertyChangedEventArgs("WalutaPobrania");
        public static readonly PropertyChangedEventArgs WalutaUbezpieczenia = new PropertyChangedEventArgs("WalutaUbezpieczenia");
    }
}
