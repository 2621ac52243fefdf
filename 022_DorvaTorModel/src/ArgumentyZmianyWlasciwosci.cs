/*
 * Holds twenty-five shared change notices, created once when the class is first used and reused by
 * every raise of the matching property. Only PropertyName travels with a notice, so a handler
 * learns which property changed from it and which object changed from the sender argument.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ArgumentyZmianyWlasciwosci
    {
        public static readonly PropertyChangedEventArgs CzyFirma = new PropertyChangedEventArgs("CzyFirma");
        public static readonly PropertyChangedEventArgs CzyPobieranie = new PropertyChangedEventArgs("CzyPobieranie");
        public static readonly PropertyChangedEventArgs DataNadania = new PropertyChangedEventArgs("DataNadania");
        /// <summary>
        /// Haslo is also in ArgumentyZmianWlasciwosci; the two objects carry the same name, so
        /// either reports the change the same way.
        /// </summary>
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        /// <summary>
        /// Spelled ID here but Id in ArgumentyZmiany. A case-sensitive listener treats them as
        /// different names, so this one suits only a property declared as ID.
        /// </summary>
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs IdKraju = new PropertyChangedEventArgs("IdKraju");
        public static readonly PropertyChangedEventArgs IdUzytkownika = new PropertyChangedEventArgs("IdUzytkownika");
        public static readonly PropertyChangedEventArgs KluczApi = new PropertyChangedEventArgs("KluczApi");
        /// <summary>
        /// KwotaPobrania, KwotaUbezpieczenia and Podpaczki also appear in ArgumentyZmianyWlasnosci,
        /// and Nadawca, Odbiorca and Telefon in ArgumentyZmiany. Each pair is two objects with one
        /// name.
        /// </summary>
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        public static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        public static readonly PropertyChangedEventArgs Login = new PropertyChangedEventArgs("Login");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        /// <summary>
        /// Nip here and NIP in ArgumentyZmiany differ only in case, which is enough for a
        /// case-sensitive listener watching one to ignore a raise of the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs Nip = new PropertyChangedEventArgs("Nip");
        public static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        public static readonly PropertyChangedEventArgs NumerZewnetrzny = new PropertyChangedEventArgs("NumerZewnetrzny");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs OpisZawartosci = new PropertyChangedEventArgs("OpisZawartosci");
        public static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs("Podpaczki");
        public static readonly PropertyChangedEventArgs Przewoznik = new PropertyChangedEventArgs("Przewoznik");
        public static readonly PropertyChangedEventArgs RodzajPrzesylki = new PropertyChangedEventArgs("RodzajPrzesylki");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs Token = new PropertyChangedEventArgs("Token");
        public static readonly PropertyChangedEventArgs TypAutoryzacji = new PropertyChangedEventArgs("TypAutoryzacji");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
    }
}
