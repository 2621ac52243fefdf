/*
 * Keeps one ready-made PropertyChangedEventArgs per FedEx settings property, so a change
 * notification can hand out a shared instance instead of building new arguments on every raise.
 * Sharing one instance works because an event-args object only carries its PropertyName, which
 * cannot be changed after construction. Each field's string is spelled exactly like the field
 * name. A listener such as a WPF binding matches on that string, so it must also match the
 * settings property it announces.
 */
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_FEDEX
{
    /// <summary>
    /// Shared PropertyChangedEventArgs of the FedEx settings' properties (the field name is the
    /// property name).
    /// </summary>
    internal static class ArgumentyZmianUstawien
    {
        /// <summary>
        /// The names are literal strings, not nameof, so renaming a settings property does not
        /// update them. A mismatch raises no error: the listener simply ignores the notification
        /// and the screen keeps showing the old value.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        internal static readonly PropertyChangedEventArgs DomyslnaKwotaUbezpieczenia = new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        internal static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        internal static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        internal static readonly PropertyChangedEventArgs DomyslnyOpisZawartosci = new PropertyChangedEventArgs("DomyslnyOpisZawartosci");
        internal static readonly PropertyChangedEventArgs DomyslnyRodzajPaczki = new PropertyChangedEventArgs("DomyslnyRodzajPaczki");
        /// <summary>
        /// One instance describes exactly one property, so announcing several changes takes one
        /// raise per instance. The alternative is arguments with a null or empty name, which WPF
        /// treats as "all properties changed".
        /// </summary>
        internal static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        internal static readonly PropertyChangedEventArgs StaleUwagi = new PropertyChangedEventArgs("StaleUwagi");
        /// <summary>
        /// These three names differ only in their ending, and a listener compares the whole string.
        /// Each one must therefore carry the full property name, e.g.
        /// "UstawiajUbezpieczenieZSello", not a shortened form.
        /// </summary>
        internal static readonly PropertyChangedEventArgs UstawiajUbezpieczenieDomyslne = new PropertyChangedEventArgs("UstawiajUbezpieczenieDomyslne");
        internal static readonly PropertyChangedEventArgs UstawiajUbezpieczenieZSello = new PropertyChangedEventArgs("UstawiajUbezpieczenieZSello");
        internal static readonly PropertyChangedEventArgs UstawiajUbezpieczenieZWartosci = new PropertyChangedEventArgs("UstawiajUbezpieczenieZWartosci");
        internal static readonly PropertyChangedEventArgs WstawiajNickDoNumeruZewnetrznego = new PropertyChangedEventArgs("WstawiajNickDoNumeruZewnetrznego");
        internal static readonly PropertyChangedEventArgs WstawiajNickDoOpisuZawartosci = new PropertyChangedEventArgs("WstawiajNickDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs WstawiajNumerAukcjiDoNumeruZewnetrznego = new PropertyChangedEventArgs("WstawiajNumerAukcjiDoNumeruZewnetrznego");
        internal static readonly PropertyChangedEventArgs WstawiajNumerAukcjiDoOpisuZawartosci = new PropertyChangedEventArgs("WstawiajNumerAukcjiDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs WstawiajNumerParagonuDoNumeruZewnetrznego = new PropertyChangedEventArgs("WstawiajNumerParagonuDoNumeruZewnetrznego");
        internal static readonly PropertyChangedEventArgs WstawiajNumerParagonuDoOpisuZawartosci = new PropertyChangedEventArgs("WstawiajNumerParagonuDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs WstawiajSymbolPaczkiDoNumeruZewnetrznego = new PropertyChangedEventArgs("WstawiajSymbolPaczkiDoNumeruZewnetrznego");
        internal static readonly PropertyChangedEventArgs WstawiajSymbolPaczkiDoOpisuZawartosci = new PropertyChangedEventArgs("WstawiajSymbolPaczkiDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs WstawiajTytulAukcjiDoOpisuZawartosci = new PropertyChangedEventArgs("WstawiajTytulAukcjiDoOpisuZawartosci");
        /// <summary>
        /// Being static readonly, these are built once, no later than the first access to any of
        /// them. They are then shared by every object and thread that reads them, and nothing here
        /// ever replaces them.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WstawiajWageDomyslna = new PropertyChangedEventArgs("WstawiajWageDomyslna");
        internal static readonly PropertyChangedEventArgs WstawiajWageZSello = new PropertyChangedEventArgs("WstawiajWageZSello");
        internal static readonly PropertyChangedEventArgs WybranyRodzajPowiadomieniaEmail = new PropertyChangedEventArgs("WybranyRodzajPowiadomieniaEmail");
        internal static readonly PropertyChangedEventArgs WybranyRodzajPowiadomieniaSms = new PropertyChangedEventArgs("WybranyRodzajPowiadomieniaSms");
        /// <summary>
        /// This name is a prefix of the next one, but the comparison is on the whole string. An
        /// event for WyliczajPodpaczkiZWagi is never taken as one for
        /// WyliczajPodpaczkiZWagiWagaPojedynczej.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WyliczajPodpaczkiZWagi = new PropertyChangedEventArgs("WyliczajPodpaczkiZWagi");
        internal static readonly PropertyChangedEventArgs WyliczajPodpaczkiZWagiWagaPojedynczej = new PropertyChangedEventArgs("WyliczajPodpaczkiZWagiWagaPojedynczej");
        internal static readonly PropertyChangedEventArgs ZaznaczajAlertEmail = new PropertyChangedEventArgs("ZaznaczajAlertEmail");
        internal static readonly PropertyChangedEventArgs ZaznaczajAlertSms = new PropertyChangedEventArgs("ZaznaczajAlertSms");
        internal static readonly PropertyChangedEventArgs ZaznaczajDoreczenieDoRakWlasnych = new PropertyChangedEventArgs("ZaznaczajDoreczenieDoRakWlasnych");
        internal static readonly PropertyChangedEventArgs ZaznaczajDoreczenieDoSieciHandlowych = new PropertyChangedEventArgs("ZaznaczajDoreczenieDoSieciHandlowych");
        internal static readonly PropertyChangedEventArgs ZaznaczajDoreczenieNaAdresPrywatny = new PropertyChangedEventArgs("ZaznaczajDoreczenieNaAdresPrywatny");
        internal static readonly PropertyChangedEventArgs ZaznaczajKsztalt = new PropertyChangedEventArgs("ZaznaczajKsztalt");
        internal static readonly PropertyChangedEventArgs ZaznaczajPotwierdzenieDorNaEmail = new PropertyChangedEventArgs("ZaznaczajPotwierdzenieDorNaEmail");
        internal static readonly PropertyChangedEventArgs ZaznaczajPotwierdzenieNadNaEmail = new PropertyChangedEventArgs("ZaznaczajPotwierdzenieNadNaEmail");
        internal static readonly PropertyChangedEventArgs ZaznaczajTelefon = new PropertyChangedEventArgs("ZaznaczajTelefon");
        internal static readonly PropertyChangedEventArgs ZaznaczajZwrotDokumentow = new PropertyChangedEventArgs("ZaznaczajZwrotDokumentow");
        internal static readonly PropertyChangedEventArgs ZaznaczajZwrotPalet = new PropertyChangedEventArgs("ZaznaczajZwrotPalet");
        /// <summary>
        /// The fields are kept in alphabetical order of name. A new setting's field fits in by name
        /// and must use the property's exact spelling.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoKwotyPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoKwotyPobrania");
    }
}
