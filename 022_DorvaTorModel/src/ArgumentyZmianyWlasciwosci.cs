using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class ArgumentyZmianyWlasciwosci
    {
        internal static readonly PropertyChangedEventArgs CzyFirma = new PropertyChangedEventArgs("CzyFirma");
        internal static readonly PropertyChangedEventArgs CzyPobieranie = new PropertyChangedEventArgs("CzyPobieranie");
        internal static readonly PropertyChangedEventArgs DataNadania = new PropertyChangedEventArgs("DataNadania");
        internal static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        internal static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        internal static readonly PropertyChangedEventArgs IdKraju = new PropertyChangedEventArgs("IdKraju");
        internal static readonly PropertyChangedEventArgs IdUzytkownika = new PropertyChangedEventArgs("IdUzytkownika");
        internal static readonly PropertyChangedEventArgs KluczApi = new PropertyChangedEventArgs("KluczApi");
        internal static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        internal static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs Login = new PropertyChangedEventArgs("Login");
        internal static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs Nip = new PropertyChangedEventArgs("Nip");
        internal static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        internal static readonly PropertyChangedEventArgs NumerZewnetrzny = new PropertyChangedEventArgs("NumerZewnetrzny");
        internal static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        internal static readonly PropertyChangedEventArgs OpisZawartosci = new PropertyChangedEventArgs("OpisZawartosci");
        internal static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs("Podpaczki");
        internal static readonly PropertyChangedEventArgs Przewoznik = new PropertyChangedEventArgs("Przewoznik");
        internal static readonly PropertyChangedEventArgs RodzajPrzesylki = new PropertyChangedEventArgs("RodzajPrzesylki");
        internal static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        internal static readonly PropertyChangedEventArgs Token = new PropertyChangedEventArgs("Token");
        internal static readonly PropertyChangedEventArgs TypAutoryzacji = new PropertyChangedEventArgs("TypAutoryzacji");
        internal static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
    }
}
