/*
 * Static factory of ready-made KomunikatZOpisemException instances for known operational errors.
 * Each method combines a message, often filled with account, file or response details, with an
 * ordered list of help steps shown to the user. Apart from BladPolaczeniaZBazaProstejPaczki, every
 * method passes an empty help link. Most methods are typed as Exception, so callers must cast
 * before using the fluent methods such as DodajKrokPomocy. Step lists restart their numbering
 * after "LUB" lines to present alternative procedures.
 */
using DorvaTor.ModelSTD.COMMON;
using System;
using System.Collections.Generic;
using static System.Environment;
using System.IO;

namespace DorvaTor.ModelSTD.WYJATKI
{
    public class KomunikatZOpisemExceptionFactory
    {
        /// <summary>
        /// Typed as KomunikatZOpisemException, unlike most siblings, so the result can be chained
        /// directly. There is no inner exception, because the condition comes from a missing
        /// account and not from a caught error.
        /// </summary>
        public static KomunikatZOpisemException BrakKontaPrzewoznika()
        {
            return new KomunikatZOpisemException("Nie znaleziono konta kuriera do którego ma być utworzona przesyłka", "", new List<string>()
            {
                "1. Wejdź do zakładki przewoźnika dla którego tworzysz list",
                "2. Otwórz panel ustawień klikając w przycisk USTAWIENIA",
                "3. Uruchom konfigurację kont klikając na przycisk KONTA",
                "4. Dodaj konto dostępowe"
            }, null);
        }

        /// <summary>
        /// The message starts with a numeric code, and the steps walk the user through moving the
        /// shipment set date to today or later. An empty string entry gives a blank line before the
        /// closing note about labels already printed with a past date.
        /// </summary>
        public static Exception PocztaPlanowanaDataNadaniaWPrzeszlosci()
        {
            return new KomunikatZOpisemException("79401: Planowana data nadania jest w przeszłości", "", new List<string>() {
                "1. Wejdź do zakładki POCZTA POLSKA",
                "2. Wybierz konto z którego korzystasz",
                "3. Pobierz bufory (przycisk R)",
                "4. Wybierz zbiór którego używasz",
                "5. Ustaw datę nadania zbioru na dzisiejszą lub późniejszą",
                "6. Uruchom aktualizację danych zbioru przyciskiem ZAKTUALIZUJ",
                "",
                "Jeżeli w zbiorze znajdowały się już jakieś przesyłki, to sprawdź czy na ich etykietach nie ma daty nadania z przeszłości (Poczta może ich nie przyjąć)"
            }, null);
        }

        /// <summary>
        /// The account name appears both in the message and in step 4, so the user knows which
        /// account to fix. A second group of steps, numbered again from 1, covers the case where
        /// the credentials seem correct.
        /// </summary>
        public static Exception PocztaBladAutoryzacji(string nazwaKonta)
        {
            return new KomunikatZOpisemException("Błędny login lub hasło dla konta: " + nazwaKonta, "", new List<string>()
            {
                "1. Wejdź do zakładki POCZTA POLSKA",
                "2. Uruchom panel z ustawieniami kliakając w przycisk USTAWIENIA",
                "3. Uruchom konfigurację kont klikając w przycisk KONTA",
                "4. Wybierz konto: " + nazwaKonta,
                "5. Wprowadź poprawne login i hasło do Elektronicznego Nadawcy",
                "Jeżeli jesteś pewny że wpisane są poprawne dane:",
                "1. Upewnij się że dane dostępowe do konta się nie zmieniły (minęło 30 dni od ostatniej zmiany)",
                "2. Wpisz login i hasło w notatniku a następnie je wstaw (kopiując) aby uepnić się że nie popełniona została literówka"
            }, null);
        }

