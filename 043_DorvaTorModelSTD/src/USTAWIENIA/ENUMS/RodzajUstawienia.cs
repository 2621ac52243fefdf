/*
 * Identifies each kind of stored setting by an explicit integer, from the Konta account groups of
 * individual carriers to integration, Kolektor, release and Kalkulacja settings. IBazaUstawien
 * takes a kind to fetch or update settings of that kind, across all profiles, for one profile, or
 * for the current profile. Every member has a hand-set value, so the number rather than the
 * position ties a kind to its stored records; because the summary ties these numbers to the API's
 * type values, changing a member's value would make it name a different type there.
 */
namespace DorvaTor.ModelSTD.USTAWIENIA.ENUMS
{
    /// <summary>
    /// Odpowiada Typ z API i nie może przekraczać 50 wartości.
    /// </summary>
    public enum RodzajUstawienia
    {
        /// <summary>
        /// Numbering starts at 1, so default(RodzajUstawienia), which is 0, names no kind, and an
        /// unset field can be told apart from every real kind.
        /// </summary>
        Powiadomienia = 1,//1
        PolaWlasnePosiadomienia = 2,//2
        Biblioteka = 3,//3
        SubiektGtSterowanieEksportem = 4,//4
        DpdKonta = 5,//5
        FedExKonta = 6,//6
        InPostKonta = 7,//7
        InPostPaczkomaty = 8,//8
        PaczkaWRuchKonta = 9,//9
        PatronServiceKonta = 10,//10
        GlsKonta = 11,//11
        GlsCzechKonta = 12,//12
        SuusKonta = 13,//13
        Dhl24Konta = 14,//14
        OmnisellKonta = 15,//15
        PocztaPolskaKonta = 16,//16
        SubiektGtKompletacja = 17,//17
        SkrotyKlawiszowe = 18,//18
        PekaesKonta = 19,//19
        SelloKompletacja = 20,//20
        UpsKonta = 21,//21
        SelloEksportPoTowarze = 22,//22
        ApaczkaKonta = 23,//23
        SubiektGtLaczenieDokumentow = 24,//24
        GeisKonta = 25,//25
        SubiektGtSterowaniePodtytulem = 26,//26
        DeltaKurierKonta = 27,//27
        SubiektGtSterowanieRodzajemKredytu = 28,//28
        InnyPrzewoznikKonta = 29,//29
        WfMagPoEksporcie = 30,//30
        WfMagMapowanieOperatoraPrzesylki = 31,//31
        EtykietatorPolaczenie = 32,//32
        SubiektNexoPoEksporcie = 33,//33
        SwiatPrzesylekKonta = 34,//34
        SubiektNexoSterowanieSposobemDostawy = 35,//35
        EtykietatorPolaPrzewoznika = 36,//36
        PowiadomieniaPolaWlasne = 37,//37
        SubiektGtSterowanieUwagami = 38,//38
        DhlParcelShopKonta = 39,//39
        InPostShipXKonta = 40,//40
        SubiektNexoPrzedEksportem = 41,//41
        DhlZwroty = 42,//42
        SubiektGtWyborPowiadomien = 43,//43
        S2SgtUstawieniaSynchronizacjiSgtWstepny = 44,//44
        S2SgtUstawieniaSynchronizacjiSgtKoncowy = 45,//45
        S2SgtUstawieniaSynchronizatora = 46,//46
        SkyLogisticKonta = 47,//47
        SubiektGtRealizacjaZamowienia = 48,//48
        SubiektNexoSterowanieUwagami = 49,//49
        SelloZrodlaJezykaPodpaczek = 50,//50
        SelloUstawieniaGeneeowaniaOpisuZawartosci = 51,//51
        SubiektGtPunktacjaDokumentu = 52,//52
        SubiektGtAkcjePoStatusieMagazynowym = 53,//53
        SubiektGtMagazynUstawieniaOperacji = 54,//54
        SubiektGtMagazynAkcjePoSkanowaniuListy = 55,//55
        SubiektNexoKompletacja = 56,//56
        EtykietatorAkcjeWAllegro = 57,//57
        EurohermesKonta = 58,//58
        SubiektNexoRealizacja = 59,//59
        PobraniaSzablonyImportuPlikuWplat = 60,//60
        SubiektGtListDoTowaru = 61,//61
        /// <summary>
        /// From this member on, the trailing comments that repeated each value stop, and the
        /// initializer alone states the number.
        /// </summary>
        HistoriaZapisywanieDanychListu = 62,
        SubiektGtZapytaniaSzczegolowDokumentu = 63,
        SubiektGtZapytaniaSzczegolowTowaru = 64,
        AllegroAukcjaDoOpakowania = 65,
        AllegroPoEksporcie = 66,
        SubiektNexoSterowanieSlownikiem = 67,
        SubiektNexoDoDpd = 68,
        SubiektNexoMetodaNaUstawienie = 69,
        SubiektNexoDoDhl = 70,
        SubiektGtMagazynUstawieniaPodjecia = 71,
        SubiektNexoDokumentyLayout = 72,
        AdministracjaUzytkownicyLayout = 73,
        JasFbgKonta = 74,
        SubiektNexoDoJasFbg = 75,
        SubiektNexoDoSuus = 76,
        SubiektGtMagazynMiejsceMagazynowe = 77,
        AllegroPoPobraniu = 78,
        DsvKonta = 79,
        SubiektNexoDoDsv = 80,
        SubiektNexoPunktacjaDokumentu = 81,
        SubiektNexoAkcjePoStatusieMagazynowym = 82,
        SubiektNexoZapytaniaSzczegolowDokumentu = 83,
        SubiektNexoZapytaniaSzczegolowTowaru = 84,
        GlsDeKonta = 85,
        SubiektNexoDoGlsDe = 86,
        SubiektNexoMagazynUstawieniaPodjecia = 87,
        SubiektNexoMagazynMiejsceMagazynowe = 88,
        SubiektNexoMagazynUstawieniaOperacji = 89,
        KolektorListaTowarow = 90,
        KolektorMenuKompletacji = 91,
        KolektorPodjeteDokumenty = 92,
        KolektorListaDokumentow = 93,
        EtykietatorLaczenieRekordowDodatkowych = 94,
        SubiektNexoDoSwiatPrzesylek = 95,
        SubiektGtDefinicjePaczek = 96,
        KolektorListaTowarowNaKontener = 97,
        SubiektNexoWydrukPowiazanych = 98,
        KolektorPodgladNosnika = 99,
        KolektorWidokDokumentu = 100,
        WzaKonta = 101,
        SubiektNexoPrzenoszenieStatusow = 102,
        RodzajOpakowaniaNaTypPaczki = 103,
        SchenkerKonta=104,
        SchenkerOpakowania=105,
        SubiektNexoWyborKonta = 106,
        SubiektNexoWyszukiwanieWPolu = 107,
        WfMagKompletacja =108,
        GlsHuKonta = 109,
        GlsRoKonta = 110,
        GlsSkKonta = 111,
        AutomatGrupyZadan=112,
        PostIntKonta=113,
        /// <summary>
        /// Values 114, 115 and 116 are not assigned: PostIntKonta is 113 and CzechLogisticKonta
        /// jumps to 117, so those numbers map to no member if read back.
        /// </summary>
        CzechLogisticKonta=117,
        EtykietatorParametrySterujace=118,
        JasFbgTypyPaczek=119,
        SubiektGtWyborKonta = 120,
        WfMagWyborKonta = 121,
        WydaniaZrodla = 122,
        PacketaKonta = 123,
        WydaniaNaOperatora = 124,
        WydaniePrzyjeciaNaOperatora = 125,
        DefinicjeGrupWydania = 126,
        GrupaWarunkowNaScenariuszWydania = 127,
        UstawieniaImportuWydan = 128,
        WalidacjePrzesylek = 129,
        /// <summary>
        /// These numbers are independent of SlownikDefionowany: 130 here is RabenKonta, while in
        /// that enum 130 is TypTowaruRaben, so values must never be cast between the two enums.
        /// </summary>
        RabenKonta = 130,
        WfMagMapowanieFormyDostawy = 131,
        KolektorParametryApi = 132,
        KolektorParametry = 133,
        WydaniaUstawieniaDlaGrup = 134,
        WydaniaUstawieniaDrukarek = 135,
        RabenSlownikOpakowan = 136,
        PolkurierKonta = 137,
        EtykietatorUstawieniaWzA = 138,
        PharmalinkKonta = 139,
        SubiektNexoDoGeis = 140,
        SubiektNexoDoGeisCargo = 141,
        CzechLogisticSposobyDostawy = 142,
        OlzaKonta = 143,
        OlzaSposobyDostawy = 144,
        /// <summary>
        /// WF-Mag: texts in a document's remarks mapped to carriers (UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag).
        /// </summary>
        WfMagMapowanieTekstuNaPrzewoznika = 145,
        UPSExpress = 146,
        KalkulacjaDhl = 147,
        KalkulacjaCenyPocztaPolskaPaleta = 148,
        KalkulacjaDpd = 149,
        KalkulacjaGeis = 150,
        KalkulacjaGls = 151,
        KalkulacjaInPost = 152,
        /// <summary>
        /// KalkulacjaUps, at 153, is the highest value. A member added without an initializer gets
        /// the previous value plus one; placed mid-list, such a member would share its number with
        /// the following member, which C# allows without any error.
        /// </summary>
        KalkulacjaUps = 153,
    }
}
