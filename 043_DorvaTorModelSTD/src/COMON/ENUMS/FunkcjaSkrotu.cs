/*
 * Shortcut functions held in one enum whose explicit numbers form separate blocks by prefix:
 * OknoListu members take 2–14, SubiektGt 401–450, SubiektNexo 501–508, MagazynSubiektGt 4400–4407
 * and MagazynSubiektNexo 5100–5107. Each member's Description attribute carries its Polish text,
 * and the same text recurs across blocks ("Pobranie dokumentów" at 401, 501, 4400 and 5100), so
 * only the number or member name tells such functions apart. Because every value is written out,
 * reordering lines changes no number, but a new member must pick a number that is still free.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMON.ENUMS
{
    /// <summary>
    /// C# accepts two members with the same number without complaint. The second becomes an alias,
    /// and ToString on that value returns one of the two names without saying which, so a new
    /// number should be checked against every block.
    /// </summary>
    public enum FunkcjaSkrotu
    {
        /// <summary>
        /// Brak is 0, the default for any FunkcjaSkrotu field or array element that is never
        /// assigned, so an unset shortcut reads as Brak rather than as a real function.
        /// </summary>
        [Description("")]
        Brak = 0,

        /// <summary>
        /// The OknoListu block starts at 2 and no member has the value 1, so casting 1 to
        /// FunkcjaSkrotu yields a value that Enum.IsDefined reports as undefined.
        /// </summary>
        [Description("Okno listu - Wybierz opakowanie")]
        OknoListuWyborOpakowania = 2,

        [Description("Okno listu - usuń wybraną paczkę")]
        OknoListuUsunWybranaPaczke = 3,

        [Description("Okno listu - usuń ostatnią paczkę")]
        OknoListuUsunOstatniaPaczke = 4,

        [Description("Okno listu - usuń wszystkie paczki")]
        OknoListuUsunWszystkiePaczki = 5,

        [Description("Okno listu - duplikuj paczke")]
        OknoListuDuplikujWybranaPaczke = 6,

        [Description("Okno listu - wybierz paczke ze słownika")]
        OknoListuWybierzPaczkeZeSlownika = 7,

        [Description("Okno listu - przejdź do tabeli paczek")]
        OknoListuPrzejdzDoTabeliPaczek = 8,

        [Description("Okno listu - przejdź do pola skanowania kodu akcji")]
        OknoListuPrzejdzDoPolaKoduAkcji = 9,

        [Description("Okno listu - przejdź do nadawcy")]
        OknoListuPrzejdzDoNadawcy = 10,

        [Description("Okno listu - przejdź do odbiorcy")]
        OknoListuPrzejdzDoOdbiorcy = 11,

        [Description("Okno listu - przejdź do usług")]
        OknoListuPrzejdzDoUslug = 12,

        [Description("Okno listu - przejdź do komunikatu")]
        OknoListuPrzejdzDoKomunikatu = 13,

        [Description("Okno listu - otwórz okno pomocy")]
        OknoListuOtworzOknoPomocy = 14,





        /// <summary>
        /// The SubiektGt block only partly mirrors the SubiektNexo block: 401–405 match 501–505 one
        /// for one, and 433–435 match 506–508, so the offset between counterparts is not constant.
        /// </summary>
        [Description("Pobranie dokumentów")]
        SubiektGtPobranieDokumentow = 401,
        [Description("Przygotowanie listu dla wybranego dokumentu")]
        SubiektGtEksportWybranego = 402,
        [Description("Przygotowanie listu dla wybranego dokumentu z edycją")]
        SubiektGtEksportWybranegoEdycja = 403,
        [Description("Zbiorcze przygotowanie listów")]
        SubiektGtPrzygotujZbiorczo = 404,
        /// <summary>
        /// 405 is the only SubiektGt print member; 505 is its SubiektNexo counterpart.
        /// </summary>
        [Description("Drukowanie wybranego dokumentu (z otwartego Subiekta)")]
        SubiektGtDrukujDokument = 405,
        /// <summary>
        /// From here to 431, carrier exports come in pairs, with the plain export on the even
        /// number and its Edycja variant on the next odd one, the same scheme as 402 and 403. For
        /// example, SubiektGtEksportWybranegoDpd is 422 and SubiektGtEksportWybranegoEdycjaDpd is
        /// 423.
        /// </summary>
        [Description("Przygotowanie listu InPost kurier")]
        SubiektGtEksportWybranegoInPost = 406,
        [Description("Przygotowanie listu InPost kurier z edycją")]
        SubiektGtEksportWybranegoEdycjaInPost = 407,
        [Description("Przygotowanie listu Patron Service")]
        SubiektGtEksportWybranegoPatronService = 408,
        [Description("Przygotowanie listu Patron Service z edycją")]
        SubiektGtEksportWybranegoEdycjaPatronService = 409,
        [Description("Przygotowanie listu Paczkomaty InPost")]
        SubiektGtEksportWybranegoPaczkomaty = 410,
        [Description("Przygotowanie listu Paczkomaty InPost z edycją")]
        SubiektGtEksportWybranegoEdycjaPaczkomaty = 411,
        [Description("Przygotowanie listu poleconego ekonomicznego (Poczta Polska)")]
        SubiektGtEksportWybranegoListPoleconyEko = 412,
        [Description("Przygotowanie listu poleconego ekonomicznego z edycją (Poczta Polska)")]
        SubiektGtEksportWybranegoEdycjaListPoleconyEko = 413,
        [Description("Przygotowanie listu poleconego priorytetowego (Poczta Polska)")]
        SubiektGtEksportWybranegoListPoleconyPrio = 414,
        [Description("Przygotowanie listu poleconego priorytetowego z edycją (Poczta Polska)")]
        SubiektGtEksportWybranegoEdycjaListPoleconyPrio = 415,
        [Description("Przygotowanie listu firmowego poleconego ekonimicznego (Poczta Polska)")]
        SubiektGtEksportWybranegoFirmowaPoleconaEko = 416,
        [Description("Przygotowanie listu firmowego poleconego ekonimicznego z edycją (Poczta Polska)")]
        SubiektGtEksportWybranegoEdycjaFirmowaPoleconaEko = 417,
        [Description("Przygotowanie listu firmowego poleconego priorytetowego (Poczta Polska)")]
        SubiektGtEksportWybranegoFirmowaPoleconaPrio = 418,
        [Description("Przygotowanie listu firmowego poleconego priorytetowego z edycją (Poczta Polska)")]
        SubiektGtEksportWybranegoEdycjaFirmowaPoleconaPrio = 419,
        [Description("Przygotowanie listu przesyłki kurierskiej 48 (Poczta Polska)")]
        SubiektGtEksportWybranegoKurierska48 = 420,
        [Description("Przygotowanie listu przesyłki kurierskiej 48 z edycją (Poczta Polska)")]
        SubiektGtEksportWybranegoEdycjaKurierska48 = 421,
        [Description("Przygotowanie listu przesyłki DPD")]
        SubiektGtEksportWybranegoDpd = 422,
        [Description("Przygotowanie listu przesyłki DPD z edycją")]
        SubiektGtEksportWybranegoEdycjaDpd = 423,
        [Description("Przygotowanie listu przesyłki GLS")]
        SubiektGtEksportWybranegoGls = 424,
        [Description("Przygotowanie listu przesyłki GLS z edycją")]
        SubiektGtEksportWybranegoEdycjaGls = 425,
        [Description("Przygotowanie listu przesyłki DHL24")]
        SubiektGtEksportWybranegoDhl24 = 426,
        [Description("Przygotowanie listu przesyłki DHL24 z edycją")]
        SubiektGtEksportWybranegoEdycjaDhl24 = 427,
        [Description("Przygotowanie listu przesyłki GLS Czechy")]
        SubiektGtEksportWybranegoGlsCz = 428,
        [Description("Przygotowanie listu przesyłki GLS Czechy z edycją")]
        SubiektGtEksportWybranegoEdycjaGlsCz = 429,
        [Description("Przygotowanie listu przesyłki Paketo24 DHL DE")]
        SubiektGtEksportWybranegoPaketoDhl = 430,
        [Description("Przygotowanie listu przesyłki Paketo24 DHL DE z edycją")]
        SubiektGtEksportWybranegoEdycjaPaketoDhl = 431,
        /// <summary>
        /// 432 breaks the pairing: SubiektGtEksportWybranegoZlecenie has no Edycja variant, and
        /// 433–435 are scan-field focus and kompletacja functions.
        /// </summary>
        [Description("Przygotowanie zlecenia")]
        SubiektGtEksportWybranegoZlecenie = 432,
        [Description("Przejście do pola skanowania numeru pełnego dokumentu")]
        SubiektGtFocusNumerDokumentu = 433,
        [Description("Uruchomienie kompletacji wybranego dokumentu")]
        SubiektGtKompletacjaWybranego = 434,
        [Description("Przejście do pola skanowania numeru pełnego dokumentu do kompletacji")]
        SubiektGtFocusNumerDokumentuDoKompletacji = 435,
        /// <summary>
        /// Carrier pairs resume here and run to 449, again with the plain export on the even number
        /// and the Edycja variant on the next odd one.
        /// </summary>
        [Description("Przygotowanie listu przesyłki Paczka w RUCHu")]
        SubiektGtEksportWybranegoRuch = 436,
        [Description("Przygotowanie listu przesyłki Paczka w RUCHu z edycją")]
        SubiektGtEksportWybranegoEdycjaRuch = 437,
        [Description("Przygotowanie listu przesyłki GEIS")]
        SubiektGtEksportWybranegoGeis = 438,
        [Description("Przygotowanie listu przesyłki GEIS z edycją")]
        SubiektGtEksportWybranegoEdycjaGeis = 439,
        [Description("Przygotowanie listu przesyłki FedEx")]
        SubiektGtEksportWybranegoFedEx = 440,
        [Description("Przygotowanie listu przesyłki FedEx z edycją")]
        SubiektGtEksportWybranegoEdycjaFedEx = 441,
        // The Subiekt GT screen's shortcut blocks for carriers that have no export method in the
        // catalogue: pressed, they open the choice of the export method.
        [Description("Przygotowanie listu przesyłki Siódemka")]
        SubiektGtEksportWybranegoSiodemka = 442,
        [Description("Przygotowanie listu przesyłki Siódemka z edycją")]
        SubiektGtEksportWybranegoEdycjaSiodemka = 443,
        [Description("Przygotowanie listu przesyłki EPAKA")]
        SubiektGtEksportWybranegoEpaka = 444,
        [Description("Przygotowanie listu przesyłki EPAKA z edycją")]
        SubiektGtEksportWybranegoEdycjaEpaka = 445,
        [Description("Przygotowanie listu przesyłki CDEK")]
        SubiektGtEksportWybranegoCdekKurier = 446,
        [Description("Przygotowanie listu przesyłki CDEK z edycją")]
        SubiektGtEksportWybranegoEdycjaCdekKurier = 447,
        [Description("Przygotowanie listu przesyłki Out list")]
        SubiektGtEksportWybranegoOutList = 448,
        [Description("Przygotowanie listu przesyłki Out list z edycją")]
        SubiektGtEksportWybranegoEdycjaOutList = 449,
        /// <summary>
        /// 450 stands alone without an Edycja variant and is the highest SubiektGt number, which
        /// leaves 451–500 free before the SubiektNexo block.
        /// </summary>
        [Description("Przygotowanie listu testowego")]
        SubiektGtEksportWybranegoTest = 450,

        /// <summary>
        /// The SubiektNexo block has a single export pair, 502 and 503, and no per-carrier export
        /// members like the SubiektGt block's 406–449.
        /// </summary>
        [Description("Pobranie dokumentów")]
        SubiektNexoPobranieDokumentow = 501,
        [Description("Przygotowanie listu dla wybranego dokumentu")]
        SubiektNexoEksportWybranego = 502,
        [Description("Przygotowanie listu dla wybranego dokumentu z edycją")]
        SubiektNexoEksportWybranegoEdycja = 503,
        [Description("Zbiorcze przygotowanie listów")]
        SubiektNexoPrzygotujZbiorczo = 504,
        [Description("Drukowanie wybranego dokumentu")]
        SubiektNexoDrukujDokument = 505,
        /// <summary>
        /// 506–508 are the counterparts of SubiektGt 433–435, but here they follow the print member
        /// directly instead of sitting between carrier pairs.
        /// </summary>
        [Description("Przejście do pola skanowania numeru pełnego dokumentu")]
        SubiektNexoFocusNumerDokumentu = 506,
        [Description("Uruchomienie kompletacji wybranego dokumentu")]
        SubiektNexoKompletacjaWybranego = 507,
        [Description("Przejście do pola skanowania numeru pełnego dokumentu do kompletacji")]
        SubiektNexoFocusNumerDokumentuDoKompletacji = 508,

        /// <summary>
        /// The two Magazyn blocks list the same eight functions in the same order, so each
        /// MagazynSubiektNexo number is its MagazynSubiektGt counterpart plus 700. For example,
        /// ZmianaStanuNaWydano is 4403 in one block and 5103 in the other.
        /// </summary>
        [Description("Pobranie dokumentów")]
        MagazynSubiektGtPobranieDokumentow = 4400,
        [Description("Wydruk")]
        MagazynSubiektGtWydruk = 4401,
        [Description("Usuwanie stanów")]
        MagazynSubiektGtUsunStan = 4402,
        [Description("Zmiana stanu na Wydano")]
        MagazynSubiektGtZmianaStanuNaWydano = 4403,
        [Description("Zmiana stanu na Skompletowano")]
        MagazynSubiektGtZmianaStanuNaSkompletowano = 4404,
        [Description("Zmiana stanu na Brak towaru")]
        MagazynSubiektGtZmianaStanuNaBrakTowaru = 4405,
        [Description("Przejście do pola skanowania nr dokumentu")]
        MagazynSubiektGtPrzejscieDoPolaSkanowaniaNumeruDokumentu = 4406,
        [Description("Przejście do pola skanowania nr listy magazynowej")]
        MagazynSubiektGtPrzejscieDoPolaSkanowaniaNumeruListyMagazynowej = 4407,

        /// <summary>
        /// Like 4400–4407, this block runs without gaps from 5100 to 5107, and 5107 is the largest
        /// value in the enum.
        /// </summary>
        [Description("Pobranie dokumentów")]
        MagazynSubiektNexoPobranieDokumentow = 5100,
        [Description("Wydruk")]
        MagazynSubiektNexoWydruk = 5101,
        [Description("Usuwanie stanów")]
        MagazynSubiektNexoUsunStan = 5102,
        [Description("Zmiana stanu na Wydano")]
        MagazynSubiektNexoZmianaStanuNaWydano = 5103,
        [Description("Zmiana stanu na Skompletowano")]
        MagazynSubiektNexoZmianaStanuNaSkompletowano = 5104,
        [Description("Zmiana stanu na Brak towaru")]
        MagazynSubiektNexoZmianaStanuNaBrakTowaru = 5105,
        [Description("Przejście do pola skanowania nr dokumentu")]
        MagazynSubiektNexoPrzejscieDoPolaSkanowaniaNumeruDokumentu = 5106,
        [Description("Przejście do pola skanowania nr listy magazynowej")]
        MagazynSubiektNexoPrzejscieDoPolaSkanowaniaNumeruListyMagazynowej = 5107
    }
}