        /// <summary>
        /// The message has three lines: the fixed text, the account name and the message from the
        /// caught service exception, passed in as a string. No inner exception is attached, so only
        /// that text survives.
        /// </summary>
        public static Exception PocztaWymaganaZmianaHasla(string wexMessage, string kontoNazwa)
        {
            return new KomunikatZOpisemException("Hasło do konta Poczty Polskiej jest nieaktualne i wymaga zmiany" + NewLine + "Konto: " + kontoNazwa + NewLine + wexMessage, "", new List<string>()
            {
                "1. Uruchom Elektroicznego Nadawcę przez przeglądarkę internetową",
                "2. Zmień hasło (najlepiej najpierw wpisać nowe hasło do noatanika i przekleić w przeglądarce)",
                "3. Przejdź w programie DorvaTor2 do zakładki POCZTA POLSKA -> ikona zębatki -> przycisk KONTA",
                "4. Wybierz konto: " + kontoNazwa,
                "5. Wprowadź nowe hasło (najlepiej przekeić z notatnika)",
                "6. Zapisz zmiany i spróbuj ponownie utworzyć list przewozowy."
            }, null);
        }

        /// <summary>
        /// Keeps the caught exception as inner, so GetWszysktieMessage and the stack trace still
        /// reach the original connection failure, while the steps simply advise waiting and
        /// retrying.
        /// </summary>
        public static Exception PocztaNieUdaloSiePolaczycZSerwerem(string wexMessage, Exception inner)
        {
            return new KomunikatZOpisemException("Nie udało się połączyć z serwerm Poczty Polskiej. Możliwe że serwer Poczty jest w tej chwili przeciążony." + NewLine + wexMessage, "", new List<string>()
            {
                "1. Poczekaj klika minut",
                "2. Spróbuj wykonać operację ponownie"
            }, inner);
        }

        /// <summary>
        /// The object number is put in parentheses at the start of the message, and the point data
        /// follows on a new line.
        /// </summary>
        public static Exception PocztaBrakPunktuOdbioru(string numerObiektu, string danePunktu)
        {
            return new KomunikatZOpisemException("(" + numerObiektu + ") Nie znaleziono punktu odbioru Poczty Polskiej" + NewLine + danePunktu, "", new List<string>()
            {
                "1. Przejdź do zakładki POCZTA POLSKA",
                "2. Kliknij na przyicsk POBIERZ PLACÓWKI",
                "3. Poczekaj na pobranie punktów i spróbuj ponownie",
                "Jeżeli nie pomogło:",
                "1. Sprawdź czy taki punkt odbioru funkcjonuje na stronie Poczty Polskiej",
            }, null);
        }

        /// <summary>
        /// The UnauthorizedAccessException is both quoted in the message and kept as inner. The
        /// steps offer three alternatives: running as administrator, sharing the folder, or copying
        /// the scripts by hand with a path file.
        /// </summary>
        public static Exception WfMagBrakUprawnienDoSkopiowaniaPlikow(UnauthorizedAccessException auth)
        {
            return new KomunikatZOpisemException("System Windows odrzucił próbę skopiowania plików do katalogu WAPRO Maga" + NewLine + auth.Message, "", new List<string>()
            {
                "1. Zaloguj się na użytkownika z uprawnieniami administratora",
                "2. Uruchom program DorvaTor jako administrator",
                "3. Uruchom ponownie instalację skrtyptów (WAPRO MAG -> USTAWIENIA -> INST. OPERACJE",
                "LUB/I",
                "1. Udostęnij foler WAPRO MAG innym aplikacjom (na czas instalacji)",
                "2. Uruchom ponownie instalację skrtyptów (WAPRO MAG -> USTAWIENIA -> INST. OPERACJE",
                "LUB",
                "1. Skopiuj do katalogu WAPRO Maga skrypty z folderu instalacyjnego programu DorvaTor",
                "domyślnie: C:\\Program Files (x86)\\RalbeZo\\DorvaTor\\WFMAG\\SKRYPTY",
                "(kopiuj tylko pliki z rozszeżeniem .vbs",
                "2. W katalogu WAPRO Mag umieść plik tekstowy o nazwie 'PP2_app_path.txt' i zapisz w nim ścieżkę bezwzględną (pełną) do programu DorvaTor2",
                "domyślnie: C:\\Program Files (x86)\\RalbeZo\\DorvaTor\\dorvator.exe"
            }, auth);
        }

        /// <summary>
        /// Used when no carrier could be determined for the waybill. The steps point to the working
        /// mode or to the method assigned to the operator.
        /// </summary>
        public static Exception SubiektNexoNieWyznaczonoMetodyEksportu()
        {
            return new KomunikatZOpisemException("Nie udało się ustalić kuriera, do którego ma być utworzny list przewozowy.", "", new List<string>()
            {
                "1. Sprawdź czy wybrany jest odpowiedni TRYB PRACY",
                "LUB",
                "1. Jeżeli używasz sterowania operatorem to sprawdź czy dla danego operatora przypisana została metoda w PP2"
            }, null);
        }

