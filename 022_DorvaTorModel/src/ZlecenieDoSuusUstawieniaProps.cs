/*
 * Twenty args instances, created once at type initialization and reused by every raise of their
 * property; reuse works because PropertyChangedEventArgs keeps PropertyName read-only. Each string
 * is what listeners compare with their bound property name, so it has to match that name exactly,
 * case included.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ZlecenieDoSuusUstawieniaProps
    {
        /// <summary>
        /// The four DodajNr entries differ only in number kind and target. One raise announces
        /// exactly one name, so a setter that changes two of them needs two raises.
        /// </summary>
        public static readonly PropertyChangedEventArgs DodajNrPelnyDoOpisu = new PropertyChangedEventArgs("DodajNrPelnyDoOpisu");
        public static readonly PropertyChangedEventArgs DodajNrPelnyDoUwagi = new PropertyChangedEventArgs("DodajNrPelnyDoUwagi");
        public static readonly PropertyChangedEventArgs DodajNrZewnetrznyDoOpisu = new PropertyChangedEventArgs("DodajNrZewnetrznyDoOpisu");
        public static readonly PropertyChangedEventArgs DodajNrZewnetrznyDoUwagi = new PropertyChangedEventArgs("DodajNrZewnetrznyDoUwagi");
        /// <summary>
        /// DomyslnaDlugosc, DomyslnaSzerokosc, DomyslnaWaga and DomyslnaWysokosc are separate
        /// names: a raise for the length leaves listeners of width, weight and height untouched.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        public static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        public static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        public static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        public static readonly PropertyChangedEventArgs DomyslneUbezpieczenie = new PropertyChangedEventArgs("DomyslneUbezpieczenie");
        public static readonly PropertyChangedEventArgs DomyslnySymbolOpak = new PropertyChangedEventArgs("DomyslnySymbolOpak");
        public static readonly PropertyChangedEventArgs LiczbaOpak = new PropertyChangedEventArgs("LiczbaOpak");
        public static readonly PropertyChangedEventArgs LiczbaOpakZwrotnych = new PropertyChangedEventArgs("LiczbaOpakZwrotnych");
        public static readonly PropertyChangedEventArgs UbezpieczenieZWartosci = new PropertyChangedEventArgs("UbezpieczenieZWartosci");
        public static readonly PropertyChangedEventArgs WagaZPozycji = new PropertyChangedEventArgs("WagaZPozycji");
        public static readonly PropertyChangedEventArgs WstawiajDomyslneUbezpieczenie = new PropertyChangedEventArgs("WstawiajDomyslneUbezpieczenie");
        /// <summary>
        /// The three Zaznacz entries for SMS and notifications likewise each refresh only their own
        /// binding.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZaznaczAwizacjeSMS = new PropertyChangedEventArgs("ZaznaczAwizacjeSMS");
        public static readonly PropertyChangedEventArgs ZaznaczPowiadomienieNadawcy = new PropertyChangedEventArgs("ZaznaczPowiadomienieNadawcy");
        public static readonly PropertyChangedEventArgs ZaznaczPowiadomienieOdbiorcy = new PropertyChangedEventArgs("ZaznaczPowiadomienieOdbiorcy");
        public static readonly PropertyChangedEventArgs ZaznaczajPietrowanie = new PropertyChangedEventArgs("ZaznaczajPietrowanie");
        /// <summary>
        /// A newly notified property needs a matching field here, with the string equal to its
        /// name, unless its caller builds its own args.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoKwotyPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoKwotyPobrania");
    }
}
