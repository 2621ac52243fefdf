using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PodpaczkaPocztyEventPropertyChangedArgs
    {
        internal static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        internal static readonly PropertyChangedEventArgs Guid = new PropertyChangedEventArgs("Guid");
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        internal static readonly PropertyChangedEventArgs IdList = new PropertyChangedEventArgs("IdList");
        internal static readonly PropertyChangedEventArgs Masa = new PropertyChangedEventArgs("Masa");
        internal static readonly PropertyChangedEventArgs Niestandard = new PropertyChangedEventArgs("Niestandard");
        internal static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        internal static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        internal static readonly PropertyChangedEventArgs Ostroznie = new PropertyChangedEventArgs("Ostroznie");
        internal static readonly PropertyChangedEventArgs Ponadgabaryt = new PropertyChangedEventArgs("Ponadgabaryt");
        internal static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        internal static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        internal static readonly PropertyChangedEventArgs Ubezpieczenie = new PropertyChangedEventArgs("Ubezpieczenie");
        internal static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        internal static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
        internal static readonly PropertyChangedEventArgs Zawartosc = new PropertyChangedEventArgs("Zawartosc");
    }
}
