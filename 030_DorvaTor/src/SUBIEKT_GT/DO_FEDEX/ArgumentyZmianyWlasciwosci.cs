/*
 * Holds one PropertyChangedEventArgs per FedEx settings property, built once in static fields and
 * reused for every change notification, so setters allocate nothing. Several names also appear in
 * the DHL ParcelShop set, but those are separate objects in another namespace, and each settings
 * class uses its own. One instance can go to all listeners because its PropertyName cannot change
 * after construction.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_FEDEX
{
    /// <summary>
    /// Ready PropertyChanged arguments for SubiektGtDoFedExUstawienia, one per property; the field name is the
    /// property name (as ArgumentyZmian in DorvaTor).
    /// </summary>
    internal static class ArgumentyZmianyWlasciwosci
    {
        /// <summary>
        /// The twelve DodajNumer fields form a grid of four number kinds (Dokumentu, Koncowy,
        /// Oryginalu, Zrodlowy) by three targets (NrZewnetrznego, OpisuZawartosci, Uwag); each
        /// combination is its own property, so raising DodajNumerKoncowyDoUwag refreshes only the
        /// bindings on that one name.
        /// </summary>
        public static readonly PropertyChangedEventArgs DodajNumerDokumentuDoNrZewnetrznego = new PropertyChangedEventArgs("DodajNumerDokumentuDoNrZewnetrznego");
        public static readonly PropertyChangedEventArgs DodajNumerDokumentuDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerDokumentuDoOpisuZawartosci");
        public static readonly PropertyChangedEventArgs DodajNumerDokumentuDoUwag = new PropertyChangedEventArgs("DodajNumerDokumentuDoUwag");
        public static readonly PropertyChangedEventArgs DodajNumerKoncowyDoNrZewnetrznego = new PropertyChangedEventArgs("DodajNumerKoncowyDoNrZewnetrznego");
        public static readonly PropertyChangedEventArgs DodajNumerKoncowyDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerKoncowyDoOpisuZawartosci");
        public static readonly PropertyChangedEventArgs DodajNumerKoncowyDoUwag = new PropertyChangedEventArgs("DodajNumerKoncowyDoUwag");
        public static readonly PropertyChangedEventArgs DodajNumerOryginaluDoNrZewnetrznego = new PropertyChangedEventArgs("DodajNumerOryginaluDoNrZewnetrznego");
        public static readonly PropertyChangedEventArgs DodajNumerOryginaluDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerOryginaluDoOpisuZawartosci");
        public static readonly PropertyChangedEventArgs DodajNumerOryginaluDoUwag = new PropertyChangedEventArgs("DodajNumerOryginaluDoUwag");
        public static readonly PropertyChangedEventArgs DodajNumerZrodlowyDoNrZewnetrznego = new PropertyChangedEventArgs("DodajNumerZrodlowyDoNrZewnetrznego");
        public static readonly PropertyChangedEventArgs DodajNumerZrodlowyDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerZrodlowyDoOpisuZawartosci");
        public static readonly PropertyChangedEventArgs DodajNumerZrodlowyDoUwag = new PropertyChangedEventArgs("DodajNumerZrodlowyDoUwag");
        /// <summary>
        /// The literal strings must match the property names letter for letter; a renamed property
        /// that keeps an old string raises an event no binding listens for, and the view stays
        /// stale.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        public static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        public static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        public static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        /// <summary>
        /// DomyslneUbezpieczenie, UbezpieczenieZWartosciDokumentu, UstawDomyslneUbezpieczenie and
        /// ZwiekszajUbezpieczenieDoKwotyPobrania are four separate names; when one setter changes
        /// what another property reports, it has to raise both arguments for the view to follow.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslneUbezpieczenie = new PropertyChangedEventArgs("DomyslneUbezpieczenie");
        public static readonly PropertyChangedEventArgs DomyslnyOpisZawartosci = new PropertyChangedEventArgs("DomyslnyOpisZawartosci");
        public static readonly PropertyChangedEventArgs DomyslnyRodzajPaczki = new PropertyChangedEventArgs("DomyslnyRodzajPaczki");
        /// <summary>
        /// NumerRachunkuBankowego is raised like any other name; the argument holds only the
        /// property name and never the account number itself.
        /// </summary>
        public static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        public static readonly PropertyChangedEventArgs PaczkiZDefinicji = new PropertyChangedEventArgs("PaczkiZDefinicji");
        public static readonly PropertyChangedEventArgs StaleUwagi = new PropertyChangedEventArgs("StaleUwagi");
        public static readonly PropertyChangedEventArgs UbezpieczenieZWartosciDokumentu = new PropertyChangedEventArgs("UbezpieczenieZWartosciDokumentu");
        public static readonly PropertyChangedEventArgs UstawDomyslneUbezpieczenie = new PropertyChangedEventArgs("UstawDomyslneUbezpieczenie");
        public static readonly PropertyChangedEventArgs WstawiajWageDomyslna = new PropertyChangedEventArgs("WstawiajWageDomyslna");
        public static readonly PropertyChangedEventArgs WstawiajWageZDokumentu = new PropertyChangedEventArgs("WstawiajWageZDokumentu");
        /// <summary>
        /// The Email and Sms notification choices (WybranyRodzajPowiadomienia and ZaznaczajAlert)
        /// are four separate names; the ZaznaczajAlert pair sits further down only because the list
        /// is sorted alphabetically.
        /// </summary>
        public static readonly PropertyChangedEventArgs WybranyRodzajPowiadomieniaEmail = new PropertyChangedEventArgs("WybranyRodzajPowiadomieniaEmail");
        public static readonly PropertyChangedEventArgs WybranyRodzajPowiadomieniaSms = new PropertyChangedEventArgs("WybranyRodzajPowiadomieniaSms");
        public static readonly PropertyChangedEventArgs ZaznaczajAlertEmail = new PropertyChangedEventArgs("ZaznaczajAlertEmail");
        public static readonly PropertyChangedEventArgs ZaznaczajAlertSms = new PropertyChangedEventArgs("ZaznaczajAlertSms");
        /// <summary>
        /// There are eleven Zaznaczaj names, from ZaznaczajAlertEmail through ZaznaczajZwrotPalet;
        /// adding a new option means adding a field here with the exact new property name, because
        /// nothing generates these fields.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZaznaczajDoreczenieDoRakWlasnych = new PropertyChangedEventArgs("ZaznaczajDoreczenieDoRakWlasnych");
        public static readonly PropertyChangedEventArgs ZaznaczajDoreczenieDoSieciHandlowych = new PropertyChangedEventArgs("ZaznaczajDoreczenieDoSieciHandlowych");
        public static readonly PropertyChangedEventArgs ZaznaczajDoreczenieNaAdresPrywatny = new PropertyChangedEventArgs("ZaznaczajDoreczenieNaAdresPrywatny");
        public static readonly PropertyChangedEventArgs ZaznaczajKsztalt = new PropertyChangedEventArgs("ZaznaczajKsztalt");
        public static readonly PropertyChangedEventArgs ZaznaczajPotwierdzenieDorNaEmail = new PropertyChangedEventArgs("ZaznaczajPotwierdzenieDorNaEmail");
        public static readonly PropertyChangedEventArgs ZaznaczajPotwierdzenieNadNaEmail = new PropertyChangedEventArgs("ZaznaczajPotwierdzenieNadNaEmail");
        public static readonly PropertyChangedEventArgs ZaznaczajTelefon = new PropertyChangedEventArgs("ZaznaczajTelefon");
        public static readonly PropertyChangedEventArgs ZaznaczajZwrotDokumentow = new PropertyChangedEventArgs("ZaznaczajZwrotDokumentow");
        public static readonly PropertyChangedEventArgs ZaznaczajZwrotPalet = new PropertyChangedEventArgs("ZaznaczajZwrotPalet");
        /// <summary>
        /// ZwiekszajUbezpieczenieDoKwotyPobrania ends the list; the order has no meaning, since
        /// setters reach each field by its own name.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoKwotyPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoKwotyPobrania");
    }
}
