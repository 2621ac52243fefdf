namespace DorvaTor.SUBIEKT_GT.MODEL
{
    /*******************//*domyślne zmienne*/
    public class Kdb
    {
        /*******************/ /*Adres*/
        /// <summary>
        /// [ADR_ID]bigint(20), Klucz główny tabeli.
        /// </summary>
        public const string ADR_ID = "ADR_ID";
        /// <summary>
        /// [ADR_TYP_ADRESU]smallint(6), Typ adresu określający strukturę adresu. Np. Odbiorca VAT, Zleceniodawca itd.
        /// </summary>
        public const string ADR_TYP_ADRESU = "ADR_TYP_ADRESU";
        /// <summary>
        /// [ADR_NAZWA]varchar(50), skrócona nazwa adresu(nazwa pojedynczej osoby lub instytucji)
        /// </summary>
        public const string ADR_NAZWA = "ADR_NAZWA";
        /// <summary>
        /// [KOH_NAZWA_GLOWNA]varchar(30), Nazwa główna kontrahenta, pole słownikuje nazwy kontrahentów.
        /// </summary>
        public const string KOH_NAZWA_GLOWNA = "KOH_NAZWA_GLOWNA";
        /// <summary>
        /// [ADR_NAZWA_PELNA]varchar(200), pełna nazwa adresu (wszyscy członkowie zarządu i itd.)
        /// </summary>
        public const string ADR_NAZWA_PELNA = "ADR_NAZWA_PELNA";
        /// <summary>
        /// [ADR_TELEFON]varchar(50), Telefon
        /// </summary>
        public const string ADR_TELEFON = "ADR_TELEFON";
        /// <summary>
        /// [ADR_ULICA]varchar(90),Ulica i numer
        /// </summary>
        public const string ADR_ULICA = "ADR_ULICA";
        /// <summary>
        /// [ADR_NR_DOM]varchar(12),Numer domu.
        /// </summary>
        public const string ADR_NR_DOM = "ADR_NR_DOM";
        /// <summary>
        /// [ADR_NR_LOKAL]varchar(12),Numer lokalu.
        /// </summary>
        public const string ADR_NR_LOKAL = "ADR_NR_LOKAL";
        /// <summary>
        /// [ADR_KOD]varchar(20),Kod pocztowy
        /// </summary>
        public const string ADR_KOD = "ADR_KOD";
        /// <summary>
        /// [ADR_MIEJSCOWOSC]varchar(90),Miejscowosc
        /// </summary>
        public const string ADR_MIEJSCOWOSC = "ADR_MIEJSCOWOSC";
        /// <summary>
        /// [ADR_ADRES]varchar(70), Pole jest wykorzystywane do wyświetlania adresu. Jego wartość jest tworzona na podstawie parametrów adresu: ulica, kod, miasto i kraj.
        /// </summary>
        public const string ADR_ADRES = "ADR_ADRES";
        /// <summary>
        /// [ADR_NIP]varchar(20),NIP kontrahenta z adresu
        /// </summary>
        public const string ADR_NIP = "ADR_NIP";
        /// <summary>
        /// [ADR_KRAJ]varchar(2),Kod kraju
        /// </summary>
        public const string ADR_KRAJ = "ADR_KRAJ";
        /// <summary>
        /// [ADR_KRAJ_NAZWA]varchar(30),Nazwa kraju
        /// </summary>
        public const string ADR_KRAJ_NAZWA = "ADR_KRAJ_NAZWA";


        /*******************/
        /*Dokumenty*/
        /// <summary>
        /// [DOK_ID]bigint(20),Klucz główny tabeli.
        /// </summary>
        public const string DOK_ID = "DOK_ID";
        /// <summary>
        /// [DOK_TYP]smallint(6),Typ dokumentu zdefiniowany m.in. w słowniku Pliki\TypyDokumentów.xml
        /// </summary>
        public const string DOK_TYP = "DOK_TYP";
        /// <summary>
        /// [DOK_PODTYP]smallint(6),Podtyp dokumentu zdefiniowany m.in. w słowniku Plik\PodtypyDokumentów.xml
        /// </summary>
        public const string DOK_PODTYP = "DOK_PODTYP";
        /// <summary>
        /// [DOK_KATEGORIA]varchar(40),Nazwa kategorii dokumentu, pole słownikuje kategorie dokumentów.
        /// </summary>
        public const string DOK_KATEGORIA = "DOK_KATEGORIA";
        /// <summary>
        /// [DOK_KATEGORIA_ID]bigint(20),Id słownikowanego wpisu kategorii.
        /// </summary>
        public const string DOK_KATEGORIA_ID = "DOK_KATEGORIA_ID";
        /// <summary>
        /// [DOK_TYTUL]varchar(90),Pole jest tylko poglądem pola DOK_TYTUL_KU i zawiera tytuł dokumentu w postaci ogólnej.
        /// </summary>
        public const string DOK_TYTUL = "DOK_TYTUL";
        /// <summary>
        /// [DOK_PODTYTUL]varchar(40),Pole jest tylko poglądem pola DOK_PODTYTUL_KU i zawiera podtytuł dokumentu w postaci ogólnej.
        /// </summary>
        public const string DOK_PODTYTUL = "DOK_PODTYTUL";
        /// <summary>
        /// [DOK_DATA_WYST]date,Data wystawienia
        /// </summary>
        public const string DOK_DATA_WYST = "DOK_DATA_WYST";
        /// <summary>
        /// [DOK_DATA_UTWORZENIA]datetime
        /// </summary>
        public const string DOK_DATA_UTWORZENIA = "DOK_DATA_UTWORZENIA";
        /// <summary>
        /// [DOK_DATA_REALIZACJI]date,Data realizacji
        /// </summary>
        public const string DOK_DATA_REALIZACJI = "DOK_DATA_REALIZACJI";
        /// <summary>
        /// [DOK_NR]bigint(20),Numer dokumentu.
        /// </summary>
        public const string DOK_NR = "DOK_NR";
        /// <summary>
        /// [DOK_NR_PELNY]varchar(40),pełny numer dokumentu
        /// </summary>
        public const string DOK_NR_PELNY = "DOK_NR_PELNY";
        /// <summary>
        /// [DOK_NR_PELNY_ORYG]varchar(40),Pełny numer dokumentu zewnętrznego
        /// </summary>
        public const string DOK_NR_PELNY_ORYG = "DOK_NR_PELNY_ORYG";
        /// <summary>
        /// [DOK_ODBIORCA_ID]bigint(20),Id kontrahenta lub pracownika, klucz obcy tabeli [kh__Kontrahent], [pr_Pracownik]
        /// </summary>
        public const string DOK_ODBIORCA_ID = "DOK_ODBIORCA_ID";
        /// <summary>
        /// [DOK_ADR_DOSTAWY_ID]bigint(20),Id adresu z tabeli [kh__Adres] z tym, że wykorzystywany tylko do adresu dostawy
        /// </summary>
        public const string DOK_ADR_DOSTAWY_ID = "DOK_ADR_DOSTAWY_ID";
        /// <summary>
        /// [KOH_ID_RODZAJ]smallint(6),Kontrahent Id rodzaj
        /// </summary>
        public const string KOH_ID_RODZAJ = "KOH_ID_RODZAJ";
        /// <summary>
        /// [DOK_NAZWA]varchar(40),Nazwa odbiorcy, pole słownikuje nazwy odbiorców.
        /// </summary>
        public const string DOK_NAZWA = "DOK_NAZWA";
        /// <summary>
        /// [DOK_NAZWA_PELNA]varchar(200),Pełna nazwa odbiorcy.
        /// </summary>
        public const string DOK_NAZWA_PELNA = "DOK_NAZWA_PELNA";
        /// <summary>
        /// [KOH_NIP]varchar(20),NIP kontrahenta
        /// </summary>
        public const string KOH_NIP = "KOH_NIP";
        /// <summary>
        /// [KOH_IMIE]varchar(20),Imię kontrahenta będącego osbą fizyczną.
        /// </summary>
        public const string KOH_IMIE = "KOH_IMIE";
        /// <summary>
        /// [KOH_NAZWISKO]varchar(50),Nazwisko kontrahenta będącego osoba fizyczną.
        /// </summary>
        public const string KOH_NAZWISKO = "KOH_NAZWISKO";
        /// <summary>
        /// [KOH_REGON]varchar(14)
        /// </summary>
        public const string KOH_REGON = "KOH_REGON";
        /// <summary>
        /// [KOH_PESEL]varchar(11)
        /// </summary>
        public const string KOH_PESEL = "KOH_PESEL";
        /// <summary>
        /// [KOH_CZY_JEDN]smallint(6),Czy kontrahent jest jednostką.
        /// </summary>
        public const string KOH_CZY_JEDN = "KOH_CZY_JEDN";
        /// <summary>
        /// [DOK_WART_BRUTTO]decimal(19,4),Wartość brutto dokumentu(bez zaokrągleń)
        /// </summary>
        public const string DOK_WART_BRUTTO = "DOK_WART_BRUTTO";
        /// <summary>
        /// [DOK_KW_DO_ZAPLATY]decimal(19,4),Kwota do zapłaty
        /// </summary>
        public const string DOK_KW_DO_ZAPLATY = "DOK_KW_DO_ZAPLATY";
        /// <summary>
        /// [DOK_WALUTA]varchar(3),Waluta w której wystawiono dokument
        /// </summary>
        public const string DOK_WALUTA = "DOK_WALUTA";
        /// <summary>
        /// [DOK_KW_KARTA]decimal(19,4),Kwota w tyl. Użyto karty
        /// </summary>
        public const string DOK_KW_KARTA = "DOK_KW_KARTA";
        /// <summary>
        /// [KREDYT_KWOTA]decimal(19,4),Płatność kredytem
        /// </summary>
        public const string KREDYT_KWOTA = "KREDYT_KWOTA";
        /// <summary>
        /// [KREDYT_NAZWA]varchar(30),Kredyt nazwa
        /// </summary>
        public const string KREDYT_NAZWA = "KREDYT_NAZWA";
        /// <summary>
        /// [KREDYT_ID]bigint(20)
        /// </summary>
        public const string KREDYT_ID = "KREDYT_ID";
        /// <summary>
        /// [DOK_KARTA_NAZWA]varchar(40),Rodzaj karty którą użyto przy zapłacie
        /// </summary>
        public const string DOK_KARTA_NAZWA = "DOK_KARTA_NAZWA";
        /// <summary>
        /// [DOK_KARTA_ID]bigint(20)
        /// </summary>
        public const string DOK_KARTA_ID = "DOK_KARTA_ID";
        /// <summary>
        /// [DOK_KW_GOTOWKA]decimal(19,4),Kwota w tyl. W tej walucie
        /// </summary>
        public const string DOK_KW_GOTOWKA = "DOK_KW_GOTOWKA";
        /// <summary>
        /// [DOK_KW_PRZELEW]decimal(19,4),Kwota w tyl. W tej walucie
        /// </summary>
        public const string DOK_KW_PRZELEW = "DOK_KW_PRZELEW";
        /// <summary>
        /// [DOK_KW_PRZEDPLATA]decimal(19,4),Kwota w tyl. W tej walucie
        /// </summary>
        public const string DOK_KW_PRZEDPLATA = "DOK_KW_PRZEDPLATA";
        /// <summary>
        /// [DOK_LI_POZYCJI]int(11),Liczba pozycji w oparciu o indeks
        /// <para>może liczniej być przydatne: [DOK_LI_TOWAROW]decimal(19,4)</para>
        /// </summary>
        public const string DOK_LI_POZYCJI = "DOK_LI_POZYCJI";
        /// <summary>
        /// [UWAGI]longtext,Uwagi na formatce dokumentu(Terminy płatności)
        /// </summary>
        public const string DOK_UWAGI = "UWAGI";
        /// <summary>
        /// [DOK_ODROCZENIE_PLATNOSCI]varchar(6)
        /// </summary>
        public const string DOK_ODROCZENIE_PLATNOSCI = "DOK_ODROCZENIE_PLATNOSCI";
        /// <summary>
        /// [MAGAZYN_SYMBOL]varchar(3),Symbol magazynu z którego wystawiono dokument
        /// </summary>
        public const string MAGAZYN_SYMBOL = "MAGAZYN_SYMBOL";
        /// <summary>
        /// [MAGAZYN_ID]int(11),Id magazynu odczytanego z tabeli [sl__MagazynPodstawowe]
        /// </summary>
        public const string MAGAZYN_ID = "MAGAZYN_ID";
        /// <summary>
        /// [DOK_WAGA]varchar(30)
        /// </summary>
        public const string DOK_WAGA = "DOK_WAGA";
        /// <summary>
        /// [POZ_1_NAZWA]varchar(40),Nazwa towaru h1 pierwszej pozycji
        /// </summary>
        public const string POZ_1_NAZWA = "POZ_1_NAZWA";
        /// <summary>
        /// [DOK_NR_ZRODLOWY]bigint(20),Numer dokumentu macierzystego
        /// </summary>
        public const string DOK_NR_ZRODLOWY = "DOK_NR_ZRODLOWY";
        /// <summary>
        /// [DOK_ZRODLOWY_PELNY]varchar(40),Pełny numer dokumentu macierzystego.
        /// </summary>
        public const string DOK_ZRODLOWY_PELNY = "DOK_ZRODLOWY_PELNY";
        /// <summary>
        /// [DOK_ID_ZRODLOWY]bigint(20),Id dokumentu macierzystego
        /// </summary>
        public const string DOK_ID_ZRODLOWY = "DOK_ID_ZRODLOWY";
        /// <summary>
        /// [DOK_ID_KONCOWY]bigint(20),Id dokumentu do którego został zrealizowany dokument.
        /// </summary>
        public const string DOK_ID_KONCOWY = "DOK_ID_KONCOWY";
        /// <summary>
        /// [DOK_NR_KONCOWY]bigint(20),Numer dokumentu do którego został zrealizowany dokument.
        /// </summary>
        public const string DOK_NR_KONCOWY = "DOK_NR_KONCOWY";
        /// <summary>
        /// [DOK_ZRODLOWY_WYSTAWIL]varchar(4),Wystawiający dokument macierzysty
        /// </summary>
        public const string DOK_ZRODLOWY_WYSTAWIL = "DOK_ZRODLOWY_WYSTAWIL";
        /// <summary>
        /// [DOK_KONCOWY_WYSTAWIL]varchar(4),Wystawiający dokument realizujący
        /// </summary>
        public const string DOK_KONCOWY_WYSTAWIL = "DOK_KONCOWY_WYSTAWIL";
        /// <summary>
        /// [DOK_WYSTAWIL]varchar(4)
        /// </summary>
        public const string DOK_WYSTAWIL = "DOK_WYSTAWIL";
        /// <summary>
        /// [FLAGA_ID]int(11)
        /// </summary>
        public const string DOK_FLAGA_ID = "FLAGA_ID";
        /// <summary>
        /// [FLAGA]varchar(20)
        /// </summary>
        public const string DOK_FLAGA = "FLAGA";
        /// <summary>
        /// [DOK_STATUS]Numer statusu zapisany na fakturze sprzedaży
        /// </summary>
        public const string DOK_STATUS = "DOK_STATUS";
        /// <summary>
        /// [DOK_STATUS_OPIS]varchar(120)
        /// </summary>
        public const string DOK_STATUS_OPIS = "DOK_STATUS_OPIS";
        /// <summary>
        /// [DOK_STATUS_EX]smallint(6),Status ewidencji(czy w ewidencji czy nie)
        /// <para> = 0</para>
        /// <para> = 1 Zatwierdzony</para>
        /// <para> = 2 Anulowany</para>
        /// </summary>
        public const string DOK_STATUS_EX = "DOK_STATUS_EX";
        /// <summary>
        /// [DOK_STATUS_KSIEGOWY]smallint(6),Status księgowy
        /// <para> = 0</para>
        /// <para> = 1 Zatwierdzony</para>
        /// <para> = 2 Anulowany</para>
        /// </summary>
        public const string DOK_STATUS_KSIEGOWY = "DOK_STATUS_KSIEGOWY";
        /// <summary>
        /// [DOK_STATUS_FISKALNY]smallint(6),Status fiskalny
        /// <para> = 0</para>
        /// <para> = 1 Zatwierdzony</para>
        /// <para> = 2 Anulowany</para>
        /// </summary>
        public const string DOK_STATUS_FISKALNY = "DOK_STATUS_FISKALNY";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST01]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST01 = "DOK_EXTFIELD_TEKST01";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST02]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST02 = "DOK_EXTFIELD_TEKST02";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST03]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST03 = "DOK_EXTFIELD_TEKST03";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST04]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST04 = "DOK_EXTFIELD_TEKST04";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST05]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST05 = "DOK_EXTFIELD_TEKST05";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST06]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST06 = "DOK_EXTFIELD_TEKST06";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST07]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST07 = "DOK_EXTFIELD_TEKST07";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST08]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST08 = "DOK_EXTFIELD_TEKST08";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST09]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST09 = "DOK_EXTFIELD_TEKST09";
        /// <summary>
        /// [DOK_EXTFIELD_TEKST10]longtext
        /// </summary>
        public const string DOK_EXTFIELD_TEKST10 = "DOK_EXTFIELD_TEKST10";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK01]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK01 = "DOK_EXTFIELD_SLOWNIK01";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK02]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK02 = "DOK_EXTFIELD_SLOWNIK02";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK03]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK03 = "DOK_EXTFIELD_SLOWNIK03";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK04]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK04 = "DOK_EXTFIELD_SLOWNIK04";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK05]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK05 = "DOK_EXTFIELD_SLOWNIK05";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK06]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK06 = "DOK_EXTFIELD_SLOWNIK06";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK07]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK07 = "DOK_EXTFIELD_SLOWNIK07";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK08]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK08 = "DOK_EXTFIELD_SLOWNIK08";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK09]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK09 = "DOK_EXTFIELD_SLOWNIK09";
        /// <summary>
        /// [DOK_EXTFIELD_SLOWNIK10]bigint(20)
        /// </summary>
        public const string DOK_EXTFIELD_SLOWNIK10 = "DOK_EXTFIELD_SLOWNIK10";


        /*******************/ /*Kontrahenci*/
        /// <summary>
        /// [KOH_SYMBOL]varchar(20)
        /// </summary>
        public const string KOH_SYMBOL = "KOH_SYMBOL";
        /// <summary>
        /// [KOH_EMAIL]varchar(50)
        /// </summary>
        public const string KOH_EMAIL = "KOH_EMAIL";
        /// <summary>
        /// [KOH_ADRES_KORESP]varchar(70)
        /// </summary>
        public const string KOH_ADRES_KORESP = "KOH_ADRES_KORESP";
        /// <summary>
        /// [KOH_ID]bigint(20)
        /// </summary>
        public const string KOH_ID = "KOH_ID";
        /// <summary>
        /// [KOH_CZY_OSOBA]smallint(6),=1 Kontrahent jest osobą
        /// </summary>
        public const string KOH_CZY_OSOBA = "KOH_CZY_OSOBA";
        /// <summary>
        /// [KOH_ADRES_DOSTAWY]varchar(70)
        /// </summary>
        public const string KOH_ADRES_DOSTAWY = "KOH_ADRES_DOSTAWY";
        /// <summary>
        /// [KOH_TELEFON]varchar(30)
        /// </summary>
        public const string KOH_TELEFON = "KOH_TELEFON";


        /*******************/ /*Adres dostawy*/
        /// <summary>
        /// [ADR_DOST_NAZWA]varchar(50), Skrócona nazwa adresu
        /// </summary>
        public const string ADR_DOST_NAZWA = "ADR_DOST_NAZWA";
        /// <summary>
        /// [ADR_DOST_NAZWA_PELNA]varchar(200)
        /// </summary>
        public const string ADR_DOST_NAZWA_PELNAL = "ADR_DOST_NAZWA_PELNAL";
        /// <summary>
        /// [ADR_DOST_PANSWKO_ID]int(11)
        /// </summary>
        public const string ADR_DOST_PANSWKO_ID = "ADR_DOST_PANSWKO_ID";
        /// <summary>
        /// [ADR_DOST_PANSTWO]varchar(30)
        /// </summary>
        public const string ADR_DOST_PANSTWO = "ADR_DOST_PANSTWO";
        /// <summary>
        /// [ADR_DOST_KOD_POCZTOWY]varchar(20)
        /// </summary>
        public const string ADR_DOST_KOD_POCZTOWY = "ADR_DOST_KOD_POCZTOWY";
        /// <summary>
        /// [ADR_DOST_MIASTO]varchar(30)
        /// </summary>
        public const string ADR_DOST_MIASTO = "ADR_DOST_MIASTO";
        /// <summary>
        /// [ADR_DOST_ULICA]varchar(70)
        /// </summary>
        public const string ADR_DOST_ULICA = "ADR_DOST_ULICA";
        /// <summary>
        /// [ADR_DOST_DOM]varchar(12)
        /// </summary>
        public const string ADR_DOST_DOM = "ADR_DOST_DOM";
        /// <summary>
        /// [ADR_DOST_LOKAL]varchar(12)
        /// </summary>
        public const string ADR_DOST_LOKAL = "ADR_DOST_LOKAL";


        /*******************/ /*Adres główny*/
        /// <summary>
        /// [ADR_GL_ID]int(11)
        /// </summary>
        public const string ADR_GL_ID = "ADR_GL_ID";
        /// <summary>
        /// [ADR_GL_NAZWA]varchar(50),Skrócona nazwa adresu
        /// </summary>
        public const string ADR_GL_NAZWA = "ADR_GL_NAZWA";
        /// <summary>
        /// [ADR_GL_NAZWA_PELNA]varchar(200)
        /// </summary>
        public const string ADR_GL_NAZWA_PELNAL = "ADR_GL_NAZWA_PELNAL";
        /// <summary>
        /// [ADR_GL_PANSWKO_ID]int(11)
        /// </summary>
        public const string ADR_GL_PANSWKO_ID = "ADR_GL_PANSWKO_ID";
        /// <summary>
        /// [ADR_GL_PANSTWO]varchar(30)
        /// </summary>
        public const string ADR_GL_PANSTWO = "ADR_GL_PANSTWO";
        /// <summary>
        /// [ADR_GL_KOD_POCZTOWY]varchar(20)
        /// </summary>
        public const string ADR_GL_KOD_POCZTOWY = "ADR_GL_KOD_POCZTOWY";
        /// <summary>
        /// [ADR_GL_MIASTO]varchar(30)
        /// </summary>
        public const string ADR_GL_MIASTO = "ADR_GL_MIASTO";
        /// <summary>
        /// [ADR_GL_ULICA]varchar(70)
        /// </summary>
        public const string ADR_GL_ULICA = "ADR_GL_ULICA";
        /// <summary>
        /// [ADR_GL_DOM]varchar(12)
        /// </summary>
        public const string ADR_GL_DOM = "ADR_GL_DOM";
        /// <summary>
        /// [ADR_GL_LOKAL]varchar(12)
        /// </summary>
        public const string ADR_GL_LOKAL = "ADR_GL_LOKAL";


        /*******************/ /*Adres dokumentu*/
        public static string DOK_ADRH_ID = "DOK_ADRH_ID";
        /// <summary>
        /// From here on the names are static string fields, not const like the ones above. They can
        /// be reassigned at run time, and they cannot be used in switch case labels, attribute
        /// arguments or other constant expressions. Code that switches on a column name has to use
        /// if comparisons for these.
        /// </summary>
        public static string DOK_ADRH_NAZWA = "DOK_ADRH_NAZWA";
        /// <summary>
        /// The document address columns repeat the recipient address as stored on the document
        /// itself. They are separate from the customer's main address (ADR_GL_) and the delivery
        /// address (ADR_DOST_).
        /// </summary>
        public static string DOK_ADRH_KRAJ_KOD = "DOK_ADRH_KRAJ_KOD";
        /// <summary>
        /// Holds the country name, while DOK_ADRH_KRAJ_KOD holds the country code. Keep both in
        /// step when mapping a country.
        /// </summary>
        public static string DOK_ADRH_KRAJ_NAZ = "DOK_ADRH_KRAJ_NAZ";
        /// <summary>
        /// Postal code of the document address, alongside the city, street, house and flat columns
        /// that follow.
        /// </summary>
        public static string DOK_ADRH_KOD = "DOK_ADRH_KOD";
        public static string DOK_ADRH_MIASTO = "DOK_ADRH_MIASTO";
        public static string DOK_ADRH_ULICA = "DOK_ADRH_ULICA";
        public static string DOK_ADRH_NR_DOM = "DOK_ADRH_NR_DOM";
        public static string DOK_ADRH_NR_LOKAL = "DOK_ADRH_NR_LOKAL";
        /// <summary>
        /// Last column of the document address group. A new address column should be added in this
        /// group, using the same DOK_ADRH_ prefix.
        /// </summary>
        public static string DOK_ADRH_TELEFON = "DOK_ADRH_TELEFON";


        /*******************/ /*Pola własne liczbowe*/
        public static string DOK_EXTFIELD_LICZBA01 = "DOK_EXTFIELD_LICZBA01";
        /// <summary>
        /// Numeric custom fields 01 to 10. They match the text (TEKST) and dictionary (SLOWNIK)
        /// custom field columns by number, so field 02 of each kind uses the suffix 02.
        /// </summary>
        public static string DOK_EXTFIELD_LICZBA02 = "DOK_EXTFIELD_LICZBA02";
        public static string DOK_EXTFIELD_LICZBA03 = "DOK_EXTFIELD_LICZBA03";
        public static string DOK_EXTFIELD_LICZBA04 = "DOK_EXTFIELD_LICZBA04";
        public static string DOK_EXTFIELD_LICZBA05 = "DOK_EXTFIELD_LICZBA05";
        public static string DOK_EXTFIELD_LICZBA06 = "DOK_EXTFIELD_LICZBA06";
        public static string DOK_EXTFIELD_LICZBA07 = "DOK_EXTFIELD_LICZBA07";
        public static string DOK_EXTFIELD_LICZBA08 = "DOK_EXTFIELD_LICZBA08";
        public static string DOK_EXTFIELD_LICZBA09 = "DOK_EXTFIELD_LICZBA09";
        /// <summary>
        /// Ten numeric slots in total. The suffix is always two digits, so a name built in code
        /// needs zero padding, for example "DOK_EXTFIELD_LICZBA" + 3.ToString("00") gives
        /// DOK_EXTFIELD_LICZBA03.
        /// </summary>
        public static string DOK_EXTFIELD_LICZBA10 = "DOK_EXTFIELD_LICZBA10";


        /*******************/ /*Pola własne kwotowe*/
        public static string DOK_EXTFIELD_KWOTA01 = "DOK_EXTFIELD_KWOTA01";
        /// <summary>
        /// Amount custom fields 01 to 10. They follow the same numbering and two-digit suffix as
        /// the numeric custom fields above.
        /// </summary>
        public static string DOK_EXTFIELD_KWOTA02 = "DOK_EXTFIELD_KWOTA02";
        public static string DOK_EXTFIELD_KWOTA03 = "DOK_EXTFIELD_KWOTA03";
        public static string DOK_EXTFIELD_KWOTA04 = "DOK_EXTFIELD_KWOTA04";
        public static string DOK_EXTFIELD_KWOTA05 = "DOK_EXTFIELD_KWOTA05";
        public static string DOK_EXTFIELD_KWOTA06 = "DOK_EXTFIELD_KWOTA06";
        public static string DOK_EXTFIELD_KWOTA07 = "DOK_EXTFIELD_KWOTA07";
        public static string DOK_EXTFIELD_KWOTA08 = "DOK_EXTFIELD_KWOTA08";
        public static string DOK_EXTFIELD_KWOTA09 = "DOK_EXTFIELD_KWOTA09";
        /// <summary>
        /// Ten amount slots, the same count as every other custom field group. A name built from a
        /// number outside 1 to 10 matches no field declared here.
        /// </summary>
        public static string DOK_EXTFIELD_KWOTA10 = "DOK_EXTFIELD_KWOTA10";

        /// <summary>
        /// [DOK_LI_TOWAROW]decimal(19,4)
        /// </summary>
        public static string DOK_LI_TOWAROW = "DOK_LI_TOWAROW";
    }
}