        /// <summary>
        /// The delivery method name is put into the message and into step 2, so the user knows
        /// which mapping to add.
        /// </summary>
        public static Exception SubiektNexoBrakMetodySterowaniaSposobemDostawy(string sposobDostawy)
        {
            return new KomunikatZOpisemException($"Nie wytypowano metody eksportu dla sposobu dostawy: {sposobDostawy}", "", new List<string>()
            {
                "1. Uruchom konfigurację mapowania: SUBIEKT NEXO -> USTAWIENIA -> MAPOWANIE",
                "2. Dodaj mapowanie dla sposobu dosatwy: " + sposobDostawy,
                "3. Spróbuj ponownie"
            }, null);
        }

        /// <summary>
        /// The package symbol and shipment number are each on their own line. The caught exception
        /// is kept as inner. The alternative step group turns on overwriting, so only the last
        /// number remains.
        /// </summary>
        public static Exception SelloBladZapisuNumeruNadawczego(string symbolPaczki, string nrPrzesylki, Exception ex)
        {
            return new KomunikatZOpisemException("Nie udało się zapisać numeru nadawczego w paczce Sello" + NewLine + $"Symbol paczki: {symbolPaczki}" + NewLine + $"Numerz przesyłki: {nrPrzesylki}", "", new List<string>()
            {
                "1. Sprawdź czy w polu numer nadawcy paczki Sello nie ma już zbyt długiej wartości",
                "LUB",
                "1. Włącz nadpisywanie numeru nadawczego (w Sello będzie widoczny tylko jeden (ostatni) numer listu"
            }, ex);
        }

        /// <summary>
        /// Only the full path of the missing label file is reported. No inner exception is
        /// attached, since the caller passes just the FileInfo.
        /// </summary>
        public static Exception BrakPlikuEtykietyDoWydruku(FileInfo plik)
        {
            return new KomunikatZOpisemException("Nie odnaleziono pliku, który miał być wydrukowany: " + NewLine + plik.FullName, "", new List<string>()
            {
                "1. Sprawdź czy podany plik istnieje",
                "2. Wyłącz przekazywanie wydruku do drukarki i sprawdź czy etykiety są otwierane"
            }, null);
        }

        /// <summary>
        /// The file name and the full searched path are both shown, so the user can place the file
        /// there or, in the alternative group, point the configured path to it.
        /// </summary>
        public static Exception BrakPlikuPrzegladarkiPdfDoWydruku(FileInfo plik)
        {
            return new KomunikatZOpisemException("Nie odnaleziono pliku " + plik.Name + NewLine + "Plik ten jest niezbędny do wydruku etykiet."
                + NewLine + "Lokalizacja w której szukaliśmy: " + plik.FullName, "", new List<string>()
            {
                "1. Sprawdź czy podany plik znajduje się w wybranym miejscu",
                "2. Umieść plik w podanej lokalizacji",
                "LUB dla wersji (PREMIUM):",
                "1. Sprawdź czy wprowadzona jest poprawna ścieżka w:",
                "Zakładka ADMINISTRACJA -> zakładka OGÓLNE -> przycisk PROGRAM WYDRUKU"
            }, null);
        }

        /// <summary>
        /// Typed as KomunikatZOpisemException. exception?.Message lets a null argument through,
        /// leaving the message ending with a bare newline; the exception, possibly null, becomes
        /// the inner one.
        /// </summary>
        public static KomunikatZOpisemException BladPrzeladowaniaUstawien(Exception exception)
        {
            return new KomunikatZOpisemException("Przy próbie przeładowania ustawień programu wystąpił bład" + NewLine + exception?.Message, "", new List<string>()
            {
                "1. Sprawdź konfigurację połączenia do bazy z historią",
                "LUB",
                "1. Upewnij się że plik bazy istnieje w ścieżce podanej w knfiguracji",
                "LUB (przy pracy wielostanowiskowej)",
                "1. Upewnij się że jest zainstalowany i uruchomiony serwer Firebird",
                "2. Upewnij się że konfiguracja połączenia ma ustawiony typ serwer (Server)"
            }, exception);
        }

