/*
 * Prebuilt PropertyChangedEventArgs for forty-three property names, created once by the static
 * initializer and reused on every PropertyChanged raise, so a change allocates no new args object.
 * PropertyName on these objects is read-only, which lets any number of raises share them. Five
 * names here are also defined in PropNazwa or PropertyName as separate objects carrying the same
 * string.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości (jak ArgumentyZmian w DorvaTor).
    /// </summary>
    internal static class PropertyNazwa
    {
        /// <summary>
        /// Fields follow the ordinal order of their names, so uppercase letters rank before
        /// lowercase and digits before letters. Placing a new name in that order keeps duplicates
        /// visible.
        /// </summary>
        public static readonly PropertyChangedEventArgs AutoLabels = new PropertyChangedEventArgs("AutoLabels");
        public static readonly PropertyChangedEventArgs DodajNumerDoNrZewn = new PropertyChangedEventArgs("DodajNumerDoNrZewn");
        public static readonly PropertyChangedEventArgs DodajNumerOryginaluDoNrZewn = new PropertyChangedEventArgs("DodajNumerOryginaluDoNrZewn");
        /// <summary>
        /// DomyslnaDlugosc, DomyslnaSzerokosc and DomyslnaWysokosc match names in PropNazwa.
        /// Listeners comparing PropertyName accept either copy, but the literals are edited
        /// separately.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        public static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        /// <summary>
        /// DomyslnaWagaPaczki, and WagaZPozycjiDokumentu further down, also appear in PropertyName.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslnaWagaPaczki = new PropertyChangedEventArgs("DomyslnaWagaPaczki");
        public static readonly PropertyChangedEventArgs DomyslnaWaluta = new PropertyChangedEventArgs("DomyslnaWaluta");
        public static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        public static readonly PropertyChangedEventArgs DomyslnySposobNadaniaPrzesylki = new PropertyChangedEventArgs("DomyslnySposobNadaniaPrzesylki");
        /// <summary>
        /// The IdUzytkownika group has six names: ZOpisu, ZOpisuRegex, ZPolaWlasnego,
        /// ZPolaWlasnego2, ZPolaWlasnego2Pola and ZUstawienKonta. Each is raised on its own, since
        /// PropertyChanged carries one name per event.
        /// </summary>
        public static readonly PropertyChangedEventArgs IdUzytkownikaZOpisu = new PropertyChangedEventArgs("IdUzytkownikaZOpisu");
        public static readonly PropertyChangedEventArgs IdUzytkownikaZOpisuRegex = new PropertyChangedEventArgs("IdUzytkownikaZOpisuRegex");
        public static readonly PropertyChangedEventArgs IdUzytkownikaZPolaWlasnego = new PropertyChangedEventArgs("IdUzytkownikaZPolaWlasnego");
        public static readonly PropertyChangedEventArgs IdUzytkownikaZPolaWlasnego2 = new PropertyChangedEventArgs("IdUzytkownikaZPolaWlasnego2");
        public static readonly PropertyChangedEventArgs IdUzytkownikaZPolaWlasnego2Pola = new PropertyChangedEventArgs("IdUzytkownikaZPolaWlasnego2Pola");
        public static readonly PropertyChangedEventArgs IdUzytkownikaZUstawienKonta = new PropertyChangedEventArgs("IdUzytkownikaZUstawienKonta");
        /// <summary>
        /// MiniPaczka and Paczkomaty each have three insurance names in the same pattern:
        /// DomyslneUbezpieczenie, UbezpieczenieZWartosci and WstawiajDomyslneUbezpieczenie. The
        /// prefix keeps them distinct, so raising one group's name never notifies the other's.
        /// </summary>
        public static readonly PropertyChangedEventArgs MiniPaczkaDomyslneUbezpieczenie = new PropertyChangedEventArgs("MiniPaczkaDomyslneUbezpieczenie");
        public static readonly PropertyChangedEventArgs MiniPaczkaUbezpieczenieZWartosci = new PropertyChangedEventArgs("MiniPaczkaUbezpieczenieZWartosci");
        public static readonly PropertyChangedEventArgs MiniPaczkaWstawiajDomyslneUbezpieczenie = new PropertyChangedEventArgs("MiniPaczkaWstawiajDomyslneUbezpieczenie");
        public static readonly PropertyChangedEventArgs NumerKartyPlatnosciZOpisu = new PropertyChangedEventArgs("NumerKartyPlatnosciZOpisu");
        public static readonly PropertyChangedEventArgs NumerKartyPlatnosciZOpisuRegex = new PropertyChangedEventArgs("NumerKartyPlatnosciZOpisuRegex");
        public static readonly PropertyChangedEventArgs NumerKartyPlatnosciZPolaWlasnego = new PropertyChangedEventArgs("NumerKartyPlatnosciZPolaWlasnego");
        public static readonly PropertyChangedEventArgs NumerKartyPlatnosciZPolaWlasnego2 = new PropertyChangedEventArgs("NumerKartyPlatnosciZPolaWlasnego2");
        public static readonly PropertyChangedEventArgs NumerKartyPlatnosciZPolaWlasnego2Pola = new PropertyChangedEventArgs("NumerKartyPlatnosciZPolaWlasnego2Pola");
        public static readonly PropertyChangedEventArgs PaczkomatyDomyslneUbezpieczenie = new PropertyChangedEventArgs("PaczkomatyDomyslneUbezpieczenie");
        public static readonly PropertyChangedEventArgs PaczkomatyUbezpieczenieZWartosci = new PropertyChangedEventArgs("PaczkomatyUbezpieczenieZWartosci");
        public static readonly PropertyChangedEventArgs PaczkomatyWstawiajDomyslneUbezpieczenie = new PropertyChangedEventArgs("PaczkomatyWstawiajDomyslneUbezpieczenie");
        /// <summary>
        /// The three PolaWlasneDo names sort together by ordinal order rather than next to the
        /// groups they share words with, so look here for IdUzytkownika, NumerKartyPlatnosci and
        /// SymbolPaczkomatu names as well.
        /// </summary>
        public static readonly PropertyChangedEventArgs PolaWlasneDoIdUzytkownika = new PropertyChangedEventArgs("PolaWlasneDoIdUzytkownika");
        public static readonly PropertyChangedEventArgs PolaWlasneDoNumerKartyPlatnosci = new PropertyChangedEventArgs("PolaWlasneDoNumerKartyPlatnosci");
        public static readonly PropertyChangedEventArgs PolaWlasneDoSymboluPaczkomatu = new PropertyChangedEventArgs("PolaWlasneDoSymboluPaczkomatu");
        /// <summary>
        /// Seven SymbolPaczkomatu names start here. SymbolPaczkomatuZNazwy is a prefix of
        /// SymbolPaczkomatuZNazwyDoUsuniecia, yet the two are separate notifications compared as
        /// whole strings.
        /// </summary>
        public static readonly PropertyChangedEventArgs SymbolPaczkomatuZNazwy = new PropertyChangedEventArgs("SymbolPaczkomatuZNazwy");
        public static readonly PropertyChangedEventArgs SymbolPaczkomatuZNazwyDoUsuniecia = new PropertyChangedEventArgs("SymbolPaczkomatuZNazwyDoUsuniecia");
        public static readonly PropertyChangedEventArgs SymbolPaczkomatuZOpisu = new PropertyChangedEventArgs("SymbolPaczkomatuZOpisu");
        public static readonly PropertyChangedEventArgs SymbolPaczkomatuZOpisuRegex = new PropertyChangedEventArgs("SymbolPaczkomatuZOpisuRegex");
        public static readonly PropertyChangedEventArgs SymbolPaczkomatuZPolaWlasnego = new PropertyChangedEventArgs("SymbolPaczkomatuZPolaWlasnego");
        public static readonly PropertyChangedEventArgs SymbolPaczkomatuZPolaWlasnego2 = new PropertyChangedEventArgs("SymbolPaczkomatuZPolaWlasnego2");
        public static readonly PropertyChangedEventArgs SymbolPaczkomatuZPolaWlasnego2Pola = new PropertyChangedEventArgs("SymbolPaczkomatuZPolaWlasnego2Pola");
        /// <summary>
        /// TypPaczki and TypPaczkiPaczkomatWpisywanyPrzezOperatora are distinct names, so a
        /// listener watching one ignores a raise of the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs TypPaczki = new PropertyChangedEventArgs("TypPaczki");
        public static readonly PropertyChangedEventArgs TypPaczkiPaczkomatWpisywanyPrzezOperatora = new PropertyChangedEventArgs("TypPaczkiPaczkomatWpisywanyPrzezOperatora");
        public static readonly PropertyChangedEventArgs WagaWpisywanaPrzezOperatora = new PropertyChangedEventArgs("WagaWpisywanaPrzezOperatora");
        public static readonly PropertyChangedEventArgs WagaZPozycjiDokumentu = new PropertyChangedEventArgs("WagaZPozycjiDokumentu");
        public static readonly PropertyChangedEventArgs WstawiajDomyslneWymiary = new PropertyChangedEventArgs("WstawiajDomyslneWymiary");
        public static readonly PropertyChangedEventArgs WstawiajDomyslnyTypPaczkiPaczkomat = new PropertyChangedEventArgs("WstawiajDomyslnyTypPaczkiPaczkomat");
        /// <summary>
        /// Each literal must equal its property's name exactly. No nameof ties them, so a rename
        /// compiles, but listeners matching that name stop hearing about changes.
        /// </summary>
        public static readonly PropertyChangedEventArgs WymiaryWpisywanePrzezOperatora = new PropertyChangedEventArgs("WymiaryWpisywanePrzezOperatora");
    }
}
