using System.ComponentModel;

namespace DorvaTor.View.INNE_ZRODLO
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class Props
    {
        /// <summary>
        /// One shared instance per property saves an allocation on every raise. Each string must
        /// equal its property's name letter for letter, and the compiler does not check this. If a
        /// property is renamed and its string here is not, the old name is still raised and
        /// controls bound to the new name stop updating.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyPobraniowy = new PropertyChangedEventArgs("CzyPobraniowy");
        internal static readonly PropertyChangedEventArgs Data = new PropertyChangedEventArgs("Data");
        internal static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        internal static readonly PropertyChangedEventArgs EmailOdbiorcy = new PropertyChangedEventArgs("EmailOdbiorcy");
        internal static readonly PropertyChangedEventArgs FirmaOdbiorcy = new PropertyChangedEventArgs("FirmaOdbiorcy");
        internal static readonly PropertyChangedEventArgs KodKrajuOdbiorcy = new PropertyChangedEventArgs("KodKrajuOdbiorcy");
        internal static readonly PropertyChangedEventArgs KodPocztowyOdbiorcy = new PropertyChangedEventArgs("KodPocztowyOdbiorcy");
        internal static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        internal static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs MetodaEksportu = new PropertyChangedEventArgs("MetodaEksportu");
        internal static readonly PropertyChangedEventArgs MiejscowoscOdbiorcy = new PropertyChangedEventArgs("MiejscowoscOdbiorcy");
        internal static readonly PropertyChangedEventArgs Mpk = new PropertyChangedEventArgs("Mpk");
        internal static readonly PropertyChangedEventArgs NazwiskoOdbiorcy = new PropertyChangedEventArgs("NazwiskoOdbiorcy");
        internal static readonly PropertyChangedEventArgs NipOdbiorcy = new PropertyChangedEventArgs("NipOdbiorcy");
        internal static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        internal static readonly PropertyChangedEventArgs NumerDomuOdbiorcy = new PropertyChangedEventArgs("NumerDomuOdbiorcy");
        internal static readonly PropertyChangedEventArgs NumerLokaluOdbiorcy = new PropertyChangedEventArgs("NumerLokaluOdbiorcy");
        internal static readonly PropertyChangedEventArgs NumerZewnetrznyOdbiorcy = new PropertyChangedEventArgs("NumerZewnetrznyOdbiorcy");
        internal static readonly PropertyChangedEventArgs OpisZawartosci = new PropertyChangedEventArgs("OpisZawartosci");
        internal static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        internal static readonly PropertyChangedEventArgs TelefonOdbiorcy = new PropertyChangedEventArgs("TelefonOdbiorcy");
        internal static readonly PropertyChangedEventArgs UlicaOdbiorcy = new PropertyChangedEventArgs("UlicaOdbiorcy");
        internal static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        internal static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        internal static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
    }
}
