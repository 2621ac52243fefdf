/*
 * Caches one PropertyChangedEventArgs per property name of
 * PaczkaDoPrzesylkaPaletowaUstawieniaViewModel, so a notification can pass a ready instance
 * instead of allocating a new one on each change. The nested static class holds only static
 * readonly fields. They are built once, before their first use, and shared by every view model
 * instance. Listeners read only PropertyName, which has no setter, so one instance can go to any
 * number of handlers and events.
 */
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public partial class PaczkaDoPrzesylkaPaletowaUstawieniaViewModel
    {
        /// <summary>
        /// Shared PropertyChangedEventArgs, one per notified property name (the field name is the
        /// property name), as the classes of this part raise them.
        /// </summary>
        internal static class PropertyArgsKlucze
        {
            /// <summary>
            /// The names are string literals, not nameof, so renaming a view model property also
            /// requires changing the matching string here; otherwise WPF bindings listening for the
            /// new name will not refresh.
            /// </summary>
            internal static readonly PropertyChangedEventArgs DodajNazweAukcjiDoOpisu = new PropertyChangedEventArgs("DodajNazweAukcjiDoOpisu");
            internal static readonly PropertyChangedEventArgs DodajNazweAukcjiDoZawartosci = new PropertyChangedEventArgs("DodajNazweAukcjiDoZawartosci");
            internal static readonly PropertyChangedEventArgs DodajNickKupujacegoDoOpisu = new PropertyChangedEventArgs("DodajNickKupujacegoDoOpisu");
            internal static readonly PropertyChangedEventArgs DodajNickKupujacegoDoZawartosci = new PropertyChangedEventArgs("DodajNickKupujacegoDoZawartosci");
            internal static readonly PropertyChangedEventArgs DodajNrKoncowyDoOpisu = new PropertyChangedEventArgs("DodajNrKoncowyDoOpisu");
            internal static readonly PropertyChangedEventArgs DodajNrKoncowyDoZawartosci = new PropertyChangedEventArgs("DodajNrKoncowyDoZawartosci");
            internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoOpisu = new PropertyChangedEventArgs("DodajNumerAukcjiDoOpisu");
            internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoZawartosci = new PropertyChangedEventArgs("DodajNumerAukcjiDoZawartosci");
            internal static readonly PropertyChangedEventArgs DodajSymbolPaczkiDoOpisu = new PropertyChangedEventArgs("DodajSymbolPaczkiDoOpisu");
            internal static readonly PropertyChangedEventArgs DodajSymbolPaczkiDoTytulu = new PropertyChangedEventArgs("DodajSymbolPaczkiDoTytulu");
            internal static readonly PropertyChangedEventArgs DodajSymbolPaczkiDoZawartosci = new PropertyChangedEventArgs("DodajSymbolPaczkiDoZawartosci");
            internal static readonly PropertyChangedEventArgs DodajSymboleTowarowDoOpisu = new PropertyChangedEventArgs("DodajSymboleTowarowDoOpisu");
            internal static readonly PropertyChangedEventArgs DodajSymboleTowarowDoZawartosci = new PropertyChangedEventArgs("DodajSymboleTowarowDoZawartosci");
            /// <summary>
            /// The entries are sorted alphabetically by name, not grouped by feature, so a new
            /// entry goes in its alphabetical place.
            /// </summary>
            internal static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
            internal static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
            /// <summary>
            /// This cache is separate from any same-named property of another settings class;
            /// listeners match on the name string together with the sender that raises the event.
            /// </summary>
            internal static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
            internal static readonly PropertyChangedEventArgs DomyslnaWartoscPaczki = new PropertyChangedEventArgs("DomyslnaWartoscPaczki");
            internal static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
            internal static readonly PropertyChangedEventArgs DomyslnePowiadomienieNadawcy = new PropertyChangedEventArgs("DomyslnePowiadomienieNadawcy");
            internal static readonly PropertyChangedEventArgs DomyslnePowiadomienieOdbiorcy = new PropertyChangedEventArgs("DomyslnePowiadomienieOdbiorcy");
            internal static readonly PropertyChangedEventArgs DomyslnePowiadomienieOdbiorcyAktywne = new PropertyChangedEventArgs("DomyslnePowiadomienieOdbiorcyAktywne");
            internal static readonly PropertyChangedEventArgs DomyslnyRodzajPalety = new PropertyChangedEventArgs("DomyslnyRodzajPalety");
            /// <summary>
            /// A name can belong to a collection property as well; the args carry only the name, so
            /// a listener rereads the whole property value.
            /// </summary>
            internal static readonly PropertyChangedEventArgs DostepneRodzajePalety = new PropertyChangedEventArgs("DostepneRodzajePalety");
            internal static readonly PropertyChangedEventArgs DostepneRodzajePowiadomien = new PropertyChangedEventArgs("DostepneRodzajePowiadomien");
            /// <summary>
            /// The string must match the property name character for character, as spelled here,
            /// because PropertyChanged listeners compare names exactly.
            /// </summary>
            internal static readonly PropertyChangedEventArgs NieUsatwiajWartosci = new PropertyChangedEventArgs("NieUsatwiajWartosci");
            internal static readonly PropertyChangedEventArgs NieUstawiajMasy = new PropertyChangedEventArgs("NieUstawiajMasy");
            internal static readonly PropertyChangedEventArgs NumerKontaBankowego = new PropertyChangedEventArgs("NumerKontaBankowego");
            internal static readonly PropertyChangedEventArgs SprawdzanieZawartosciPrzezOdbiorce = new PropertyChangedEventArgs("SprawdzanieZawartosciPrzezOdbiorce");
            internal static readonly PropertyChangedEventArgs StalaZawartosc = new PropertyChangedEventArgs("StalaZawartosc");
            internal static readonly PropertyChangedEventArgs StalyOpis = new PropertyChangedEventArgs("StalyOpis");
            internal static readonly PropertyChangedEventArgs StalyTekstTytulu = new PropertyChangedEventArgs("StalyTekstTytulu");
            internal static readonly PropertyChangedEventArgs UstawiajDateZaladunkuDzisiaj = new PropertyChangedEventArgs("UstawiajDateZaladunkuDzisiaj");
            internal static readonly PropertyChangedEventArgs UstawiajWageDomyslna = new PropertyChangedEventArgs("UstawiajWageDomyslna");
            /// <summary>
            /// Raising Ustawienia sends one notification for the whole property, and bindings whose
            /// paths pass through it reread everything beneath it.
            /// </summary>
            internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
            internal static readonly PropertyChangedEventArgs WartoscZWartosciTransakcji = new PropertyChangedEventArgs("WartoscZWartosciTransakcji");
            /// <summary>
            /// A long name costs nothing per notification here, because the args are built only
            /// once.
            /// </summary>
            internal static readonly PropertyChangedEventArgs WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej = new PropertyChangedEventArgs("WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej");
            internal static readonly PropertyChangedEventArgs WstawiajWageZSello = new PropertyChangedEventArgs("WstawiajWageZSello");
            internal static readonly PropertyChangedEventArgs WstawiajWartoscDomyslna = new PropertyChangedEventArgs("WstawiajWartoscDomyslna");
            /// <summary>
            /// Static readonly means these fields cannot be reassigned after initialization, so
            /// every raise of ZwiekszajWartoscDoKwotyPobrania hands out this same object.
            /// </summary>
            internal static readonly PropertyChangedEventArgs ZwiekszajWartoscDoKwotyPobrania = new PropertyChangedEventArgs("ZwiekszajWartoscDoKwotyPobrania");
        }
    }
}
