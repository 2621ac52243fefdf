/*
 * Prebuilt PropertyChangedEventArgs for nineteen property names. They are static readonly, so each
 * is created once and handed to every PropertyChanged raise. The PropertyName of each object is
 * read-only, so sharing it cannot alter it.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości (jak ArgumentyZmian w DorvaTor).
    /// </summary>
    internal static class PropertyName
    {
        public static readonly PropertyChangedEventArgs DodajNumerDokumentuDoOpisu = new PropertyChangedEventArgs("DodajNumerDokumentuDoOpisu");
        public static readonly PropertyChangedEventArgs DomyslnaKwotaUbezpieczenia = new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenia");
        /// <summary>
        /// DomyslnaWagaPaczki and WagaZPozycjiDokumentu are also defined in PropertyNazwa, and
        /// StalyOpisZawartosci in PropNazwa. Because the strings are equal, listeners match either
        /// copy, but each class's literal must be kept in step by hand.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslnaWagaPaczki = new PropertyChangedEventArgs("DomyslnaWagaPaczki");
        public static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        public static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        public static readonly PropertyChangedEventArgs RodzajPaczki = new PropertyChangedEventArgs("RodzajPaczki");
        public static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        public static readonly PropertyChangedEventArgs UbezpieczenieZKwotyDokumentu = new PropertyChangedEventArgs("UbezpieczenieZKwotyDokumentu");
        public static readonly PropertyChangedEventArgs WagaZPozycjiDokumentu = new PropertyChangedEventArgs("WagaZPozycjiDokumentu");
        /// <summary>
        /// The Email and Sms pairs of WybranyRodzajPowiadomienia and ZaznaczajAlert are separate
        /// notifications, so a change to both values has to raise both.
        /// </summary>
        public static readonly PropertyChangedEventArgs WybranyRodzajPowiadomieniaEmail = new PropertyChangedEventArgs("WybranyRodzajPowiadomieniaEmail");
        public static readonly PropertyChangedEventArgs WybranyRodzajPowiadomieniaSms = new PropertyChangedEventArgs("WybranyRodzajPowiadomieniaSms");
        /// <summary>
        /// Ordinal sorting puts the ZaznaczDoreczenie and ZaznaczZwrot names before
        /// ZaznaczajAlertEmail, since an uppercase letter ranks below a lowercase one.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZaznaczDoreczenieDoOsobyFirycznej = new PropertyChangedEventArgs("ZaznaczDoreczenieDoOsobyFirycznej");
        public static readonly PropertyChangedEventArgs ZaznaczDoreczenieDoRakWlasnych = new PropertyChangedEventArgs("ZaznaczDoreczenieDoRakWlasnych");
        public static readonly PropertyChangedEventArgs ZaznaczDoreczenieDoSieciHandlowych = new PropertyChangedEventArgs("ZaznaczDoreczenieDoSieciHandlowych");
        public static readonly PropertyChangedEventArgs ZaznaczZwrotDokumentow = new PropertyChangedEventArgs("ZaznaczZwrotDokumentow");
        public static readonly PropertyChangedEventArgs ZaznaczajAlertEmail = new PropertyChangedEventArgs("ZaznaczajAlertEmail");
        public static readonly PropertyChangedEventArgs ZaznaczajAlertSms = new PropertyChangedEventArgs("ZaznaczajAlertSms");
        public static readonly PropertyChangedEventArgs ZaznaczajTelefon = new PropertyChangedEventArgs("ZaznaczajTelefon");
        /// <summary>
        /// Each literal must match its property's name exactly. Nothing checks this at compile
        /// time, so a rename elsewhere silently stops the matching notification.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoKwotyPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoKwotyPobrania");
    }
}
