using System.ComponentModel;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    /// Wyliczenie: [IdPolaPrzewoznika].
    /// </summary>
    public enum IdPolaPrzewoznika
    {
        /// <summary>
        /// FedEx
        /// </summary>
        #region FedEx

        /// <summary>
        /// MPK
        /// </summary>
        [Description("MPK")]
        FedExMpk = 1000,

        /// <summary>
        /// Numer kuriera
        /// </summary>
        [Description("Numer kuriera")]
        FedExnumerKuriera = 1001,

        /// <summary>
        /// Numer zewnętrzny
        /// </summary>
        [Description("Numer zewnętrzny")]
        FedExNumerZewnetrzny = 1002,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        FedExUwagi = 1003,

        /// <summary>
        /// Podpis nadawcy
        /// </summary>
        [Description("Podpis nadawcy")]
        FedExPodpisNadawcy = 1004,

        /// <summary>
        /// Paczka - nr zewnętrzny
        /// </summary>
        [Description("Paczka - nr zewnętrzny")]
        FedExPaczkaNumerZewnetrzny = 1005,

        /// <summary>
        /// Doręczenie do rąk własnych
        /// </summary>
        [Description("Doręczenie do rąk własnych")]
        FedExDorDoRakWlasnych = 1006,

        /// <summary>
        /// Doręczenie do sieci handlowej
        /// </summary>
        [Description("Doręczenie do sieci handlowej")]
        FedExDorDoSieciHandlowej = 1007,

        /// <summary>
        /// Doręczenie na adres prywatny
        /// </summary>
        [Description("Doręczenie na adres prywatny")]
        FedExDorNaAdresPrywatny = 1008,

        /// <summary>
        /// Potwierdzenie doręczenia na e-mail
        /// </summary>
        [Description("Potwierdzenie doręczenia na e-mail")]
        FedExPotwDoreczeniaNaEmail = 1009,

        /// <summary>
        /// Potwierdzenie nadania na e-mail
        /// </summary>
        [Description("Potwierdzenie nadania na e-mail")]
        FedExPotwNadaniaNaEmail = 1010,

        /// <summary>
        /// Zwrot dokumentów
        /// </summary>
        [Description("Zwrot dokumentów")]
        FedExZwrotDokumentow = 1011,

        /// <summary>
        /// Zwrot palet
        /// </summary>
        [Description("Zwrot palet")]
        FedExZwrotPalet = 1012,

        /// <summary>
        /// Liczba palet EP
        /// </summary>
        [Description("Liczba palet EP")]
        FedExLiczbaPaletEP = 1013,

        /// <summary>
        /// Liczba palet EU
        /// </summary>
        [Description("Liczba palet EU")]
        FedExLiczbaPaletEU = 1014,

        /// <summary>
        /// Serwis SMS
        /// </summary>
        [Description("Serwis SMS")]
        FedExSerwisSms = 1015,

        /// <summary>
        /// Paczka - kształt
        /// </summary>
        [Description("Paczka - kształt")]
        FedExPaczkaKsztalt = 1016,

        /// <summary>
        /// Serwis E-mail
        /// </summary>
        [Description("Serwis E-mail")]
        FedExSerwisEmail = 1017,

        /// <summary>
        /// Rozładunek
        /// </summary>
        [Description("Rozładunek")]
        FedExRozladunek = 1018,

        /// <summary>
        /// Rozładunek
        /// </summary>
        [Description("Rozładunek")]
        FedExZaladunek = 1019,

        /// <summary>
        /// Zastrzeżenie doręczenia na dzień
        /// </summary>
        [Description("Zastrzeżenie doręczenia na dzień")]
        FedExZastrzezeneiNaDzien = 1020,

        /// <summary>
        /// Zastrzeżenie doręczenia do godziny
        /// </summary>
        [Description("Zastrzeżenie doręczenia do godziny")]
        FedExZastrzezeneiDoGodziny = 1021,

        /// <summary>
        /// Zastrzeżenie doręczenia na godzinę
        /// </summary>
        [Description("Zastrzeżenie doręczenia na godzinę")]
        FedExZastrzezeneiNaGodzine = 1022,

        /// <summary>
        /// Zniesienie
        /// </summary>
        [Description("Zniesienie")]
        FedExZniesienie = 1023,

        /// <summary>
        /// Wniesienie
        /// </summary>
        [Description("Wniesienie")]
        FedExWniesienie = 1024,

        /// <summary>
        /// Odbiorca - czy firma
        /// </summary>
        [Description("Odbiorca - czy firma")]
        FedExOdbiorcaCzyFirma = 1025,

        /// <summary>
        /// Usługa - telefon (PRE)
        /// </summary>
        [Description("Usługa - telefon (PRE)")]
        FedexUslugiTelefon = 1026,

        #endregion

        /// <summary>
        /// Poczta Polska
        /// </summary>
        #region Poczta Polska

        #region Przesyłka Biznesowa

        /// <summary>
        /// Wartość przesyłki (zł)
        /// </summary>
        [Description("Wartość przesyłki (zł)")]
        PocztaPrzesylkaBiznesowaWartosc = 5000,

        /// <summary>
        /// Identyfikator punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Identyfikator punktu odbioru z systemu Poczty Polskiej")]
        PocztaPrzesylkaBiznesowaPunktOdbioruId = 5001,

        /// <summary>
        /// Nazwa punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Nazwa punktu odbioru z systemu Poczty Polskiej")]
        PocztaPrzesylkaBiznesowaPunktOdbioruNazwa = 5002,

        /// <summary>
        /// Kod pocztowy punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Kod pocztowy punktu odbioru z systemu Poczty Polskiej")]
        PocztaPrzesylkaBiznesowaPunktOdbioruKodPocztowy = 5003,

        /// <summary>
        /// Nazwa miejscowości punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Nazwa miejscowości punktu odbioru z systemu Poczty Polskiej")]
        PocztaPrzesylkaBiznesowaPunktOdbioruMiasto = 5004,

        /// <summary>
        /// Adres punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Adres punktu odbioru z systemu Poczty Polskiej")]
        PocztaPrzesylkaBiznesowaPunktOdbioruUlica = 5005,

        #endregion

        #region PPL ECO 2.0

        /// <summary>
        /// Opis przesyłki
        /// </summary>
        [Description("Opis przesyłki")]
        PocztaValroviaOpis = 7001,

        /// <summary>
        /// Wartość przesyłki
        /// </summary>
        [Description("Wartość przesyłki")]
        PocztaValroviaWartosc = 7002,

        /// <summary>
        /// Termin doręczenia
        /// </summary>
        [Description("Termin doręczenia")]
        PocztaValroviaRodzaj = 7003,

        /// <summary>
        /// Zawartość przesyłki
        /// </summary>
        [Description("Zawartość przesyłki")]
        PocztaValroviaZawartosc = 7004,

        /// <summary>
        /// Identyfikator punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Identyfikator punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaPunktOdbioruId = 7005,

        /// <summary>
        /// Nazwa punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Nazwa punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaPunktOdbioruNazwa = 7006,

        /// <summary>
        /// Kod pocztowy punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Kod pocztowy punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaPunktOdbioruKodPocztowy = 7007,

        /// <summary>
        /// Nazwa miejscowości punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Nazwa miejscowości punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaPunktOdbioruMiasto = 7008,

        /// <summary>
        /// Adres punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Adres punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaPunktOdbioruUlica = 7009,

        #endregion

        #endregion

        /// <summary>
        /// Wysyłam z Allegro
        /// </summary>
        #region Allegro

        /// <summary>
        /// Identyfikator GUID listu
        /// </summary>
        [Description("Identyfikator GUID listu")]
        WzaGuidListu = 9100,

        /// <summary>
        /// Identyfikator punktu odbioru
        /// </summary>
        [Description("Identyfikator punktu odbioru")]
        WzaIdPunktuOdbioru = 9101,

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        WzaReferencja = 9102,

        /// <summary>
        /// Pobranie Express
        /// </summary>
        [Description("Pobranie Express")]
        WzaPobranieExpress = 9103,

        /// <summary>
        /// Właściciel rachunku bankowego do zwrotu pobrania
        /// </summary>
        [Description("Właściciel rachunku bankowego do zwrotu pobrania")]
        WzaPobranieWlasicielRachunku = 9104,

        /// <summary>
        /// Paczka - wartość
        /// </summary>
        [Description("Paczka - wartość")]
        WzaPaczkaWartosc = 9105,

        /// <summary>
        /// Paczka - opis zawartości
        /// </summary>
        [Description("Paczka - opis zawartości")]
        WzaPaczkaOpis = 9106,

        /// <summary>
        /// Paczka - rodzaj
        /// </summary>
        [Description("Paczka - rodzaj")]
        WzaPaczkaRodzaj = 9107,

        /// <summary>
        /// Usługi dodatkowe
        /// </summary>
        [Description("Usługi dodatkowe")]
        WzaUslugiDodatkowe = 9108,

        /// <summary>
        /// Id punktu nadania
        /// </summary>
        [Description("Id punktu nadania")]
        WzaIdPunktuNadania = 9109,

        /// <summary>
        /// Identyfikator usługi / umowy w Wysyłam z Allegro
        /// </summary>
        [Description("Identyfikator usługi / umowy w Wysyłam z Allegro")]
        WzaIdUslugi = 9110,

        /// <summary>
        /// Paczka - waluta wartości
        /// </summary>
        [Description("Paczka - waluta wartości")]
        WzaPaczkaWartoscWaluta = 9111,

        /// <summary>
        /// Format drukowanej etykiety
        /// </summary>
        [Description("Format drukowanej etykiety")]
        WzaFormatEtykiety = 9112,

        #endregion

        /// <summary>
        /// DPD
        /// </summary>
        #region DPD

        /// <summary>
        /// Numer referencyjny 1
        /// </summary>
        [Description("Numer referencyjny 1")]
        DpdNumerReferencyjny1 = 10000,

        /// <summary>
        /// Numer referencyjny 2
        /// </summary>
        [Description("Numer referencyjny 2")]
        DpdNumerReferencyjny2 = 10001,

        /// <summary>
        /// Numer referencyjny 3
        /// </summary>
        [Description("Numer referencyjny 3")]
        DpdNumerReferencyjny3 = 10002,

        /// <summary>
        /// Odbiór własny
        /// </summary>
        [Description("Odbiór własny")]
        DpdOdbiorWlasny = 10003,

        /// <summary>
        /// Do rąk własnych
        /// </summary>
        [Description("Do rąk własnych")]
        DpdDoRakWlasnych = 10004,

        /// <summary>
        /// Zwrot dokumentów
        /// </summary>
        [Description("Zwrot dokumentów")]
        DpdZwrotDokumentow = 10005,

        /// <summary>
        /// Doręczenie do osoby fizycznej
        /// </summary>
        [Description("Doręczenie do osoby fizycznej")]
        DpdDorDoOsobyFizycznej = 10006,

        /// <summary>
        /// Paczka DOX
        /// </summary>
        [Description("Paczka DOX")]
        DpdPaczkaDox = 10007,

        /// <summary>
        /// Wniesienie
        /// </summary>
        [Description("Wniesienie")]
        DpdWniesienie = 10008,

        /// <summary>
        /// Doręczenie w sobotę
        /// </summary>
        [Description("Doręczenie w sobotę")]
        DpdDorWSobote = 10009,

        /// <summary>
        /// Przesyłka zwrotna
        /// </summary>
        [Description("Przesyłka zwrotna")]
        DpdPrzesylkaZwrotna = 10010,

        /// <summary>
        /// Zastrzeżenie doręczenia
        /// </summary>
        [Description("Zastrzeżenie doręczenia")]
        DpdZastrzDoreczenia = 10011,

        /// <summary>
        /// Paczka - opis zawartości
        /// </summary>
        [Description("Paczka - opis zawartości")]
        DpdPaczkaOpisZawartosci = 10012,

        /// <summary>
        /// Paczka - dane klienta
        /// </summary>
        [Description("Paczka - dane klienta")]
        DpdPaczkaDaneKlienta = 10013,
        #endregion

        /// <summary>
        /// Paczkomaty
        /// </summary>
        #region Paczkomaty

        /// <summary>
        /// Symbol paczkomatu odbiorcy
        /// </summary>
        [Description("Symbol paczkomatu odbiorcy")]
        PaczkomatySymbolPaczkomatu = 11001,

        #endregion

        /// <summary>
        /// Paczka w Ruchu
        /// </summary>
        #region Paczka w Ruchu

        /// <summary>
        /// Numer zewnętrzny
        /// </summary>
        [Description("Numer zewnętrzny")]
        PaczkaWRuchNumerZewnetrzny = 12001,

        /// <summary>
        /// Kod POPeR odbiorcy
        /// </summary>
        [Description("Kod POPeR odbiorcy")]
        PaczkaWRuchKodPoper = 12002,

        /// <summary>
        /// Tytuł przelewu
        /// </summary>
        [Description("Tytuł przelewu")]
        PaczkaWRuchTytulPrzelewu = 12003,

        /// <summary>
        /// Czy zwrotna
        /// </summary>
        [Description("Czy zwrotna")]
        PaczkaWRuchCzyPaczkaZwrotna = 12004,

        /// <summary>
        /// Kod POPeR do zwrotu
        /// </summary>
        [Description("Kod POPeR do zwrotu")]
        PaczkaWRuchKodPoperZwrotu = 12005,

        /// <summary>
        /// Typ przesyłki
        /// </summary>
        [Description("Typ przesyłki")]
        PaczkaWRuchTypPrzesylki = 12006,

        #endregion

        /// <summary>
        /// Suus
        /// </summary>
        #region Suus
        /// <summary>
        /// Formuła handlowa
        /// </summary>
        [Description("Formuła handlowa")]
        SuusFormulaHandlowa = 17000,


        /// <summary>
        /// Typ zlecenia
        /// </summary>
        [Description("Typ zlecenia")]
        SuusTypZlecenia = 17001,


        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        SuusNumerReferencyjny = 17002,


        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        SuusUwagi = 17003,


        /// <summary>
        /// Paczka - symbol opakowania
        /// </summary>
        [Description("Paczka - symbol opakowania")]
        SuusPaczkaSymbolOpakowania = 17004,


        /// <summary>
        /// Paczka - czy piętrowanie
        /// </summary>
        [Description("Paczka - czy piętrowanie")]
        SuusPaczkaCzyPietrowanie = 17005,


        /// <summary>
        /// Paczka - liczba opakowań zwrotnych
        /// </summary>
        [Description("Paczka - liczba opakowań zwrotnych")]
        SuusPaczkaLiOpakZwrotnych = 17006,


        /// <summary>
        /// Koszty dodatkowe
        /// </summary>
        [Description("Koszty dodatkowe")]
        SuusKosztyDodatkowe = 17007,


        /// <summary>
        /// Rodzaj  towaru
        /// </summary>
        [Description("Rodzaj  towaru")]
        SuusRodzajTowaru = 17008,


        /// <summary>
        /// Ryzyko strajkowe
        /// </summary>
        [Description("Ryzyko strajkowe")]
        SuusRyzykoStrajkowe = 17009,


        /// <summary>
        /// Ryzyko wojenne
        /// </summary>
        [Description("Ryzyko wojenne")]
        SuusRyzykoWojenne = 17010,


        /// <summary>
        /// Akceptacja oświadczenia
        /// </summary>
        [Description("Akceptacja oświadczenia")]
        SuusAkceptacjaOswiadczenia = 17011,


        /// <summary>
        /// Winda
        /// </summary>
        [Description("Winda")]
        SuusWinda = 17012,


        /// <summary>
        /// Powiadomienie odbiorcy
        /// </summary>
        [Description("Powiadomienie odbiorcy")]
        SuusPowiadomienieOdbiorcy = 17013,


        /// <summary>
        /// Powiadomienie nadawcy
        /// </summary>
        [Description("Powiadomienie nadawcy")]
        SuusPowiadomienieNadawcy = 17014,


        /// <summary>
        /// Czy dokument zwrotny
        /// </summary>
        [Description("Czy dokument zwrotny")]
        SuusDokumentZwrotny = 17015,


        /// <summary>
        /// Dokument zwrotny - numer
        /// </summary>
        [Description("Dokument zwrotny - numer")]
        SuusDokumentZwrotnyNumer = 17016,


        /// <summary>
        /// Dokument zwrotny - znacznik
        /// </summary>
        [Description("Dokument zwrotny - znacznik")]
        SuusDokumentZwrotnyZnacznik = 17017,


        /// <summary>
        /// Dokument zwrotny - typ
        /// </summary>
        [Description("Dokument zwrotny - typ")]
        SuusDokumentZwrotnyTyp = 17018,


        /// <summary>
        /// Dokument zwrotny - opis
        /// </summary>
        [Description("Dokument zwrotny - opis")]
        SuusDokumentZwrotnyOpis = 17019,


        /// <summary>
        /// Dostawa własna - typ
        /// </summary>
        [Description("Dostawa własna - typ")]
        SuusDostawaWlasnaTyp = 17020,


        /// <summary>
        /// Dostawa własna - numer terminala
        /// </summary>
        [Description("Dostawa własna - numer terminala")]
        SuusDostawaWlasnaTerminal = 17021,


        /// <summary>
        /// Czy odbiór własny
        /// </summary>
        [Description("Czy odbiór własny")]
        SuusOdbiorWlasny = 17022,


        /// <summary>
        /// Czy odbiór własny - imię i nazwisko
        /// </summary>
        [Description("Czy odbiór własny - imię i nazwisko")]
        SuusOdbiorWlasnyNazwisko = 17023,


        /// <summary>
        /// Czy odbiór własny - numer dokumentu tożsamości
        /// </summary>
        [Description("Czy odbiór własny - numer dokumentu tożsamości")]
        SuusOdbiorWlasnyNrDokumentu = 17024,


        /// <summary>
        /// Paleciak
        /// </summary>
        [Description("Paleciak")]
        SuusPaleciak = 17025,


        /// <summary>
        /// Załadunek boczny
        /// </summary>
        [Description("Załadunek boczny")]
        SuusZaladunekBoczny = 17026,


        /// <summary>
        /// Rozładunek boczny
        /// </summary>
        [Description("Rozładunek boczny")]
        SuusRozladunekBoczny = 17027,


        /// <summary>
        /// Rozładunek na godzinę
        /// </summary>
        [Description("Rozładunek na godzinę")]
        SuusRozladunekNaGodzine = 17028,


        /// <summary>
        /// Rozładunek na godzinę - godzina
        /// </summary>
        [Description("Rozładunek na godzinę - godzina")]
        SuusRozladunekNaGodzineGodzina = 17029,


        /// <summary>
        /// Dostawa w przedziale
        /// </summary>
        [Description("Dostawa w przedziale")]
        SuusDostawaWPrzedziale = 17030,


        /// <summary>
        /// Awizacja SMS
        /// </summary>
        [Description("Awizacja SMS")]
        SuusAwizacjaSMS = 17031,


        /// <summary>
        /// Wniesienie
        /// </summary>
        [Description("Wniesienie")]
        SuusWniesienie = 17032,


        /// <summary>
        /// Data załadunku
        /// </summary>
        [Description("Data załadunku")]
        SuusDataZaladunku = 17033,


        /// <summary>
        /// Czy data załadunku
        /// </summary>
        [Description("Czy data załadunku")]
        SuusCzyDataZaladunku = 17034,


        /// <summary>
        /// Czy data rozładunku
        /// </summary>
        [Description("Czy data rozładunku")]
        SuusCzyDataRozladunku = 17035,


        /// <summary>
        /// Data rozładunku
        /// </summary>
        [Description("Data rozładunku")]
        SuusDataRozladunku = 17036,


        /// <summary>
        /// Grupa kosztowa
        /// </summary>
        [Description("Grupa kosztowa")]
        SuusGrupaKosztowa = 17037,


        /// <summary>
        /// Fracht
        /// </summary>
        [Description("Fracht")]
        SuusFracht = 17038,


        /// <summary>
        /// Fracht - waluta
        /// </summary>
        [Description("Fracht - waluta")]
        SuusFrachtWaluta = 17039,


        /// <summary>
        /// Kategoria
        /// </summary>
        [Description("Kategoria")]
        SuusKategoria = 17040,


        /// <summary>
        /// Paczka - liczba opakowań
        /// </summary>
        [Description("Paczka - liczba opakowań")]
        SuusPaczkaLiczbaOpakowan = 17041,

        #endregion

        /// <summary>
        /// GLS
        /// </summary>
        #region GLS

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        GlsNumerReferencyjny = 18000,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        GlsUwagi = 18001,

        /// <summary>
        /// MPK
        /// </summary>
        [Description("MPK")]
        GlsMpk = 18002,

        /// <summary>
        /// Doręczenie do 10
        /// </summary>
        [Description("Doręczenie do 10")]
        GlsDoreczenieDo10 = 18003,

        /// <summary>
        /// Doręczenie do 12
        /// </summary>
        [Description("Doręczenie do 12")]
        GlsDoreczenieDo12 = 18004,

        /// <summary>
        /// Dostawa w sobotę
        /// </summary>
        [Description("Dostawa w sobotę")]
        GlsDostawaWSobote = 18005,

        /// <summary>
        /// Płaci odbiorca
        /// </summary>
        [Description("Płaci odbiorca")]
        GlsPlaciOdbiorca = 18006,

        /// <summary>
        /// Zwrot dokumentów
        /// </summary>
        [Description("Zwrot dokumentów")]
        GlsZwrotDokumentow = 18007,

        /// <summary>
        /// Potwierdzenie dostawy
        /// </summary>
        [Description("Potwierdzenie dostawy")]
        GlsPotwierdzenieDostawy = 18008,

        /// <summary>
        /// Exchange
        /// </summary>
        [Description("Exchange")]
        GlsExchange = 18009,

        /// <summary>
        /// Pick&amp;Return
        /// </summary>
        [Description("Pick&Return")]
        GlsPickAndReturn = 18010,

        /// <summary>
        /// Pick&amp;Ship
        /// </summary>
        [Description("Pick&Ship")]
        GlsPickAndShip = 18011,

        /// <summary>
        /// Odbiór własny
        /// </summary>
        [Description("Odbiór własny")]
        GlsOdbiorWlasny = 18012,

        /// <summary>
        /// Zwrot w Parcel Shop
        /// </summary>
        [Description("Zwrot w Parcel Shop")]
        GlsZwrotWParcelShop = 18013,

        /// <summary>
        /// Paczka - numer referencyjny
        /// </summary>
        [Description("Paczka - numer referencyjny")]
        GlsPaczkaReferencja = 18014,

        #endregion

        /// <summary>
        /// DHL24
        /// </summary>
        #region DHL24

        /// <summary>
        /// MPK
        /// </summary>
        [Description("MPK")]
        Dhl24Mpk = 21001,

        /// <summary>
        /// Format etykiety
        /// </summary>
        [Description("Format etykiety")]
        Dhl24FormatEtykiety = 21002,

        /// <summary>
        /// Komentarz
        /// </summary>
        [Description("Komentarz")]
        Dhl24Komentarz = 21003,

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        Dhl24NumerReferencyjny = 21004,

        /// <summary>
        /// Poczatek zakresu odbioru
        /// </summary>
        [Description("Poczatek zakresu odbioru")]
        Dhl24PoczatekZakresuOdbioru = 21005,

        /// <summary>
        /// Koniec zakresu odbioru
        /// </summary>
        [Description("Koniec zakresu odbioru")]
        Dhl24KoniecZakresuOdbioru = 21006,

        /// <summary>
        /// Typ uslugi przewozowej
        /// </summary>
        [Description("Typ uslugi przewozowej")]
        Dhl24TypUslugiPrzewozowej = 21007,

        /// <summary>
        /// Preawizacja
        /// </summary>
        [Description("Preawizacja")]
        Dhl24Preawizacja = 21008,

        /// <summary>
        /// Informacja przed doreczeniem
        /// </summary>
        [Description("Informacja przed doreczeniem")]
        Dhl24InformacjaPrzedDoreczeniem = 21009,

        /// <summary>
        /// Potwierdzenie doreczenia
        /// </summary>
        [Description("Potwierdzenie doreczenia")]
        Dhl24PotwierdzenieDoreczenia = 21010,

        /// <summary>
        /// Doreczenie między 17, a 22
        /// </summary>
        [Description("Doreczenie między 17, a 22")]
        Dhl24Doreczenie1722 = 21011,

        /// <summary>
        /// Paczka - czy niestandard
        /// </summary>
        [Description("Paczka - czy niestandard")]
        Dhl24PaczkaNiestandard = 21012,

        /// <summary>
        /// Paczka - zwrot palet
        /// </summary>
        [Description("Paczka - zwrot palet")]
        Dhl24PaczkaZwrotPalet = 21013,

        /// <summary>
        /// Paczka - liczba opakowań
        /// </summary>
        [Description("Paczka - liczba opakowań")]
        Dhl24PaczkaLiczbaOpakowan = 21014,

        #endregion

        /// <summary>
        /// Raben
        /// </summary>
        #region Raben

        /// <summary>
        /// Identyfikator komunikatu (ustawiany automatycznie jeżeli pusty)
        /// </summary>
        [Description("Identyfikator komunikatu (ustawiany automatycznie jeżeli pusty)")]
        RabenIdentyfikatorKomunikatu = 22001,

        /// <summary>
        /// Numer faktury
        /// </summary>
        [Description("Numer faktury")]
        RabenNumerFaktury = 22002,

        /// <summary>
        /// Referencja przesyłki
        /// </summary>
        [Description("Referencja przesyłki")]
        RabenReferencjaPrzesylkii = 22003,

        /// <summary>
        /// Kod incoterm zgodny ze słownikiem kodów Incoterm Raben w PP2
        /// </summary>
        [Description("Kod incoterm zgodny ze słownikiem kodów Incoterm Raben w PP2")]
        RabenIncoterms = 22004,

        /// <summary>
        /// Numer WZ
        /// </summary>
        [Description("Numer WZ")]
        RabenNumerWZ = 22005,

        /// <summary>
        /// Numer zamówienia odbiorcy
        /// </summary>
        [Description("Numer zamówienia odbiorcy")]
        RabenNumerZamowieniaOdbiorcy = 22006,

        /// <summary>
        /// Rodzaj przesyłki
        /// </summary>
        [Description("Rodzaj przesyłki")]
        RabenRodzajPrzesylki = 22007,

        /// <summary>
        /// Typ produktu
        /// </summary>
        [Description("Typ produktu")]
        RabenTypProduktu = 22008,

        /// <summary>
        /// Instrukcja transportu
        /// </summary>
        [Description("Instrukcja transportu")]
        RabenInstrukcjaTransportu = 22009,

        /// <summary>
        /// Instrukcja podjęcia
        /// </summary>
        [Description("Instrukcja podjęcia")]
        RabenInstrukcjePodjecia = 22010,

        /// <summary>
        /// Rodzaj zabezpieczeń
        /// </summary>
        [Description("Rodzaj zabezpieczeń")]
        RabenRodzajZabezpieczen = 22011,

        /// <summary>
        /// Identyfikator płatnika (uzupełniane z danych konta jeżeli puste)
        /// </summary>
        [Description("Identyfikator płatnika (uzupełniane z danych konta jeżeli puste)")]
        RabenIdentyfikatorPlatnika = 22012,
        /// <summary>
        /// Odbiorca - nazwa skrócona
        /// </summary>
        [Description("Odbiorca - nazwa skrócona")]
        RabenOdbiorcaNazwaSkrocona = 22013,

        /// <summary>
        /// Początek planowanej daty podjęcia
        /// </summary>
        [Description("Początek planowanej daty podjęcia")]
        RabenPlanowanePodjecieStart = 22014,

        /// <summary>
        /// Koniec planowanej daty podjęcia
        /// </summary>
        [Description("Koniec planowanej daty podjęcia")]
        RabenPlanowanePodjecieKoniec = 22015,
        /// <summary>
        /// Początek planowanej daty doręczenia
        /// </summary>
        [Description("Początek planowanej daty doręczenia")]
        RabenPlanowaneDoreczenieStart = 22016,

        /// <summary>
        /// Koniec planowanej daty doręczenia
        /// </summary>
        [Description("Koniec planowanej daty doręczenia")]
        RabenPlanowaneDoreczenieKoniec = 22017,

        // OPCJE USŁUG
        /// <summary>
        /// Zwrot palet - ROP
        /// </summary>
        [Description("Zwrot palet - ROP")]
        RabenZwrotPaletRop = 22018,

        /// <summary>
        /// Zwrod dokumentów - ROD
        /// </summary>
        [Description("Zwrod dokumentów - ROD")]
        RabenZwrotDokumentowRod = 22019,

        /// <summary>
        /// Awizacja telefoniczna - CALL
        /// </summary>
        [Description("Awizacja telefoniczna - CALL")]
        RabenAwizacjaTelefonicznaCall = 22020,

        /// <summary>
        /// Załadunek - HLO
        /// </summary>
        [Description("Załadunek - HLO")]
        RabenZaladunekHlo = 22021,

        /// <summary>
        /// Rozładunek - HUN
        /// </summary>
        [Description("Rozładunek - HUN")]
        RabenRozladunekHun = 22022,

        /// <summary>
        /// Awizacja SMS - ISMS
        /// </summary>
        [Description("Awizacja SMS - ISMS")]
        RabenAwizacjaSmsIsms = 22023,

        /// <summary>
        /// Doręczenie w sobotę - SAT
        /// </summary>
        [Description("Doręczenie w sobotę - SAT")]
        RabenDoreczenieWSoboteSat = 22024,

        /// <summary>
        /// Doręczenie do osoby prywatnej - HMD
        /// </summary>
        [Description("Doręczenie do osoby prywatnej - HMD")]
        RabenDoreczenieDoPrywatnejHmd = 22025,

        /// <summary>
        /// Next Day
        /// </summary>
        [Description("Next Day")]
        RabenNextDay = 22026,

        /// <summary>
        /// Doręczenie o godzinie - FIX
        /// </summary>
        [Description("Doręczenie o godzinie - FIX")]
        RabenDoreczenieOGodzinieFix = 22027,

        // DANE PACZKI

        /// <summary>
        /// Paczka - opis
        /// </summary>
        [Description("Paczka - opis")]
        RabenPaczkaOpis = 22028,

        /// <summary>
        /// Paczka - ilość miejsca paletowego
        /// </summary>
        [Description("Paczka - ilość miejsca paletowego")]
        RabenPaczkaMiejscPaletowych = 22029,

        /// <summary>
        /// Paczka - wartość
        /// </summary>
        [Description("Paczka - wartość")]
        RabenPaczkaWartosc = 22030,

        /// <summary>
        /// Paczka - waluta wartości
        /// </summary>
        [Description("Paczka - waluta wartości")]
        RabenPaczkaWartoscWaluta = 22031,

        /// <summary>
        /// Paczka - liczba opakowań
        /// </summary>
        [Description("Paczka - liczba opakowań")]
        RabenPaczkaLiczbaOpakowan = 22032,

        /// <summary>
        /// Paczka - liczba opakowań zwrotnych
        /// </summary>
        [Description("Paczka - liczba opakowań zwrotnych")]
        RabenPaczkaLiczbaOpakowanZwrotnych = 22033,

        /// <summary>
        /// Paczka - liczba jednostek transportowych
        /// </summary>
        [Description("Paczka - liczba jednostek transportowych")]
        RabenPaczkaLiczbaJednostekTransportowych = 22034,

        /// <summary>
        /// Paczka - typ towaru zgodny ze słownikiem typów towaru Raben w PP2
        /// </summary>
        [Description("Paczka - typ towaru zgodny ze słownikiem typów towaru Raben w PP2")]
        RabenPaczkaTypTowaru = 22035,

        /// <summary>
        /// Paczka - kod opakowania
        /// </summary>
        [Description("Paczka - kod opakowania")]
        RabenPaczkaKodOpakowania = 22036,

        /// <summary>
        /// Format etykiety
        /// </summary>
        [Description("Format etykiety")]
        RabenFormatEtykiety = 22037,

        /// <summary>
        /// Czy drukować drugą etykietę
        /// </summary>
        [Description("Czy drukować drugą etykietę")]
        RabenCzyWydrukDrugiejEtykiety = 22038,

        /// <summary>
        /// Format drugiej etykiety
        /// </summary>
        [Description("Format drugiej etykiety")]
        RabenFormatDrugiejEtykiety = 22039,

        #endregion


        /// <summary>
        /// Pekaes
        /// </summary>
        #region Pekaes


        /// <summary>
        /// Referencja - numer
        /// </summary>
        [Description("Referencja - numer")]
        PekaesReferencjaNumer = 37000,

        /// <summary>
        /// Referencja - typ
        /// </summary>
        [Description("Referencja - typ")]
        PekaesReferencjaTyp = 37001,

        /// <summary>
        /// Kategoria
        /// </summary>
        [Description("Kategoria")]
        PekaesKategoria = 37002,

        /// <summary>
        /// Deklarowana wartość
        /// </summary>
        [Description("Deklarowana wartość")]
        PekaesDeklarowanaWartosc = 37003,

        /// <summary>
        /// Typ płatnika
        /// </summary>
        [Description("Typ płatnika")]
        PekaesTypPlatnika = 37004,

        /// <summary>
        /// Data doręczenia
        /// </summary>
        [Description("Data doręczenia")]
        PekaesDataDoreczenia = 37005,

        /// <summary>
        /// Czy ustawiana data doręczenia
        /// </summary>
        [Description("Czy ustawiana data doręczenia")]
        PekaesCzyDataDoreczenia = 37006,

        /// <summary>
        /// Godzina doręczenia - od
        /// </summary>
        [Description("Godzina doręczenia - od")]
        PekaesGodzinaDoreczeniaOd = 37007,

        /// <summary>
        /// Godzina doręczenia - Do
        /// </summary>
        [Description("Godzina doręczenia - Do")]
        PekaesGodzinaDoreczeniaDo = 37008,

        /// <summary>
        /// Czy odbiór w terminalu
        /// </summary>
        [Description("Czy odbiór w terminalu")]
        PekaesOdbiorWTerminalu = 37009,

        /// <summary>
        /// Data podjęcia
        /// </summary>
        [Description("Data podjęcia")]
        PekaesDataPodjecia = 37010,

        /// <summary>
        /// Godzina podjęcia - Od
        /// </summary>
        [Description("Godzina podjęcia - Od")]
        PekaesGodzinaPodjeciaOd = 37011,

        /// <summary>
        /// Godzina podjęcia - Do
        /// </summary>
        [Description("Godzina podjęcia - Do")]
        PekaesGodzinaPodjeciaDo = 37012,

        /// <summary>
        /// Nadanie w terminalu
        /// </summary>
        [Description("Nadanie w terminalu")]
        PekaesDowozDoTerminala = 37013,

        /// <summary>
        /// Czy powiadomienie e-mail o przyjęciu
        /// </summary>
        [Description("Czy powiadomienie e-mail o przyjęciu")]
        PekaesPowiadomienieEmailOPrzyjeciu = 37014,

        /// <summary>
        /// Email powiadomienia o przyjęciu
        /// </summary>
        [Description("Email powiadomienia o przyjęciu")]
        PekaesEmailPowiadomieniaOPrzyjeciu = 37015,

        /// <summary>
        /// Czy powiadomienie e-mail o wydaniu
        /// </summary>
        [Description("Czy powiadomienie e-mail o wydaniu")]
        PekaesPowiadomienieEmailOWydaniu = 37016,

        /// <summary>
        /// Email powiadomienia o wydaniu
        /// </summary>
        [Description("Email powiadomienia o wydaniu")]
        PekaesEmailPowiadomieniaOWydaniu = 37017,

        /// <summary>
        /// Czy powiadomienie SMS o przyjęciu
        /// </summary>
        [Description("Czy powiadomienie SMS o przyjęciu")]
        PekaesCzyPowiadomienieSmsOPrzyjeciu = 37018,

        /// <summary>
        /// Telefon powiadomienia o Przyjeciu
        /// </summary>
        [Description("Telefon powiadomienia o Przyjeciu")]
        PekaesTelefonPowiadomieniaSmsOPrzyjeciu = 37019,

        /// <summary>
        /// Czy powiadomienie SMS o wydaniu
        /// </summary>
        [Description("Czy powiadomienie SMS o wydaniu")]
        PekaesCzyPowiadomienieSmsOWydaniu = 37020,

        /// <summary>
        /// Telefon powiadomienia o wydaniu
        /// </summary>
        [Description("Telefon powiadomienia o wydaniu")]
        PekaesTelefonPowiadomieniaSmsOWydaniu = 37021,

        /// <summary>
        /// Usługa wniesienia
        /// </summary>
        [Description("Usługa wniesienia")]
        PekaesWniesienie = 37022,

        /// <summary>
        /// Usługa wwiezenia
        /// </summary>
        [Description("Usługa wwiezenia")]
        PekaesWwiezienie = 37023,

        /// <summary>
        /// Usługa dokumenty zwrotne
        /// </summary>
        [Description("Usługa dokumenty zwrotne")]
        PekaesDokumentyZwrotne = 37024,

        /// <summary>
        /// Usługa odprawa celna
        /// </summary>
        [Description("Usługa odprawa celna")]
        PekaesOdprawaCelna = 37025,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        PekaesUwagi = 37026,

        /// <summary>
        /// Paczka - objętość
        /// </summary>
        [Description("Paczka - objętość")]
        PekaesPaczkaObjetosc = 37027,

        /// <summary>
        /// Paczka - liczba opakowań zwrotnych
        /// </summary>
        [Description("Paczka - liczba opakowań zwrotnych")]
        PekaesPaczkaLiczbaOpakowanZwrotnych = 37028,

        /// <summary>
        /// Paczka - ilość miejsca paletowego
        /// </summary>
        [Description("Paczka - ilość miejsca paletowego")]
        PekaesPaczkaIloscMiejscaPaletowego = 37029,

        /// <summary>
        /// Płatnik - numer
        /// </summary>
        [Description("Płatnik - numer")]
        PekaesNumerPlatnika = 37030,

        /// <summary>
        /// Płatnik - nazwa
        /// </summary>
        [Description("Płatnik - nazwa")]
        PekaesNazwaPlatnika = 37031,

        /// <summary>
        /// Symbol odbiorcy
        /// </summary>
        [Description("Symbol odbiorcy")]
        PekaesOdbiorcaSymbol = 37032,

        /// <summary>
        /// Paczka - liczba opakowań
        /// </summary>
        [Description("Paczka - liczba opakowań")]
        PekaesPaczkaLiczbaOpakowan = 37033,

        #endregion

        /// <summary>
        /// UPS
        /// </summary>
        #region Ups

        /// <summary>
        /// Kod usługi
        /// </summary>
        [Description("Kod usługi")]
        UpsKodUslugi = 39000,

        /// <summary>
        /// Paczka - deklarowana wartosć
        /// </summary>
        [Description("Paczka - deklarowana wartosć")]
        UpsPaczkaDeklarowanaWartosc = 39001,

        /// <summary>
        /// Paczka - waluta wartości
        /// </summary>
        [Description("Paczka - waluta wartości")]
        UpsPaczkaWalutaWartosci = 39002,

        /// <summary>
        /// Zwrot dokumentów
        /// </summary>
        [Description("Zwrot dokumentów")]
        UpsZwrotDokumentow = 39003,

        /// <summary>
        /// Doręczenie w sobotę
        /// </summary>
        [Description("Doręczenie w sobotę")]
        UpsDoreczenieWSobote = 39004,

        /// <summary>
        /// Czy powiadomienie ADL
        /// </summary>
        [Description("Czy powiadomienie ADL")]
        UpsPowiadomienieAdl = 39005,

        /// <summary>
        /// Powiadomienie ADL - telefon
        /// </summary>
        [Description("Powiadomienie ADL - telefon")]
        UpsPowiadomienieAdlTelefon = 39006,

        /// <summary>
        /// Powiadomienie ADL - e-mail
        /// </summary>
        [Description("Powiadomienie ADL - e-mail")]
        UpsPowiadomienieAdlEmail = 39007,

        /// <summary>
        /// Czy powiadomienie QV Wyjątek
        /// </summary>
        [Description("Czy powiadomienie QV Wyjątek")]
        UpsPowiadomienieQvWyjatek = 39008,

        /// <summary>
        /// Powiadomienie QV Wyjątek - e-mail
        /// </summary>
        [Description("Powiadomienie QV Wyjątek - e-mail")]
        UpsPowiadomienieQvWyjatekEmail = 39009,

        /// <summary>
        /// Czy powiadomienie QV Doręczenie
        /// </summary>
        [Description("Czy powiadomienie QV Doręczenie")]
        UpsPowiadomienieQvDoreczenie = 39010,

        /// <summary>
        /// Powiadomienie QV Doręczenie - e-mail
        /// </summary>
        [Description("Powiadomienie QV Doręczenie - e-mail")]
        UpsPowiadomienieQvDoreczenieEmail = 39011,

        /// <summary>
        /// Wyłącz walidację adresu
        /// </summary>
        [Description("Wyłącz walidację adresu")]
        UpsWylaczWalidacjeAdresu = 39012,

        /// <summary>
        /// Referencja 1
        /// </summary>
        [Description("Referencja 1")]
        UpsReferencja1 = 39013,

        /// <summary>
        /// Referencja 2
        /// </summary>
        [Description("Referencja 2")]
        UpsReferencja2 = 39014,

        /// <summary>
        /// Paczka - kod opakowania
        /// </summary>
        [Description("Paczka - kod opakowania")]
        UpsPaczkaKodOpakowania = 39015,
        #endregion

        /// <summary>
        /// Geis
        /// </summary>
        #region Geis

        /// <summary>
        /// Usługa - B2C
        /// </summary>
        [Description("Usługa - B2C")]
        GeisUslugaAdresPrywatnyB2C = 57000,

        /// <summary>
        /// Usługa - B2C - numer telefonu
        /// </summary>
        [Description("Usługa - B2C - numer telefonu")]
        GeisUslugaAdresPrywatnyB2CTelefon = 57001,

        /// <summary>
        /// Kod identyfikacyjny płatności
        /// </summary>
        [Description("Kod identyfikacyjny płatności")]
        GeisKodIdPlatnosci = 57002,

        /// <summary>
        /// Numer BIC
        /// </summary>
        [Description("Numer BIC")]
        GeisNumerBIC = 57003,

        /// <summary>
        /// Awizacja dostawy SMS
        /// </summary>
        [Description("Awizacja dostawy SMS")]
        GeisAwizacjaDostawySMS = 57004,

        /// <summary>
        /// Awizacja dostawy SMS - numer telefonu
        /// </summary>
        [Description("Awizacja dostawy SMS - numer telefonu")]
        GeisAwizacjaDostawySMSTelefon = 57005,

        /// <summary>
        /// Kod punktu odbioru
        /// </summary>
        [Description("Kod punktu odbioru")]
        GeisKodPunktuOdbioru = 57006,

        /// <summary>
        /// Wniesienie B@C - B2P
        /// </summary>
        [Description("Wniesienie B@C - B2P")]
        GeisWniesienieB2CB2P = 57007,

        /// <summary>
        /// Usuwanie urządzeń B2C - B2S
        /// </summary>
        [Description("Usuwanie urządzeń B2C - B2S")]
        GeisUsuwanieUrzadzenB2CB2S = 57008,

        /// <summary>
        /// Gwarantowane ostawy - DGR
        /// </summary>
        [Description("Gwarantowane ostawy - DGR")]
        GeisGwarantowaneDostawyDGR = 57009,

        /// <summary>
        /// Telefon przy problemie - DPC
        /// </summary>
        [Description("Telefon przy problemie - DPC")]
        GeisTelefonPrzyProblemieDPC = 57010,

        /// <summary>
        /// Termin dostawy - DTR 
        /// </summary>
        [Description("Termin dostawy - DTR ")]
        GeisTerminDostawyDTR = 57011,

        /// <summary>
        /// Dokumenty elektroniczne - EDL
        /// </summary>
        [Description("Dokumenty elektroniczne - EDL")]
        GeisDokumentyElektroniczneEDL = 57012,

        /// <summary>
        /// Email odbiorcy - EMA
        /// </summary>
        [Description("Email odbiorcy - EMA")]
        GeisEmailOdbiorcyEMA = 57013,

        /// <summary>
        /// Płaci odbiorca - EXW
        /// </summary>
        [Description("Płaci odbiorca - EXW")]
        GeisPlaciOdbiorcaEXW = 57014,

        /// <summary>
        /// Ustalony termin - FIX
        /// </summary>
        [Description("Ustalony termin - FIX")]
        GeisUstalonyTerminFIX = 57015,

        /// <summary>
        /// Instalacja - INS 
        /// </summary>
        [Description("Instalacja - INS ")]
        GeisInstalacjaINS = 57016,

        /// <summary>
        /// Osobny odbior - OSO 
        /// </summary>
        [Description("Osobny odbior - OSO ")]
        GeisOsobnyOdbiorOSO = 57017,

        /// <summary>
        /// Awizacja telefoniczna - PHO
        /// </summary>
        [Description("Awizacja telefoniczna - PHO")]
        GeisAwizacjaTelefonicznaPHO = 57018,

        /// <summary>
        /// Awizacja telefoniczna - PHO - numer telefonu
        /// </summary>
        [Description("Awizacja telefoniczna - PHO - numer telefonu")]
        GeisAwizacjaTelefonicznaPHOTelefon = 57019,

        /// <summary>
        /// Rezerwacja okna czasowego - RCO 
        /// </summary>
        [Description("Rezerwacja okna czasowego - RCO ")]
        GeisRezerwacjaOknaCzasowegoRCO = 57020,

        /// <summary>
        /// Ponownad ostawa - RDL 
        /// </summary>
        [Description("Ponownad ostawa - RDL ")]
        GeisPonownaDostawaRDL = 57021,

        /// <summary>
        /// Dostawa VIP
        /// </summary>
        [Description("Dostawa VIP")]
        GeisDostawaVIP = 57022,

        /// <summary>
        /// Umowa z powrotem - VSM
        /// </summary>
        [Description("Umowa z powrotem - VSM")]
        GeisUmowaZPowrotemVSM = 57023,

        /// <summary>
        /// Home delivery standard - HDS 
        /// </summary>
        [Description("Home delivery standard - HDS ")]
        GeisHomeDeliveryStandardHDS = 57024,

        /// <summary>
        /// Home delivery standard - HDS - numer telefonu
        /// </summary>
        [Description("Home delivery standard - HDS - numer telefonu")]
        GeisHomeDeliveryStandardHDSTel = 57025,

        /// <summary>
        /// Home delivery premium - HDP 
        /// </summary>
        [Description("Home delivery premium - HDP ")]
        GeisHomeDeliveryPremiumHDP = 57026,

        /// <summary>
        /// Home delivery premium - HDP - numer telefonu
        /// </summary>
        [Description("Home delivery premium - HDP - numer telefonu")]
        GeisHomeDeliveryPremiumHDPTel = 57027,

        /// <summary>
        /// Paczka - opis
        /// </summary>
        [Description("Paczka - opis")]
        GeisPaczkaOpis = 57028,

        /// <summary>
        /// Paczka - kod jednostki manipulacyjnej
        /// </summary>
        [Description("Paczka - kod jednostki manipulacyjnej")]
        GeisPaczkaKodJednostki = 57029,

        /// <summary>
        /// Data odbioru przez kuriera
        /// </summary>
        [Description("Data odbioru przez kuriera")]
        GeisDataOdbioru = 57030,

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        GeisNumerReferencyjny = 57031,

        /// <summary>
        /// Numer zewnętrzny
        /// </summary>
        [Description("Numer zewnętrzny")]
        GeisNumerZewnetrzny = 57032,

        /// <summary>
        /// Uwagi dla odbiorcy
        /// </summary>
        [Description("Uwagi dla odbiorcy")]
        GeisUwagiDlaOdbiorcy = 57033,

        /// <summary>
        /// Uwagi dla kierowcy
        /// </summary>
        [Description("Uwagi dla kierowcy")]
        GeisUwagiDlaKiierowcy = 57034,

        /// <summary>
        /// Uwagi dla kierowcyZwrot dokumentu - VDL
        /// </summary>
        [Description("Uwagi dla kierowcyZwrot dokumentu - VDL")]
        GeisZwrotDokumentuVdl = 57035,

        /// <summary>
        /// Paczka - liczba opakowań
        /// </summary>
        [Description("Paczka - liczba opakowań")]
        GeisPaczkaLiczbaOpakowan = 57036,

        #endregion

        /// <summary>
        /// InPostShipX
        /// </summary>
        #region InPostShipX

        // InPostShipX: Kurier

        /// <summary>
        /// Podpaczka - niestandard
        /// </summary>
        [Description("Podpaczka - niestandard")]
        InPostShipXKurierPaczkaNiestandard = 60000,

        /// <summary>
        /// Referencja
        /// </summary>
        [Description("Referencja")]
        InPostShipXKurierReferencja = 60001,

        /// <summary>
        /// Usługa - doręczenie w sobotę
        /// </summary>
        [Description("Usługa - doręczenie w sobotę")]
        InPostShipXKurierDoreczenieWSobote = 60002,

        /// <summary>
        /// Usługa - serwis e-mail
        /// </summary>
        [Description("Usługa - serwis e-mail")]
        InPostShipXKurierSerwisEmail = 60003,

        /// <summary>
        /// Usługa - serwis SMS
        /// </summary>
        [Description("Usługa - serwis SMS")]
        InPostShipXKurierSerwisSma = 60004,


        /// <summary>
        /// Serwis kurierski
        /// </summary>
        [Description("Serwis kurierski")]
        InPostShipXKurierSerwis = 60005,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        InPostShipXKurierUwagi = 60006,

        /// <summary>
        /// Format etykiety
        /// </summary>
        [Description("Format etykiety")]
        InPostShipXFormatEtykiety = 60007,

        /// <summary>
        /// Rodzaj etykiety
        /// </summary>
        [Description("Rodzaj etykiety")]
        InPostShipXRodzajEtykiety = 60008,

        // InPostShipX: Paczkomaty

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        InPostShipXPaczkomatyReferencja = 61000,

        /// <summary>
        /// Gabaryt paczki
        /// </summary>
        [Description("Gabaryt paczki")]
        InPostShipXPaczkomatyGabaryt = 61001,

        /// <summary>
        /// Paczkomat docelowy
        /// </summary>
        [Description("Paczkomat docelowy")]
        InPostShipXPaczkomatyPaczkomatDocelowy = 61002,

        /// <summary>
        /// Paczkomat nadawczy
        /// </summary>
        [Description("Paczkomat nadawczy")]
        InPostShipXPaczkomatyPaczkomatNadawczy = 61003,

        /// <summary>
        /// Sposób nadania przesyłki
        /// </summary>
        [Description("Sposób nadania przesyłki")]
        InPostShipXPaczkomatySposobNadania = 61004,

        /// <summary>
        /// Uwagiprzesyłki
        /// </summary>
        [Description("Uwagiprzesyłki")]
        InPostShipXPaczkomatyUwagi = 61005,

        // InPostShipX: Allegro - Paczkomaty

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        InPostShipXAllegroPaczkomatyReferencja = 62000,

        /// <summary>
        /// Gabaryt paczki
        /// </summary>
        [Description("Gabaryt paczki")]
        InPostShipXAllegroPaczkomatyGabaryt = 62001,

        /// <summary>
        /// Paczkomat docelowy
        /// </summary>
        [Description("Paczkomat docelowy")]
        InPostShipXAllegroPaczkomatyPaczkomatDocelowy = 62002,

        /// <summary>
        /// Paczkomat nadawczy
        /// </summary>
        [Description("Paczkomat nadawczy")]
        InPostShipXAllegroPaczkomatyPaczkomatNadawczy = 62003,

        /// <summary>
        /// Sposób nadania przesyłki
        /// </summary>
        [Description("Sposób nadania przesyłki")]
        InPostShipXAllegroPaczkomatySposobNadania = 6204,

        /// <summary>
        /// Id sprzedawcy na Allegro
        /// </summary>
        [Description("Id sprzedawcy na Allegro")]
        InPostShipXAllegroPaczkomatyIdSprzedajacego = 62005,

        /// <summary>
        /// Id transakcji (numer karty płatności) z Allegro
        /// </summary>
        [Description("Id transakcji (numer karty płatności) z Allegro")]
        InPostShipXAllegroPaczkomatyIdTransakcji = 62006,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        InPostShipXAllegroPaczkomatyUwagi = 62007,

        // InPostShipX: Allegro - Polecony

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        InPostShipXAllegroPoleconyReferencja = 63001,

        /// <summary>
        /// Identyfikator transakcji Allegro
        /// </summary>
        [Description("Identyfikator transakcji Allegro")]
        InPostShipXAllegroPoleconyIdTransakcji = 63002,

        /// <summary>
        /// Identyfikator sprzedającego z Allegro
        /// </summary>
        [Description("Identyfikator sprzedającego z Allegro")]
        InPostShipXAllegroPoleconyIdSprzedajacego = 63003,

        /// <summary>
        /// Sposób nadania
        /// </summary>
        [Description("Sposób nadania")]
        InPostShipXAllegroPoleconySposobNadania = 63004,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        InPostShipXAllegroPoleconyUwagi = 63005,

        // InPostShipX: Allegro - Kurier

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        InPostShipXAllegroKurierReferencja = 64001,

        /// <summary>
        /// Identyfikator transakcji Allegro
        /// </summary>
        [Description("Identyfikator transakcji Allegro")]
        InPostShipXAllegroKurierIdTransakcji = 64002,

        /// <summary>
        /// Identyfikator sprzedającego z Allegro
        /// </summary>
        [Description("Identyfikator sprzedającego z Allegro")]
        InPostShipXAllegroKurierIdSprzedajacego = 64003,

        /// <summary>
        /// Sposób nadania
        /// </summary>
        [Description("Sposób nadania")]
        InPostShipXAllegroKurierSposobNadania = 64004,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Sposób nadania")]
        InPostShipXAllegroKurierUwagi = 64005,

        #endregion

        /// <summary>
        /// SkyLogisitc
        /// </summary>
        #region SkyLogisitc

        /// <summary>
        /// Deklarowana wartość
        /// </summary>
        [Description("Deklarowana wartość")]
        SkyLogisticWartosc = 67001,

        /// <summary>
        /// Deklarowana wartość - waluta
        /// </summary>
        [Description("Deklarowana wartość - waluta")]
        SkyLogisticWartoscWaluta = 67002,

        /// <summary>
        /// Id oddziału
        /// </summary>
        [Description("Id oddziału")]
        SkyLogisticIdOddzialu = 67003,

        /// <summary>
        /// Id regionu
        /// </summary>
        [Description("Id regionu")]
        SkyLogisticIdRegionu = 67004,

        /// <summary>
        /// Typ dostawy
        /// </summary>
        [Description("Typ dostawy")]
        SkyLogisticTypDostawy = 67005,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        SkyLogisticUwagi = 67006,

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        SkyLogisticNumerReferencyjny = 67007,

        /// <summary>
        /// Łączna waga
        /// </summary>
        [Description("Łączna waga")]
        SkyLogisticLacznaWaga = 67008,

        /// <summary>
        /// Łączna ilość
        /// </summary>
        [Description("Łączna ilość")]
        SkyLogisticLacznaIlosc = 67009,

        /// <summary>
        /// Towar - kod celny
        /// </summary>
        [Description("Towar - kod celny")]
        SkyLogisticTowarKodCelny = 67010,

        /// <summary>
        /// Towar - uwagi
        /// </summary>
        [Description("Towar - uwagi")]
        SkyLogisticTowarUwagi = 67011,

        /// <summary>
        /// Towar - COD - kwota
        /// </summary>
        [Description("Towar - COD - kwota")]
        SkyLogisticTowarPobranie = 67012,

        /// <summary>
        /// Towar - COD - waluta
        /// </summary>
        [Description("Towar - COD - waluta")]
        SkyLogisticTowarPobranieWaluta = 67013,

        /// <summary>
        /// Towar - wartość - kwota
        /// </summary>
        [Description("Towar - wartość - kwota")]
        SkyLogisticTowarWartosc = 67014,

        /// <summary>
        /// Towar - wartość - waluta
        /// </summary>
        [Description("Towar - wartość - waluta")]
        SkyLogisticTowarWartoscWaluta = 67015,

        /// <summary>
        /// Towar - kurs - wartość
        /// </summary>
        [Description("Towar - kurs - wartość")]
        SkyLogisticTowarKursWartosc = 67016,

        /// <summary>
        /// Towar - kurs - COD
        /// </summary>
        [Description("Towar - kurs - COD")]
        SkyLogisticTowarKursPobranie = 67017,

        /// <summary>
        /// Towar - kurs - EURO
        /// </summary>
        [Description("Towar - kurs - EURO")]
        SkyLogisticTowarKursEuro = 67018,

        /// <summary>
        /// Referencja oddzialu odbiorcy
        /// </summary>
        [Description("Referencja oddzialu odbiorcy")]
        SkyLogisticRefOddzialu = 67019,

        #endregion

        /// <summary>
        /// Eurohermes
        /// </summary>
        #region Eurohermes

        // Eurohermes - DHL

        /// <summary>
        /// Typ odbiorcy
        /// </summary>
        [Description("Typ odbiorcy")]
        EurohermesDhlTypOdbiorcy = 71001,

        /// <summary>
        /// Opis zawartości
        /// </summary>
        [Description("Opis zawartości")]
        EurohermesDhlOpis = 71002,

        /// <summary>
        /// Uwagi do doręczenia
        /// </summary>
        [Description("Uwagi do doręczenia")]
        EurohermesDhlUwagiDoDoreczenia = 71003,

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        EurohermesDhlReferencja = 71004,

        /// <summary>
        /// Czy odrzucać listy z błędnym adresem
        /// </summary>
        [Description("Czy odrzucać listy z błędnym adresem")]
        EurohermesDhlOdrzucajBlednyAdres = 72005,

        #endregion

        /// <summary>
        /// Allegro
        /// </summary>
        #region Allegro

        #region Valrovia Kurier 48

        /// <summary>
        /// Id sprzedawcy na Allegro
        /// </summary>
        [Description("Id sprzedawcy na Allegro")]
        AllegroValroviaKurier48IdSprzedajacego = 79001,

        /// <summary>
        /// Id transakcji (numer karty płatności) z Allegro
        /// </summary>
        [Description("Id transakcji (numer karty płatności) z Allegro")]
        AllegroValroviaKurier48IdTransakcji = 79002,

        /// <summary>
        /// Id sposobu dostawy z Allegro
        /// </summary>
        [Description("Id sposobu dostawy z Allegro")]
        AllegroValroviaKurier48IdSposobuDostawy = 79003,

        /// <summary>
        /// Gabaryt
        /// </summary>
        [Description("Gabaryt")]
        AllegroValroviaKurier48Gabaryt = 79004,

        /// <summary>
        /// Ostroznie
        /// </summary>
        [Description("Ostroznie")]
        AllegroValroviaKurier48Ostroznie = 79005,

        /// <summary>
        /// SprawdzeniePrzezOdbiorce
        /// </summary>
        [Description("SprawdzeniePrzezOdbiorce")]
        AllegroValroviaKurier48SprawdzeniePrzezOdbiorce = 79006,

        /// <summary>
        /// Ubezpieczenie rodzaj
        /// </summary>
        [Description("Ubezpieczenie rodzaj")]
        AllegroValroviaKurier48UbezpieczenieRodzaj = 79007,

        /// <summary>
        /// Wartość przesyłki
        /// </summary>
        [Description("Wartość przesyłki")]
        AllegroValroviaKurier48Wartosc = 79008,

        /// <summary>
        /// Tytuł pobrania
        /// </summary>
        [Description("Tytuł pobrania")]
        AllegroValroviaKurier48TytulPobrania = 79009,

        /// <summary>
        /// Punkt odbioru - ID
        /// </summary>
        [Description("Punkt odbioru - ID")]
        AllegroValroviaKurier48PunktOdbioruId = 79010,

        /// <summary>
        /// Punkt odbioru - nazwa
        /// </summary>
        [Description("Punkt odbioru - nazwa")]
        AllegroValroviaKurier48PunktOdbioruNazwa = 79011,

        /// <summary>
        /// Punkt odbioru - kod pocztowy
        /// </summary>
        [Description("Punkt odbioru - kod pocztowy")]
        AllegroValroviaKurier48PunktOdbioruKodPocztowy = 79012,

        /// <summary>
        /// Punkt odbioru - miasto
        /// </summary>
        [Description("Punkt odbioru - miasto")]
        AllegroValroviaKurier48PunktOdbioruMiasto = 79013,

        /// <summary>
        /// Punkt odbioru - ulica
        /// </summary>
        [Description("Punkt odbioru - ulica")]
        AllegroValroviaKurier48PunktOdbioruUlica = 79014,

        /// <summary>
        /// Kanał allegro z którego pochodzi identyfikator transakcji
        /// </summary>
        [Description("Kanał allegro z którego pochodzi identyfikator transakcji")]
        AllegroValroviaKurier48KanalAllegro = 79015,

        #endregion

        #region Poleconą Za Pobraniem
        #region Poczta Polska Paczki

        /// <summary>
        /// Id sprzedawcy na Allegro
        /// </summary>
        [Description("Id sprzedawcy na Allegro")]
        AllegroPoleconaIdSprzedajacego = 81001,

        /// <summary>
        /// Id transakcji (numer karty płatności) z Allegro
        /// </summary>
        [Description("Id transakcji (numer karty płatności) z Allegro")]
        AllegroPoleconaIdTransakcji = 81002,

        /// <summary>
        /// Id sposobu dostawy z Allegro
        /// </summary>
        [Description("Id sposobu dostawy z Allegro")]
        AllegroPoleconaIdSposobuDostawy = 81003,

        /// <summary>
        /// Poste restante
        /// </summary>
        [Description("Poste restante")]
        AllegroPoleconaPosteRestante = 81004,

        /// <summary>
        /// Kanał allegro z którego pochodzi identyfikator transakcji
        /// </summary>
        [Description("Kanał allegro z którego pochodzi identyfikator transakcji")]
        AllegroPoleconaKanalAllegro = 81005,

        #endregion

        #region Poczta Polska Valrovia

        /// <summary>
        /// Id sprzedawcy na Allegro
        /// </summary>
        [Description("Id sprzedawcy na Allegro")]
        AllegroOdbiorWPunkcieIdSprzedajacego = 78001,

        /// <summary>
        /// Id transakcji (numer karty płatności) z Allegro
        /// </summary>
        [Description("Id transakcji (numer karty płatności) z Allegro")]
        AllegroOdbiorWPunkcieIdTransakcji = 78002,

        /// <summary>
        /// Id sposobu dostawy z Allegro
        /// </summary>
        [Description("Id sposobu dostawy z Allegro")]
        AllegroOdbiorWPunkcieIdSposobuDostawy = 78003,

        /// <summary>
        /// Wartość przesyłki
        /// </summary>
        [Description("Wartość przesyłki")]
        AllegroOdbiorWPunkcieWartoscPrzesylki = 78004,

        /// <summary>
        /// Punkt odbioru - ID
        /// </summary>
        [Description("Punkt odbioru - ID")]
        AllegroOdbiorWPunkciePunktOdbioruId = 78005,

        /// <summary>
        /// Punkt odbioru - nazwa
        /// </summary>
        [Description("Punkt odbioru - nazwa")]
        AllegroOdbiorWPunkciePunktOdbioruNazwa = 78006,

        /// <summary>
        /// Punkt odbioru - kod pocztowy
        /// </summary>
        [Description("Punkt odbioru - kod pocztowy")]
        AllegroOdbiorWPunkciePunktOdbioruKodPocztowy = 78007,

        /// <summary>
        /// Punkt odbioru - miasto
        /// </summary>
        [Description("Punkt odbioru - miasto")]
        AllegroOdbiorWPunkciePunktOdbioruMiasto = 78008,

        /// <summary>
        /// Punkt odbioru - ulica
        /// </summary>
        [Description("Punkt odbioru - ulica")]
        AllegroOdbiorWPunkciePunktOdbioruUlica = 78009,

        /// <summary>
        /// Gabaryt
        /// </summary>
        [Description("Gabaryt")]
        AllegroOdbiorWPunkcieGabaryt = 78010,

        /// <summary>
        /// Ostrożnie
        /// </summary>
        [Description("Ostrożnie")]
        AllegroOdbiorWPunkcieOstroznie = 78011,

        /// <summary>
        /// Ubezpieczenie - rodzaj
        /// </summary>
        [Description("Ubezpieczenie - rodzaj")]
        AllegroOdbiorWPunkcieUbezpieczenieRodzaj = 78012,

        /// <summary>
        /// Kanał allegro z którego pochodzi identyfikator transakcji
        /// </summary>
        [Description("Kanał allegro z którego pochodzi identyfikator transakcji")]
        AllegroOdbiorWPunkcieKanalAllegro = 78013,

        #endregion
        #endregion Poczta Polska

        #endregion

        /// <summary>
        /// GLS-DE
        /// </summary>
        #region GLS-DE
        /// <summary>
        /// Odbiorca - nazwa 2
        /// </summary>
        [Description("Odbiorca - nazwa 2")]
        GlsDeOdbiorcaNazwa2 = 90000,


        /// <summary>
        /// Odbiorca - nazwa 3
        /// </summary>
        [Description("Odbiorca - nazwa 3")]
        GlsDeOdbiorcaNazwa3 = 90001,


        /// <summary>
        /// Odbiorca - telefon GSM
        /// </summary>
        [Description("Odbiorca - telefon GSM")]
        GlsDeOdbiorcaTelefonGsm = 90002,


        /// <summary>
        /// Odbiorca - uwagi
        /// </summary>
        [Description("Odbiorca - uwagi")]
        GlsDeOdbiorcaUwagi = 90003,


        /// <summary>
        /// Data nadania
        /// </summary>
        [Description("Data nadania")]
        GlsDeDataNadania = 90004,


        /// <summary>
        /// Referencje rozdzielone średnikiem
        /// </summary>
        [Description("Referencje rozdzielone średnikiem")]
        GlsDeReferencje = 90005,


        /// <summary>
        /// Incoterm
        /// </summary>
        [Description("Incoterm")]
        GlsDeIncoterm = 90006,


        /// <summary>
        /// Paczka - czy paczka zwrotna (ignoruje uslugi!)
        /// </summary>
        [Description("Paczka - czy paczka zwrotna (ignoruje uslugi!)")]
        GlsDeCzyPaczkaZwrotna = 90007,


        /// <summary>
        /// Paczka - referencje rozdzielone średnikiem
        /// </summary>
        [Description("Paczka - referencje rozdzielone średnikiem")]
        GlsDePaczkaReferencje = 90008,


        /// <summary>
        /// Paczka - uwagi
        /// </summary>
        [Description("Paczka - uwagi")]
        GlsDePaczkaUwagi = 90009,


        /// <summary>
        /// Paczka - kwota pobrania
        /// </summary>
        [Description("Paczka - kwota pobrania")]
        GlsDePaczkaPobranie = 90010,


        /// <summary>
        /// Paczka - referencja pobrania
        /// </summary>
        [Description("Paczka - referencja pobrania")]
        GlsDePaczkaPobranieReferencja = 90011,


        /// <summary>
        /// Paczka - doręczenie do sklepu
        /// </summary>
        [Description("Paczka - doręczenie do sklepu")]
        GlsDePaczkaDoreczenieDoSklepu = 90012,


        /// <summary>
        /// Paczka - doręczenie do Parcel Shop
        /// </summary>
        [Description("Paczka - doręczenie do Parcel Shop")]
        GlsDePaczkaDoreczenieDoParcelShop = 90013,


        /// <summary>
        /// Paczka - id punktu Parcel Shop
        /// </summary>
        [Description("Paczka - id punktu Parcel Shop")]
        GlsDePaczkaParcelShopId = 90014,


        /// <summary>
        /// Paczka - Ubezpieczenie (AddOnliability)
        /// </summary>
        [Description("Paczka - Ubezpieczenie (AddOnliability)")]
        GlsDePaczkaAddOnliability = 90015,


        /// <summary>
        /// Paczka - Guarantee24
        /// </summary>
        [Description("Paczka - Guarantee24")]
        GlsDePaczkaGuaranteed24 = 90016,


        /// <summary>
        /// Paczka - FlexDelivery
        /// </summary>
        [Description("Paczka - FlexDelivery")]
        GlsDePaczkaFlexDelivery = 90017,


        /// <summary>
        /// Paczka - ThinkGreen
        /// </summary>
        [Description("Paczka - ThinkGreen")]
        GlsDePaczkaThinkGreen = 90018,


        /// <summary>
        /// Paczka - DocumentReturn
        /// </summary>
        [Description("Paczka - DocumentReturn")]
        GlsDePaczkaDocumentReturn = 90019,


        /// <summary>
        /// Paczka - Proof
        /// </summary>
        [Description("Paczka - Proof")]
        GlsDePaczkaProof = 90020,


        /// <summary>
        /// Paczka - Private Delivery
        /// </summary>
        [Description("Paczka - Private Delivery")]
        GlsDePaczkaPrivateDelivery = 90021,


        /// <summary>
        /// Paczka - ExWorks
        /// </summary>
        [Description("Paczka - ExWorks")]
        GlsDePaczkaExWorks = 90022,


        /// <summary>
        /// Paczka - Exchange
        /// </summary>
        [Description("Paczka - Exchange")]
        GlsDePaczkaExchange = 90023,


        /// <summary>
        /// Paczka - Express
        /// </summary>
        [Description("Paczka - Express")]
        GlsDePaczkaExpress = 90024,


        /// <summary>
        /// Paczka - Express (godziny)
        /// </summary>
        [Description("Paczka - Express (godziny)")]
        GlsDePaczkaExpressHour = 90025,

        #endregion

        /// <summary>
        /// Schenker
        /// </summary>
        #region Schenker
        /// <summary>
        /// Data odbioru
        /// </summary>
        [Description("Data odbioru")]
        SchenkerDataOdbioru = 97000,


        /// <summary>
        /// Godzina odbioru - od
        /// </summary>
        [Description("Godzina odbioru - od")]
        SchenkerGodzinaOdbioruOd = 97001,


        /// <summary>
        /// Godzina odbioru - do
        /// </summary>
        [Description("Godzina odbioru - do")]
        SchenkerGodzinaOdbioruDo = 97002,


        /// <summary>
        /// Data doręczenia
        /// </summary>
        [Description("Data doręczenia")]
        SchenkerDataDoreczenia = 97003,


        /// <summary>
        /// Godzina doręczenia - od
        /// </summary>
        [Description("Godzina doręczenia - od")]
        SchenkerGodzinaDoreczeniaOd = 97004,


        /// <summary>
        /// Godzina doręczenia - do
        /// </summary>
        [Description("Godzina doręczenia - do")]
        SchenkerGodzinaDoreczeniaDo = 97005,


        /// <summary>
        /// Odbiorca - numer klienta
        /// </summary>
        [Description("Odbiorca - numer klienta")]
        SchenkerOdbiorcaNumerKlienta = 97006,


        /// <summary>
        /// Odbiorca - nazwa 2
        /// </summary>
        [Description("Odbiorca - nazwa 2")]
        SchenkerOdbiorcaNazwa2 = 97007,


        /// <summary>
        /// Odbiorca - numer lokalizacji
        /// </summary>
        [Description("Odbiorca - numer lokalizacji")]
        SchenkerOdbiorcaLokalizacja = 97008,


        /// <summary>
        /// Odbiorca - numer paletowy
        /// </summary>
        [Description("Odbiorca - numer paletowy")]
        SchenkerOdbiorcaNumerPaletowy = 97009,


        /// <summary>
        /// Odbiorca - NIP
        /// </summary>
        [Description("Odbiorca - NIP")]
        SchenkerOdbiorcaNIP = 97010,


        /// <summary>
        /// Paczka - nazwa towaru
        /// </summary>
        [Description("Paczka - nazwa towaru")]
        SchenkerPaczkaNazwaTowaru = 97011,


        /// <summary>
        /// Paczka - czy niestandard
        /// </summary>
        [Description("Paczka - czy niestandard")]
        SchenkerPaczkaNiestandard = 97012,


        /// <summary>
        /// Paczka - czy piętrowanie
        /// </summary>
        [Description("Paczka - czy piętrowanie")]
        SchenkerPaczkaPietrowanie = 97013,


        /// <summary>
        /// Paczka - identyfikator opakowania
        /// </summary>
        [Description("Paczka - identyfikator opakowania")]
        SchenkerPaczkaIdOpakowania = 97014,


        /// <summary>
        /// Paczka - kod opakowania
        /// </summary>
        [Description("Paczka - kod opakowania")]
        SchenkerPaczkaKodOpakowania = 97015,


        /// <summary>
        /// Paczka - typ zabezpieczenia
        /// </summary>
        [Description("Paczka - typ zabezpieczenia")]
        SchenkerPaczkaTypZabezpieczenia = 97016,


        /// <summary>
        /// Wniesienie
        /// </summary>
        [Description("Wniesienie")]
        SchenkerWniesienie = 97017,


        /// <summary>
        /// Wyładunek
        /// </summary>
        [Description("Wyładunek")]
        SchenkerWyladunek = 97018,


        /// <summary>
        /// Obrót paletami (wycofane)
        /// </summary>
        [Description("Obrót paletami (wycofane)")]
        SchenkerObrotPaletami = 97019,


        /// <summary>
        /// Liczba palet zwrotnych (wycofane)
        /// </summary>
        [Description("Liczba palet zwrotnych (wycofane)")]
        SchenkerLiczbaPaletZwrotnych = 97020,


        /// <summary>
        /// Awizacja do sieci
        /// </summary>
        [Description("Awizacja do sieci")]
        SchenkerAwizacjaDoSieci = 97021,


        /// <summary>
        /// Scedowanie kosztów (wycofana)
        /// </summary>
        [Description("Scedowanie kosztów (wycofana)")]
        SchenkerScedowanieKosztu = 97022,


        /// <summary>
        /// [27] Dokumenty zwrotne (obraz)
        /// </summary>
        [Description("[27] Dokumenty zwrotne (obraz)")]
        SchenkerDokumentyZwrotne = 97023,


        /// <summary>
        /// [27] Dokumenty zwrotne (obraz) - liczba dokumentów
        /// </summary>
        [Description("[27] Dokumenty zwrotne (obraz) - liczba dokumentów")]
        SchenkerDokumentyZwrotneLiczba = 97024,


        /// <summary>
        /// [27] Dokumenty zwrotne (obraz) - typ dokumentów
        /// </summary>
        [Description("[27] Dokumenty zwrotne (obraz) - typ dokumentów")]
        SchenkerDokumentyZwrotneTyp = 97025,


        /// <summary>
        /// [27] Dokumenty zwrotne (obraz) - numer referencyjny
        /// </summary>
        [Description("[27] Dokumenty zwrotne (obraz) - numer referencyjny")]
        SchenkerDokumentyZwrotneReferencja = 97026,


        /// <summary>
        /// Dostawa do 10
        /// </summary>
        [Description("Dostawa do 10")]
        SchenkerDostawaDo10 = 97027,


        /// <summary>
        /// Dostawa na dzień
        /// </summary>
        [Description("Dostawa na dzień")]
        SchenkerDostawaNaDzien = 97028,


        /// <summary>
        /// Dostawa do 13
        /// </summary>
        [Description("Dostawa do 13")]
        SchenkerDostawaDo13 = 97029,


        /// <summary>
        /// Dostawa uzgadniana
        /// </summary>
        [Description("Dostawa uzgadniana")]
        SchenkerDostawaUzgadniana = 97030,


        /// <summary>
        /// Dostawa po 16
        /// </summary>
        [Description("Dostawa po 16")]
        SchenkerDostawaPo16 = 97031,


        /// <summary>
        /// Dostawa do 10 - PREMIUM
        /// </summary>
        [Description("Dostawa do 10 - PREMIUM")]
        SchenkerDostawaDo10Premium = 97032,


        /// <summary>
        /// Dostawa do 13 - PREMIUM
        /// </summary>
        [Description("Dostawa do 13 - PREMIUM")]
        SchenkerDostawaDo13Premium = 97033,


        /// <summary>
        /// System paletowy
        /// </summary>
        [Description("System paletowy")]
        SchenkerSystemPaletowy = 97034,


        /// <summary>
        /// Polecenie odbioru
        /// </summary>
        [Description("Polecenie odbioru")]
        SchenkerPolecenieOdbioru = 97035,


        /// <summary>
        /// Awizacja e-mail odbiorcy
        /// </summary>
        [Description("Awizacja e-mail odbiorcy")]
        SchenkerAwizacjaEmailOdbiorcy = 97036,


        /// <summary>
        /// Awizacja e-mail odbiorcy - e-mail
        /// </summary>
        [Description("Awizacja e-mail odbiorcy - e-mail")]
        SchenkerAwizacjaEmailOdbiorcyEmail = 97037,


        /// <summary>
        /// Awizacja SMS odbiorcy
        /// </summary>
        [Description("Awizacja SMS odbiorcy")]
        SchenkerAwizacjaSMSOdbiorcy = 97038,


        /// <summary>
        /// Awizacja SMS odbiorcy - telefon
        /// </summary>
        [Description("Awizacja SMS odbiorcy - telefon")]
        SchenkerAwizacjaSMSOdbiorcyTelefon = 97039,


        /// <summary>
        /// Odbiór w dniu zlecenia
        /// </summary>
        [Description("Odbiór w dniu zlecenia")]
        SchenkerOdbiorWDniuZlecenia = 97040,


        /// <summary>
        /// Awizacja e-mail nadawcy
        /// </summary>
        [Description("Awizacja e-mail nadawcy")]
        SchenkerAwizacjaEmailNadawcy = 97041,


        /// <summary>
        /// Awizacja e-mail nadawcy - e-mail
        /// </summary>
        [Description("Awizacja e-mail nadawcy - e-mail")]
        SchenkerAwizacjaEmailNadawcyEmail = 97042,


        /// <summary>
        /// Awizacja SMS nadawcy
        /// </summary>
        [Description("Awizacja SMS nadawcy")]
        SchenkerAwizacjaSMSNadawcy = 97043,


        /// <summary>
        /// Awizacja SMS nadawcy - telefon
        /// </summary>
        [Description("Awizacja SMS nadawcy - telefon")]
        SchenkerAwizacjaSMSNadawcyTelefon = 97044,


        /// <summary>
        /// Awizacja telefoniczna odbiorcy
        /// </summary>
        [Description("Awizacja telefoniczna odbiorcy")]
        SchenkerAwizacjaTelefonicznaOdbiorcy = 97045,


        /// <summary>
        /// Awizacja telefoniczna odbiorcy - telefon
        /// </summary>
        [Description("Awizacja telefoniczna odbiorcy - telefon")]
        SchenkerAwizacjaTelefonicznaOdbiorcyTelefon = 97046,


        /// <summary>
        /// Awizacja telefoniczna nadawcy
        /// </summary>
        [Description("Awizacja telefoniczna nadawcy")]
        SchenkerAwizacjaTelefonicznaNadawcy = 97047,


        /// <summary>
        /// Awizacja telefoniczna nadawcy - telefon
        /// </summary>
        [Description("Awizacja telefoniczna nadawcy - telefon")]
        SchenkerAwizacjaTelefonicznaNadawcyTelefon = 97048,


        /// <summary>
        /// Odbiór na dzień
        /// </summary>
        [Description("Odbiór na dzień")]
        SchenkerOdbiorNaDzien = 97049,


        /// <summary>
        /// Odbiór poranek
        /// </summary>
        [Description("Odbiór poranek")]
        SchenkerOdbiorPoranek = 97050,


        /// <summary>
        /// Odbiór popołudnie
        /// </summary>
        [Description("Odbiór popołudnie")]
        SchenkerOdbiorPopoludnie = 97051,


        /// <summary>
        /// Dostawa poranek
        /// </summary>
        [Description("Dostawa poranek")]
        SchenkerDostawaPoranek = 97052,


        /// <summary>
        /// Dostawa popołudnie
        /// </summary>
        [Description("Dostawa popołudnie")]
        SchenkerDostawaPopoludnie = 97053,


        /// <summary>
        /// Winda przy odbiorze (wycofana)
        /// </summary>
        [Description("Winda przy odbiorze (wycofana)")]
        SchenkerWindaPrzyOdbiorze = 97054,


        /// <summary>
        /// Winda przy dostawie (wycofana)
        /// </summary>
        [Description("Winda przy dostawie (wycofana)")]
        SchenkerWindaPrzyDostawie = 97055,


        /// <summary>
        /// Brak 24t przy odbiorze (wycofana)
        /// </summary>
        [Description("Brak 24t przy odbiorze (wycofana)")]
        SchenkerBrak24TOdbior = 97056,


        /// <summary>
        /// Brak 24t przy dostawie (wycofane)
        /// </summary>
        [Description("Brak 24t przy dostawie (wycofane)")]
        SchenkerBrak24TDostawa = 97057,


        /// <summary>
        /// Komentarz
        /// </summary>
        [Description("Komentarz")]
        SchenkerKomentarz = 97058,


        /// <summary>
        /// Instrukcje doręczenia
        /// </summary>
        [Description("Instrukcje doręczenia")]
        SchenkerInstrukcjeDoreczenia = 97059,


        /// <summary>
        /// Numer referencyjny (pojedynczy dokument)
        /// </summary>
        [Description("Numer referencyjny (pojedynczy dokument)")]
        SchenkerReferencjaNumer = 97060,


        /// <summary>
        /// Numer referencyjny - typ (pojedynczy dokument)
        /// </summary>
        [Description("Numer referencyjny - typ (pojedynczy dokument)")]
        SchenkerReferencjaTyp = 97061,


        /// <summary>
        /// System paletowy - liczba palet zwrotnych
        /// </summary>
        [Description("System paletowy - liczba palet zwrotnych")]
        SchenkerSystemPaletowyLiczbaPalet = 97062,


        /// <summary>
        /// Paczka - liczba opakowań
        /// </summary>
        [Description("Paczka - liczba opakowań")]
        SchenkerPaczkaLiczbaOpakowan = 97063,

        /// <summary>
        /// Typ produktu
        /// </summary>
        [Description("Typ produktu")]
        SchenkerTypProduktu = 97064,


        /// <summary>
        /// Format wydruku etykiety
        /// </summary>
        [Description("Format wydruku etykiety")]
        SchenkerFormatWydruku = 97065,


        /// <summary>
        /// Czy przekazać datę doręczenia
        /// </summary>
        [Description("Czy przekazać datę doręczenia")]
        SchenkerUstawDateDoreczenia = 97066,


        /// <summary>
        /// [28] Dokumenty zwrotne (Oryginał)
        /// </summary>
        [Description("[28] Dokumenty zwrotne (Oryginał)")]
        SchenkerDokumentyZwrotneOryginal = 97067,


        /// <summary>
        /// [28] Dokumenty zwrotne (Oryginał) - liczba dokumentów
        /// </summary>
        [Description("[28] Dokumenty zwrotne (Oryginał) - liczba dokumentów")]
        SchenkerDokumentyZwrotneOryginalLiczba = 97068,


        /// <summary>
        /// [28] Dokumenty zwrotne (Oryginał) - typ dokumentów
        /// </summary>
        [Description("[28] Dokumenty zwrotne (Oryginał) - typ dokumentów")]
        SchenkerDokumentyZwrotneOryginalTyp = 97069,


        /// <summary>
        /// [28] Dokumenty zwrotne (Oryginał) - numer referencyjny
        /// </summary>
        [Description("[28] Dokumenty zwrotne (Oryginał) - numer referencyjny")]
        SchenkerDokumentyZwrotneOryginalReferencja = 97070,


        /// <summary>
        /// Numer referencyjny (wiele dokumentów rozdzielonych przecinkiem)
        /// </summary>
        [Description("Numer referencyjny (wiele dokumentów rozdzielonych przecinkiem)")]
        SchenkerReferencjaZbiorczaNumer = 97071,


        /// <summary>
        /// Numer referencyjny - typ (wiele dokumentów - typy rozdzielone przecinkiem). Dozwolone typy w opisie pola: SchenkerReferencjaTyp
        /// </summary>
        [Description("Numer referencyjny - typ (wiele dokumentów - typy rozdzielone przecinkiem). Dozwolone typy w opisie pola: SchenkerReferencjaTyp")]
        SchenkerReferencjaZbiorczaTyp = 97072,

        #endregion

        /// <summary>
        /// GlsHu - Pola własne
        /// </summary>
        #region GlsHu
        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        GlsHuNumerReferencyjny = 99001,


        /// <summary>
        /// Numer referencyjny pobrania
        /// </summary>
        [Description("Numer referencyjny pobrania")]
        GlsHuReferencjaPobrania = 99002,


        /// <summary>
        /// Czy ustawiać datę podjęcia przesyłki
        /// </summary>
        [Description("Czy ustawiać datę podjęcia przesyłki")]
        GlsHuCzyDataPodjecia = 99003,


        /// <summary>
        /// Data podjęcia przesyłki
        /// </summary>
        [Description("Data podjęcia przesyłki")]
        GlsHuDataPodjecia = 99004,


        /// <summary>
        /// Usługa Flex Delivery (FDS)
        /// </summary>
        [Description("Usługa Flex Delivery (FDS)")]
        GlsHuFlexDeliveryFds = 99005,


        /// <summary>
        /// Usługa Flex Delivery (FDS) - adres e-mail
        /// </summary>
        [Description("Usługa Flex Delivery (FDS) - adres e-mail")]
        GlsHuFlexDeliveryFdsEmail = 99006,


        /// <summary>
        /// Usługa Pre Advice (SM2)
        /// </summary>
        [Description("Usługa Pre Advice (SM2)")]
        GlsHuSmsPreAdviceSm2 = 99007,


        /// <summary>
        /// Usługa Pre Advice (SM2) - numer telefonu
        /// </summary>
        [Description("Usługa Pre Advice (SM2) - numer telefonu")]
        GlsHuSmsPreAdviceSm2Telefon = 99008,


        /// <summary>
        /// Usługa Guarantee 24H (24H)
        /// </summary>
        [Description("Usługa Guarantee 24H (24H)")]
        GlsHuGwarancja24H = 99009,


        /// <summary>
        /// Usługa Adresse Only (AOS)
        /// </summary>
        [Description("Usługa Adresse Only (AOS)")]
        GlsHuAddresseOnlyAos = 99010,


        /// <summary>
        /// Usługa Adresse Only (AOS) - osoba odbierająca
        /// </summary>
        [Description("Usługa Adresse Only (AOS) - osoba odbierająca")]
        GlsHuAddresseOnlyAosOsoba = 99011,


        /// <summary>
        /// Usługa Contact (CS1)
        /// </summary>
        [Description("Usługa Contact (CS1)")]
        GlsHuContactCs1 = 99012,


        /// <summary>
        /// Usługa Contact (CS1) - numer telefonu
        /// </summary>
        [Description("Usługa Contact (CS1) - numer telefonu")]
        GlsHuContactCs1Telefon = 99013,


        /// <summary>
        /// Usluga Day Delivery (DDS)
        /// </summary>
        [Description("Usluga Day Delivery (DDS)")]
        GlsHuDayDeliveryDds = 99014,


        /// <summary>
        /// Usluga Day Delivery (DDS) - data
        /// </summary>
        [Description("Usluga Day Delivery (DDS) - data")]
        GlsHuDayDeliveryDdsData = 99015,


        /// <summary>
        /// Usluga Declared parcel value (DPV)
        /// </summary>
        [Description("Usluga Declared parcel value (DPV)")]
        GlsHuDeclaredParcelValueDpv = 99016,


        /// <summary>
        /// Usluga Declared parcel value (DPV) - kwota
        /// </summary>
        [Description("Usluga Declared parcel value (DPV) - kwota")]
        GlsHuDeclaredParcelValueDpvKwota = 99017,


        /// <summary>
        /// Usluga Flex Delivery (FSS)
        /// </summary>
        [Description("Usluga Flex Delivery (FSS)")]
        GlsHuFlexDeliverySmsFss = 99018,


        /// <summary>
        /// Usluga Flex Delivery (FSS) - numer telefonu
        /// </summary>
        [Description("Usluga Flex Delivery (FSS) - numer telefonu")]
        GlsHuFlexDeliverySmsFssTelefon = 99019,


        /// <summary>
        /// Usluga Parcel Shop Delivery (PSD)
        /// </summary>
        [Description("Usluga Parcel Shop Delivery (PSD)")]
        GlsHuParcelShopDeliveryPsd = 99020,


        /// <summary>
        /// Usluga Parcel Shop Delivery (PSD) - kod punktu
        /// </summary>
        [Description("Usluga Parcel Shop Delivery (PSD) - kod punktu")]
        GlsHuParcelShopDeliveryPsdKod = 99021,


        /// <summary>
        /// Usluga Pick and Ship (PSS)
        /// </summary>
        [Description("Usluga Pick and Ship (PSS)")]
        GlsHuPickAndShipPss = 99022,


        /// <summary>
        /// Usluga Saturday (SAT)
        /// </summary>
        [Description("Usluga Saturday (SAT)")]
        GlsHuSaturdaySat = 99023,


        /// <summary>
        /// Usluga Stand By (SBS)
        /// </summary>
        [Description("Usluga Stand By (SBS)")]
        GlsHuStandBySbs = 99024,


        /// <summary>
        /// Usluga Scheduled Delivery  (SDS)
        /// </summary>
        [Description("Usluga Scheduled Delivery  (SDS)")]
        GlsHuScheduledDeliverySds = 99025,


        /// <summary>
        /// Usluga Scheduled Delivery  (SDS) - data początkowa
        /// </summary>
        [Description("Usluga Scheduled Delivery  (SDS) - data początkowa")]
        GlsHuScheduledDeliverySdsFrom = 99026,


        /// <summary>
        /// Usluga Scheduled Delivery  (SDS) - data końcowa
        /// </summary>
        [Description("Usluga Scheduled Delivery  (SDS) - data końcowa")]
        GlsHuScheduledDeliverySdsTo = 99027,


        /// <summary>
        /// Usluga SMS (SM1)
        /// </summary>
        [Description("Usluga SMS (SM1)")]
        GlsHuSmsSm1 = 99028,


        /// <summary>
        /// Usluga SMS (SM1) - treść
        /// </summary>
        [Description("Usluga SMS (SM1) - treść")]
        GlsHuSmsSm1Text = 99029,


        /// <summary>
        /// Usluga SMS (SM1) - numer telefonu
        /// </summary>
        [Description("Usluga SMS (SM1) - numer telefonu")]
        GlsHuSmsSm1Telefon = 99030,


        /// <summary>
        /// Usluga Document Return (SZL)
        /// </summary>
        [Description("Usluga Document Return (SZL)")]
        GlsHuDocumentReturnSzl = 99031,


        /// <summary>
        /// Usluga Document Return (SZL) - numer dokumentu
        /// </summary>
        [Description("Usluga Document Return (SZL) - numer dokumentu")]
        GlsHuDocumentReturnSzlNumer = 99032,


        /// <summary>
        /// Usluga Expres 09 (T09)
        /// </summary>
        [Description("Usluga Expres 09 (T09)")]
        GlsHuExpressT09 = 99033,


        /// <summary>
        /// Usluga Expres 10 (T10)
        /// </summary>
        [Description("Usluga Expres 10 (T10)")]
        GlsHuExpressT10 = 99034,


        /// <summary>
        /// Usluga Expres 12 (T12)
        /// </summary>
        [Description("Usluga Expres 12 (T12)")]
        GlsHuExpressT12 = 99035,


        /// <summary>
        /// Usluga Think Green (TGS)
        /// </summary>
        [Description("Usluga Think Green (TGS)")]
        GlsHuThinkGreenTgs = 99036,


        /// <summary>
        /// Usluga Exchange  (XS)
        /// </summary>
        [Description("Usluga Exchange  (XS)")]
        GlsHuExchangeXs = 99037,

        #endregion

        /// <summary>
        /// InternedXpress - Pola własne
        /// </summary>
        #region InternedXpress
        /// <summary>
        /// Numer zamówienia
        /// </summary>
        [Description("Numer zamówienia")]
        PostIntNumerZamowienia = 102001,

        /// <summary>
        /// Numer paczki klienta
        /// </summary>
        [Description("Numer paczki klienta")]
        PostIntNumerPaczki = 102002,

        /// <summary>
        /// Typ dostawy
        /// </summary>
        [Description("Typ dostawy")]
        PostIntTypDostawy = 102003,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        PostIntUwagi = 102004,

        /// <summary>
        /// Waga całkowita
        /// </summary>
        [Description("Waga całkowita")]
        PostIntWaga = 102005,

        /// <summary>
        /// Liczba paczek
        /// </summary>
        [Description("Liczba paczek")]
        PostIntMiejsc = 102006,

        /// <summary>
        /// Wartość
        /// </summary>
        [Description("Wartość")]
        PostIntWartosc = 102007,

        /// <summary>
        /// Waluta wartości
        /// </summary>
        [Description("Waluta wartości")]
        PostIntWartoscWaluta = 102008,

        /// <summary>
        /// Typ zwrotu
        /// </summary>
        [Description("Typ zwrotu")]
        PostIntTypZwrotu = 102009,

        /// <summary>
        /// Rodzaj doręczenia
        /// </summary>
        [Description("Rodzaj doręczenia")]
        PostIntRodzajDoreczenia = 102010,

        /// <summary>
        /// Towar - marka
        /// </summary>
        [Description("Towar - marka")]
        PostIntTowarMarka = 102011,

        /// <summary>
        /// Towar - wartość
        /// </summary>
        [Description("Towar - wartość")]
        PostIntTowarWartosc = 102012,

        /// <summary>
        /// Towar - waluta wartości
        /// </summary>
        [Description("Towar - waluta wartości")]
        PostIntTowarWartoscWaluta = 102013,

        /// <summary>
        /// Towar - uwagi
        /// </summary>
        [Description("Towar - uwagi")]
        PostIntTowarUwagi = 102014,

        /// <summary>
        /// Odbiorca - typ
        /// </summary>
        [Description("Odbiorca - typ")]
        PostIntOdbiorcaTyp = 102015,

        /// <summary>
        /// Odbiorca - id miasta
        /// </summary>
        [Description("Odbiorca - id miasta")]
        PostIntOdbiorcaMiastoId = 102016,

        /// <summary>
        /// Odbiorca - id ulicy
        /// </summary>
        [Description("Odbiorca - id ulicy")]
        PostIntOdbiorcaUlicaId = 102017,

        /// <summary>
        /// Odbiorca - typ ulicy
        /// </summary>
        [Description("Odbiorca - typ ulicy")]
        PostIntOdbiorcaUlicaTyp = 102018,

        /// <summary>
        /// Odbiorca - dystrykt
        /// </summary>
        [Description("Odbiorca - dystrykt")]
        PostIntOdbiorcaDystrykt = 102019,

        /// <summary>
        /// Odbiorca - id obszaru / regionu
        /// </summary>
        [Description("Odbiorca - id obszaru / regionu")]
        PostIntOdbiorcaObszarId = 102020,

        /// <summary>
        /// Odbiorca - obszar / region
        /// </summary>
        [Description("Odbiorca - obszar / region")]
        PostIntOdbiorcaObszar = 102021,

        /// <summary>
        /// Odbiorca - id oddziału
        /// </summary>
        [Description("Odbiorca - id oddziału")]
        PostIntOdbiorcaOddzialId = 102022,

        /// <summary>
        /// Odbiorca - oddział
        /// </summary>
        [Description("Odbiorca - oddział")]
        PostIntOdbiorcaOddzial = 102023,

        /// <summary>
        /// Odbiorca - numer oddziału
        /// </summary>
        [Description("Odbiorca - numer oddziału")]
        PostIntOdbiorcaOddzialNumer = 102024,

        #endregion

        /// <summary>
        /// CzechLogistic - Pola własne
        /// </summary>
        #region CzechLogistic

        /// <summary>
        /// Numer zbioru
        /// </summary>
        [Description("Numer zbioru")]
        CzechLogisticNumerZbioru = 108001,

        /// <summary>
        /// Numer referencyjny
        /// </summary>
        [Description("Numer referencyjny")]
        CzechLogisticNumerReferencyjny = 108002,

        /// <summary>
        /// Numer zewnętrzny
        /// </summary>
        [Description("Numer zewnętrzny")]
        CzechLogisticNumerZewnetrzny = 108003,

        /// <summary>
        /// Numer WZ
        /// </summary>
        [Description("Numer WZ")]
        CzechLogisticNumerWz = 108004,

        /// <summary>
        /// Id punktu nadania
        /// </summary>
        [Description("Id punktu nadania")]
        CzechLogisticIdPunktuNadania = 108005,

        /// <summary>
        /// Id biura odbioru
        /// </summary>
        [Description("Id biura odbioru")]
        CzechLogisticIdBiuraOdbioru = 108006,

        /// <summary>
        /// Id punktu Geis
        /// </summary>
        [Description("Id punktu Geis")]
        CzechLogisticIdPunktuGeis = 108007,

        #endregion

        /// <summary>
        /// PL-Kurier 20/21 - pola własne.
        /// </summary>
        #region PocztaPolska - PO Valrovia Kurier 20/21
        /// <summary>
        /// Potwierdzenie odbioru przesyłki - liczba
        /// </summary>
        [Description("Potwierdzenie odbioru przesyłki - liczba")]
        PocztaValroviaKurier2021PotwierdzenieOdbioruLiczba = 116001,

        /// <summary>
        /// Potwierdzenie odbioru przesyłki - przekazanie
        /// </summary>
        [Description("Potwierdzenie odbioru przesyłki - przekazanie")]
        PocztaValroviaKurier2021PotwierdzenieOdbioruPrzekazanie = 116002,

        /// <summary>
        /// Wartość
        /// </summary>
        [Description("Wartość")]
        PocztaValroviaKurier2021Wartosc = 116003,

        /// <summary>
        /// Zwrot dokumentów
        /// </summary>
        [Description("Zwrot dokumentów")]
        PocztaValroviaKurier2021ZwrotDokumentow = 116007,

        /// <summary>
        /// Id adresu do zwrotu dokumentów
        /// </summary>
        [Description("Id adresu do zwrotu dokumentów")]
        PocztaValroviaKurier2021ZwrotDokumentowIdAdresu = 116008,

        /// <summary>
        /// Rodzaj EPO
        /// </summary>
        [Description("Rodzaj EPO")]
        PocztaValroviaKurier2021RodzajEpo = 116009,

        /// <summary>
        /// Odbiór w sobotę
        /// </summary>
        [Description("Odbiór w sobotę")]
        PocztaValroviaKurier2021OdbiorWSobote = 116010,

        /// <summary>
        /// Zawartość specjalna
        /// </summary>
        [Description("Zawartość specjalna")]
        PocztaValroviaKurier2021ZawartoscSpecjalna = 116011,

        /// <summary>
        /// Zawartość inna
        /// </summary>
        [Description("Zawartość inna")]
        PocztaValroviaKurier2021ZawartoscInna = 116012,

        /// <summary>
        /// Sprawdzenie zawartości przez odbiorcę
        /// </summary>
        [Description("Sprawdzenie zawartości przez odbiorcę")]
        PocztaValroviaKurier2021SprawdzenieZawartosci = 116013,

        /// <summary>
        /// Do rąk własnych
        /// </summary>
        [Description("Do rąk własnych")]
        PocztaValroviaKurier2021DoRakWlasnych = 116014,

        /// <summary>
        /// Koperta Valrovia
        /// </summary>
        [Description("Koperta Valrovia")]
        PocztaValroviaKurier2021Koperta = 116015,

        /// <summary>
        /// Godzina doręczenia
        /// </summary>
        [Description("Godzina doręczenia")]
        PocztaValroviaKurier2021GodzinaDoreczenia = 116016,

        /// <summary>
        /// Doręczenie w wybranym dniu
        /// </summary>
        [Description("Doręczenie w wybranym dniu")]
        PocztaValroviaKurier2021DoreczenieWWybranymDniu = 116017,

        /// <summary>
        /// Data doręczenia
        /// </summary>
        [Description("Data doręczenia")]
        PocztaValroviaKurier2021DataDoreczenia = 116018,

        /// <summary>
        /// Paczki - ubezpieczenie
        /// </summary>
        [Description("Paczki - ubezpieczenie")]
        PocztaValroviaKurier2021PaczkaUbezpieczenie = 116019,

        /// <summary>
        /// Paczki - wartość
        /// </summary>
        [Description("Paczki - wartość")]
        PocztaValroviaKurier2021PaczkaWartosc = 116020,

        /// <summary>
        /// Paczki - ostrożnie
        /// </summary>
        [Description("Paczki - ostrożnie")]
        PocztaValroviaKurier2021PaczkaOstroznie = 116021,

        /// <summary>
        /// Paczki - ponadgabaryt
        /// </summary>
        [Description("Paczki - ponadgabaryt")]
        PocztaValroviaKurier2021PaczkaPonadgabaryt = 116022,

        /// <summary>
        /// Identyfikator punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Identyfikator punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaKurier2021PunktOdbioruId = 116023,

        /// <summary>
        /// Nazwa punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Nazwa punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaKurier2021PunktOdbioruNazwa = 116024,

        /// <summary>
        /// Kod pocztowy punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Kod pocztowy punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaKurier2021PunktOdbioruKodPocztowy = 116025,

        /// <summary>
        /// Nazwa miejscowości punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Nazwa miejscowości punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaKurier2021PunktOdbioruMiasto = 116026,

        /// <summary>
        /// Adres punktu odbioru z systemu Poczty Polskiej
        /// </summary>
        [Description("Adres punktu odbioru z systemu Poczty Polskiej")]
        PocztaValroviaKurier2021PunktOdbioruUlica = 116027,

        /// <summary>
        /// Id punktu nadania przesyłki
        /// </summary>
        [Description("Id punktu nadania przesyłki")]
        PocztaValroviaKurier2021IdPunktuNadania = 116028,

        #endregion

        #region Packeta - PicksPacks
        /// <summary>
        /// ID Paczki
        /// </summary>
        [Description("ID Paczki")]
        PacketaIdPaczki = 120000,

        /// <summary>
        /// Numer zamówienia
        /// </summary>
        [Description("Numer zamówienia")]
        PacketaNumerZamowienia = 120001,

        /// <summary>
        /// Wartość
        /// </summary>
        [Description("Wartość")]
        PacketaWartosc = 120002,

        /// <summary>
        /// Czy planowane doręczenie
        /// </summary>
        [Description("Czy planowane doręczenie")]
        PacketaCzyPlanDoreczenie = 120003,

        /// <summary>
        /// Data planowanego doręczenia
        /// </summary>
        [Description("Data planowanego doręczenia")]
        PacketaPlanDoreczenie = 120004,

        /// <summary>
        /// Dla doroslych
        /// </summary>
        [Description("Dla doroslych")]
        PacketaDlaDoroslych = 120005,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        PacketaUwagi = 120006,

        /// <summary>
        /// Usługi dodatkowe przewoźnika
        /// </summary>
        [Description("Usługi dodatkowe przewoźnika")]
        PacketaUslugiDodatkowe = 120007,

        /// <summary>
        /// Kod kreskowy klienta
        /// </summary>
        [Description("Kod kreskowy klienta")]
        PacketaKodKreskowyKlienta = 120008,

        /// <summary>
        /// Id punktu odbioru
        /// </summary>
        [Description("Id punktu odbioru")]
        PacketaIdPunktuOdbioru = 120009,

        /// <summary>
        /// Atrybut - koszt dostawy
        /// </summary>
        [Description("Atrybut - koszt dostawy")]
        PacketaAtrybutKoszDostawy = 120010,

        /// <summary>
        /// Atrybut - koszt dostawy EUR
        /// </summary>
        [Description("Atrybut - koszt dostawy EUR")]
        PacketaAtrybutKosztDostawyEUR = 120011,

        /// <summary>
        /// Towar - kraj pochodzenia
        /// </summary>
        [Description("Towar - kraj pochodzenia")]
        PacketaTowarKrajPochodzenia = 120012,

        /// <summary>
        /// Towar - waluta
        /// </summary>
        [Description("Towar - waluta")]
        PacketaTowarWaluta = 120013,

        /// <summary>
        /// Towar - data faktury
        /// </summary>
        [Description("Towar - data faktury")]
        PacketaTowarDataFaktury = 120014,

        /// <summary>
        /// Towar - numer faktury
        /// </summary>
        [Description("Towar - numer faktury")]
        PacketaTowarNumerFaktury = 120015,

        /// <summary>
        /// Towar - książka lub żywność
        /// </summary>
        [Description("Towar - książka lub żywność")]
        PacketaTowarKsiazkaJedzenie = 120016,

        /// <summary>
        /// Towar - związek lotny
        /// </summary>
        [Description("Towar - związek lotny")]
        PacketaTowarZwiazekLotny = 120017,

        /// <summary>
        /// Towar - nazwa EN
        /// </summary>
        [Description("Towar - nazwa EN")]
        PacketaTowarNazwaEN = 120018,

        /// <summary>
        /// Towar - wartość
        /// </summary>
        [Description("Towar - wartość")]
        PacketaTowarWartosc = 120019,

        /// <summary>
        /// Towar - wartość EUR
        /// </summary>
        [Description("Towar - wartość EUR")]
        PacketaWartoscEUR = 120020,

        #endregion

        #region Pharmalink
        /// <summary>
        /// Identyfikator odbiorcy
        /// </summary>
        [Description("Identyfikator odbiorcy")]
        PharmalinkIdOdbiorcy = 155000,

        /// <summary>
        /// Kod obcy odbiorcy
        /// </summary>
        [Description("Kod obcy odbiorcy")]
        PharmalinkKodObcyOdbiorcy = 155001,

        /// <summary>
        /// Nazwa skrócona odbiorcy
        /// </summary>
        [Description("Nazwa skrócona odbiorcy")]
        PharmalinkNazwaSkroconaOdbiorcy = 155002,

        /// <summary>
        /// NIP odbiorcy
        /// </summary>
        [Description("NIP odbiorcy")]
        PharmalinkNIPOdbiorcy = 155003,

        /// <summary>
        /// WLNK
        /// </summary>
        [Description("WLNK")]
        PharmalinkWlnk = 155004,

        /// <summary>
        /// Typ przesyłki
        /// </summary>
        [Description("Typ przesyłki")]
        PharmalinkTypPrzesylki = 155005,

        /// <summary>
        /// Temperatura przewozu
        /// </summary>
        [Description("Temperatura przewozu")]
        PharmalinkTemperaturaPrzewozu = 155006,

        /// <summary>
        /// Numer listu klienta
        /// </summary>
        [Description("Numer listu klienta")]
        PharmalinkNumerListuKlienta = 155007,

        /// <summary>
        /// Data nadania
        /// </summary>
        [Description("Data nadania")]
        PharmalinkDataNadania = 155008,

        /// <summary>
        /// Godzina dostawy
        /// </summary>
        [Description("Godzina dostawy")]
        PharmalinkGodzinaDostawy = 155009,

        /// <summary>
        /// Uwagi
        /// </summary>
        [Description("Uwagi")]
        PharmalinkUwagi = 155010,

        /// <summary>
        /// Uwagi do dostawy
        /// </summary>
        [Description("Uwagi do dostawy")]
        PharmalinkUwagiDostawa = 155011,

        /// <summary>
        /// Uwagi na etykiecie
        /// </summary>
        [Description("Uwagi na etykiecie")]
        PharmalinkUwagiEtykieta = 155012,

        /// <summary>
        /// Dokumenty
        /// </summary>
        [Description("Dokumenty")]
        PharmalinkDokumenty = 155013,

        /// <summary>
        /// MPK
        /// </summary>
        [Description("MPK")]
        PharmalinkMPK = 155014,

        /// <summary>
        /// Id rejestratora temperatury
        /// </summary>
        [Description("Id rejestratora temperatury")]
        PharmalinkIdRejestratora = 155015,

        /// <summary>
        /// Pojemniki
        /// </summary>
        [Description("Pojemniki")]
        PharmalinkPojemniki = 155016,

        /// <summary>
        /// Zwrot dokumentów
        /// </summary>
        [Description("Zwrot dokumentów")]
        PharmalinkZwrotDokumentow = 155017,

        /// <summary>
        /// Liczba dokumentów do zwrotu
        /// </summary>
        [Description("Liczba dokumentów do zwrotu")]
        PharmalinkIloscDokumentowDoZwrotu = 155018,

        /// <summary>
        /// E-mail do preawizacji
        /// </summary>
        [Description("E-mail do preawizacji")]
        PharmalinkPreawizacjaEmail = 155019,

        /// <summary>
        /// Telefon do preawizacji
        /// </summary>
        [Description("Telefon do preawizacji")]
        PharmalinkPreawizacjaTelefon = 155020,

        /// <summary>
        /// E-mail Godziny dostawy
        /// </summary>
        [Description("E-mail Godziny dostawy")]
        PharmalinkGodzinyDostawyEmail = 155021,

        /// <summary>
        /// Liczba palet do zwrotu
        /// </summary>
        [Description("Liczba palet do zwrotu")]
        PharmalinkLiczbaPaletDoZwrotu = 155022,

        /// <summary>
        /// Liczba palet euro do zwrotu
        /// </summary>
        [Description("Liczba palet euro do zwrotu")]
        PharmalinkLiczbaPaletEuroDoZwrotu = 155023,

        /// <summary>
        /// Potwierdzenie PIN-em
        /// </summary>
        [Description("Potwierdzenie PIN-em")]
        PharmalinkPotwierdzeniePIN = 155024,

        /// <summary>
        /// Telefon do potwierdzenia PIN-em
        /// </summary>
        [Description("Telefon do potwierdzenia PIN-em")]
        PharmalinkPotwierdzeniePINTelefon = 155025,

        /// <summary>
        /// E-maildo potwierdzenia PIN-em
        /// </summary>
        [Description("E-maildo potwierdzenia PIN-em")]
        PharmalinkPotwierdzeniePINEmail = 155026,

        /// <summary>
        /// E-mail status
        /// </summary>
        [Description("E-mail status")]
        PharmalinkEmailStatus = 155027,

        /// <summary>
        /// E-mail potwierdzenia wpłaty
        /// </summary>
        [Description("E-mail potwierdzenia wpłaty")]
        PharmalinkEmailPotwierdzeniaWplaty = 155028,

        /// <summary>
        /// Paczki - typ
        /// </summary>
        [Description("Paczki - typ")]
        PharmalinkTypPaczki = 155029,

        /// <summary>
        /// Format  wydruku listu przewozowego
        /// </summary>
        [Description("Format  wydruku listu przewozowego")]
        PharmalinkFormatListu = 155030,

        /// <summary>
        /// Czy pobierać drugi wydruk
        /// </summary>
        [Description("Czy pobierać drugi wydruk")]
        PharmalinkCzyWydrukListu = 155031,

        /// <summary>
        /// Format  drugiego wydruku listu przewozowego
        /// </summary>
        [Description("Format  drugiego wydruku listu przewozowego")]
        PharmalinkFormatDrugiegoListu = 155032,

        #endregion

        #region CzechLogistic - eMag

        /// <summary>
        /// Id zamówienia z platformy eMag
        /// </summary>
        [Description("Id zamóienia z platformy eMag")]
        CzechLogisticEMagIdZamowienia = 157001,

        /// <summary>
        /// Kod kraju platformy eMag z którego pochodzi zamówienie
        /// </summary>
        [Description("Kod kraju platformy eMag z którego pochodzi zamóienie.")]
        CzechLogisticEMagKodKraju = 157002,

        #endregion

        /// <summary>
        /// OlzaLogistic
        /// </summary>
        #region OlzaLogistic - Pola własne

        /// <summary>
        /// Typ przesyłki
        /// </summary>
        [Description("Typ przesyłki")]
        OlzaLogisticTypPrzesylki = 158001,

        /// <summary>
        /// Kod punktu odbioru
        /// </summary>
        [Description("Kod punktu odbioru")]
        OlzaLogisticKodPunktuOdbioru = 158002,

        /// <summary>
        /// Doręczenie w sobotę (SAT)
        /// </summary>
        [Description("Doręczenie w sobotę (SAT)")]
        OlzaLogisticSaturdaySat = 158003,

        /// <summary>
        /// Awizacja telefoniczna (SM2)
        /// </summary>
        [Description("Awizacja telefoniczna (SM2)")]
        OlzaLogisticAwizacjaSm2 = 158004,

        /// <summary>
        /// Express (T12)
        /// </summary>
        [Description("Express (T12)")]
        OlzaLogisticExpressT12 = 158005,

        /// <summary>
        /// Exchange (XS)
        /// </summary>
        [Description("Exchange (XS)")]
        OlzaLogisticExchangeXS = 158006,

        /// <summary>
        /// Doręczenie do 12 (S12)
        /// </summary>
        [Description("Doręczenie do 12 (S12)")]
        OlzaLogisticDelivery12S12 = 158007,

        /// <summary>
        /// Doręczenie do 10 (S10)
        /// </summary>
        [Description("Doręczenie do 10 (S10)")]
        OlzaLogisticDelivery10S10 = 158008,

        /// <summary>
        /// Referencja pobrania
        /// </summary>
        [Description("Referencja pobrania")]
        OlzaLogisticReferencjaPobrania = 158009,

        /// <summary>
        /// Przesyłka paletowa
        /// </summary>
        [Description("Przesyłka paletowa")]
        OlzaLogisticPalletDelivery = 158010,

        /// <summary>
        /// Przesyłka gabarytowa (CSP)
        /// </summary>
        [Description("Przesyłka gabarytowa (CSP)")]
        OlzaLogisticPaczkaGabarytowaCsp = 158011,

        /// <summary>
        /// Numer fererencyjny API (pusty zostanie uzupełniony numerem dokumentu)
        /// </summary>
        [Description("Numer fererencyjny API (pusty zostanie uzupełniony numerem dokumentu)")]
        OlzaLogisticNumerReferencyjny = 158012,

        #endregion

        /// <summary>
        /// Brak pola (komunikat, który nie dotyczy żadnego pola)
        /// </summary>
        [Description("Brak")]
        Brak = 0
    }
}
