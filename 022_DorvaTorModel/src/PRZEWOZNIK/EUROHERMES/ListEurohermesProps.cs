/*
 * Holds one shared, read-only PropertyChangedEventArgs per property name of the Eurohermes
 * shipment, reused for every notification instead of creating new arguments. Each string must
 * match its property's name exactly, because listeners compare names.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// Shared change notices of the Eurohermes shipment, one per property name.
    /// </summary>
    internal static class ListEurohermesProps
    {
        /// <summary>
        /// CzyAdresNieprawidlowy and OdrzucajNieprawidloweAdresy are separate names, so a listener
        /// on one is not told about the other.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyAdresNieprawidlowy = new PropertyChangedEventArgs("CzyAdresNieprawidlowy");
        internal static readonly PropertyChangedEventArgs IdEurohermes = new PropertyChangedEventArgs("IdEurohermes");
        internal static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        internal static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        /// <summary>
        /// Nadawca, Odbiorca and Paczka each get one notice under their own name; it carries only
        /// that name, not which part of the value changed.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        internal static readonly PropertyChangedEventArgs NumerWewnetrzny = new PropertyChangedEventArgs("NumerWewnetrzny");
        internal static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        internal static readonly PropertyChangedEventArgs OdrzucajNieprawidloweAdresy = new PropertyChangedEventArgs("OdrzucajNieprawidloweAdresy");
        internal static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        internal static readonly PropertyChangedEventArgs Paczka = new PropertyChangedEventArgs("Paczka");
        internal static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        internal static readonly PropertyChangedEventArgs RetoureIdc = new PropertyChangedEventArgs("RetoureIdc");
        internal static readonly PropertyChangedEventArgs UwagiDoDoreczenia = new PropertyChangedEventArgs("UwagiDoDoreczenia");
        /// <summary>
        /// Each currency has its own notice, apart from its amount: KwotaPobrania goes with
        /// WalutaPobrania, and KwotaUbezpieczenia with WalutaUbezpieczenia.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WalutaPobrania = new PropertyChangedEventArgs("WalutaPobrania");
        internal static readonly PropertyChangedEventArgs WalutaUbezpieczenia = new PropertyChangedEventArgs("WalutaUbezpieczenia");
    }
}