        /// <summary>
        /// Some entries end with NewLine, and one entry is NewLine itself (the ?? "" only guards a
        /// null), which adds blank spacing in the list. The last entry carries the carrier's own
        /// response text under a heading line.
        /// </summary>
        public static Exception PaczkomatyBladAutoryzacji(string trescKomunikatu)
        {
            return new KomunikatZOpisemException("Błąd autoryzacji użytkownika", "", new List<string>()
            {
                "1. Wejdź do zakładki PACZKOMATY / ALLEGRO INPOST",
                "2. Uruchom panel z ustawieniami kliakając w przycisk z ikonką koła zębatego",
                "3. Uruchom konfigurację kont klikając w przycisk KONTA",
                "4. Wybierz konto, z którego korzystasz (lewy górny róg okna) klikając je",
                "5. Sprawdź poprawność wprowadzonych danych" + NewLine,

                "Jeżeli jesteś pewny że wpisane są poprawne dane:",
                "1. Skontaktuj się ze swoim opiekunem - sprawdź czy Twoje konto nie zostało zablokowane",
                "2. Wpisz login i hasło w notatniku a następnie wstaw je (kopiując) aby upewnić się że nie ma literówek" + NewLine,
                (NewLine ?? ""),
                "Treść komunikatu od przewoźnika:" + NewLine + trescKomunikatu
            },
            null);
        }

        /// <summary>
        /// Same message as SubiektNexoNieWyznaczonoMetodyEksportu, but the second step refers to
        /// the per-document mapping instead of the operator assignment.
        /// </summary>
        public static Exception SubiektGtNieWyznaczonoMetodyEksportu()
        {
            return new KomunikatZOpisemException("Nie udało się ustalić kuriera, do którego ma być utworzny list przewozowy.", "", new List<string>()
            {
                "1. Sprawdź czy wybrany jest odpowiedni TRYB PRACY",
                "LUB",
                "1. Jeżeli używasz mapowania / sterowania to sprzewdź czy dla danego dokumentu jest wprowadzone mapowanie"
            }, null);
        }

        /// <summary>
        /// The only method here that sets a non-empty HelpLink, which GetDaneWyjatku then prints.
        /// The first entries are unnumbered notes for each edition before the numbered
        /// configuration steps.
        /// </summary>
        public static Exception BladPolaczeniaZBazaProstejPaczki(Exception exception)
        {
            return new KomunikatZOpisemException("Nie udało się połączyć z bazą danych programu DorvaTor2" + NewLine + exception.Message, "http://www.wsparcie.example/2017/06/12/faq-skonfigurowac-prace-wielostanowiskowa-programie-dorvator2/", new List<string>()
            {
                "Dla wersji START: możliwe jest uruchomienie tylko jednej instacji programu",
                "Dla wersji STANDARD: błąd taki może pojawić się w sytuacji gdy inna uruchomiona instancja programu zarezerwowała dostęp do bazy danych",
                "Sprawdź czy każde stanowisko zostało skonfigurowane do pracy wielostanowiskowej",
                "1. Wejdź do zakładki ADMINISTRACJA -> zakładka OGÓLNE",
                "2. Uruchom konfigurację połączenia klikając w przycisk KONF. POŁĄCZENIA",
                "3. Upewnij się że ustawiony jest tryb pracy wielostanowiskowej (wg. informacji zawartej w linku)",
                "Najczęstrzym problemem jest nieprawidłowe ustawienie typu serwera: powinien być równy '0'"
            }, exception);
        }

        /// <summary>
        /// The caller's additional message follows the fixed text on a new line. The caught
        /// exception stays as inner, so its details remain available in logs.
        /// </summary>
        public static Exception BrakDostepuDoRejestru(string wiadomoscDodatkowa, Exception ex)
        {
            return new KomunikatZOpisemException($"Dodawanie informacji do rejestru nie powiodło się.{NewLine}{wiadomoscDodatkowa}", "", new List<string>()
            {
                "1. Uruchom program jako administrator i powtórz kroki",
                "LUB",
                "1. Sprawdź w systemie Windows czy masz poprawnie nadane uprawnienia do edycji rejestru"
            }, ex);
        }
    }
}
