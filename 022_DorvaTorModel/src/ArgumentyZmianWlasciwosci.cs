using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class ArgumentyZmianWlasciwosci
    {
        internal static readonly PropertyChangedEventArgs AdresNadawcy = new PropertyChangedEventArgs("AdresNadawcy");
        internal static readonly PropertyChangedEventArgs AdresOdbiorcy = new PropertyChangedEventArgs("AdresOdbiorcy");
        internal static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        internal static readonly PropertyChangedEventArgs ConnectionString = new PropertyChangedEventArgs("ConnectionString");
        internal static readonly PropertyChangedEventArgs EmailNadawcy = new PropertyChangedEventArgs("EmailNadawcy");
        internal static readonly PropertyChangedEventArgs EmailOdbiorcy = new PropertyChangedEventArgs("EmailOdbiorcy");
        internal static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        internal static readonly PropertyChangedEventArgs IdRodzaju = new PropertyChangedEventArgs("IdRodzaju");
        internal static readonly PropertyChangedEventArgs LokalizacjaArchiwum = new PropertyChangedEventArgs("LokalizacjaArchiwum");
        internal static readonly PropertyChangedEventArgs MaksymalnyRozmiarPliku = new PropertyChangedEventArgs("MaksymalnyRozmiarPliku");
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs NazwaNadawcy = new PropertyChangedEventArgs("NazwaNadawcy");
        internal static readonly PropertyChangedEventArgs NazwaOdbiorcy = new PropertyChangedEventArgs("NazwaOdbiorcy");
        internal static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        internal static readonly PropertyChangedEventArgs SposobPrzechowania = new PropertyChangedEventArgs("SposobPrzechowania");
        internal static readonly PropertyChangedEventArgs TylkoWzorce = new PropertyChangedEventArgs("TylkoWzorce");
        internal static readonly PropertyChangedEventArgs Uzytkownik = new PropertyChangedEventArgs("Uzytkownik");
    }
}
