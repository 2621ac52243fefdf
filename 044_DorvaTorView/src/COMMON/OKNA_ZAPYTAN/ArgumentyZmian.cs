using System.ComponentModel;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class ArgumentyZmian
    {
        internal static readonly PropertyChangedEventArgs CzyWybrana = new PropertyChangedEventArgs("CzyWybrana");
        internal static readonly PropertyChangedEventArgs CzyWybranoOdbiorce = new PropertyChangedEventArgs("CzyWybranoOdbiorce");
        internal static readonly PropertyChangedEventArgs DaneDodatkowe = new PropertyChangedEventArgs("DaneDodatkowe");
        internal static readonly PropertyChangedEventArgs DaneDokumentuZrodlowego = new PropertyChangedEventArgs("DaneDokumentuZrodlowego");
        internal static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        internal static readonly PropertyChangedEventArgs DostepneMetodyEskportu = new PropertyChangedEventArgs("DostepneMetodyEskportu");
        internal static readonly PropertyChangedEventArgs Informacja = new PropertyChangedEventArgs("Informacja");
        internal static readonly PropertyChangedEventArgs Komunikat = new PropertyChangedEventArgs("Komunikat");
        internal static readonly PropertyChangedEventArgs ListaOdbiorcow = new PropertyChangedEventArgs("ListaOdbiorcow");
        internal static readonly PropertyChangedEventArgs ListaWartosci = new PropertyChangedEventArgs("ListaWartosci");
        internal static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        internal static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        internal static readonly PropertyChangedEventArgs WybierzMetode = new PropertyChangedEventArgs("WybierzMetode");
        internal static readonly PropertyChangedEventArgs WybranaMetodaEksportu = new PropertyChangedEventArgs("WybranaMetodaEksportu");
        internal static readonly PropertyChangedEventArgs WybranaWartosc = new PropertyChangedEventArgs("WybranaWartosc");
        internal static readonly PropertyChangedEventArgs WybranyOdbiorca = new PropertyChangedEventArgs("WybranyOdbiorca");
        internal static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
        internal static readonly PropertyChangedEventArgs _wyrazenieSprawdzajace = new PropertyChangedEventArgs("_wyrazenieSprawdzajace");
    }
}
