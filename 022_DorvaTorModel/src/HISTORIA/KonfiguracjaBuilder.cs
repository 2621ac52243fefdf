/*
 * Reads and writes the history-database connection settings as a file in the application's
 * settings directory. It also fills a settings object with default values for either a local setup
 * or a remote server setup. Odczytaj and Zapisz each create a new UstawieniaZPliku over the
 * settings directory. The two default-filling methods only change the object they are given and
 * save nothing, so Zapisz has to be called afterwards to keep their values.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.HISTORIA
{
    public static class KonfiguracjaBuilder
    {
        /// <summary>
        /// Konfiguracja połączenia z bazą historii zapisana w katalogu ustawień programu.
        /// </summary>
        public static DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja Odczytaj()
        {
            return new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia))
                .ZPliku<DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja>(DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja.NAZWA_PLIKU);
        }

        public static void Zapisz(DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja konf)
        {
            new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia)).DoPliku(konf);
        }

        /// <summary>
        /// Overwrites the connection fields in place for a local database at the given path and
        /// turns pooling off. PoolMin and PoolMax are not touched, so they keep whatever values the
        /// object already had.
        /// </summary>
        public static void UstawDomyslneLokalne(DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja konf, string domyslnaSciezkaBazy)
        {
            konf.Charset = "UTF8";
            konf.Biblioteka = "fbembed.dll";
            konf.Zrodlo = "localhost";
            konf.Dialekt = "3";
            konf.Port = "3050";
            konf.TypSerwera = "1";
            konf.Uzytkownik = "sysdba";
            konf.Haslo = "masterkey";
            konf.BazaDanych = domyslnaSciezkaBazy;
            konf.Pooling = false;
        }

        /// <summary>
        /// Zrodlo and BazaDanych receive descriptive placeholder text, not a usable address or
        /// path. Pooling is enabled with a range of 0 to 50 connections.
        /// </summary>
        public static void UstawDomyslneSerwer(DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja konf)
        {
            konf.Charset = "UTF8";
            konf.Biblioteka = "";
            konf.Zrodlo = "(IP lub nazwa serwera)";
            konf.Dialekt = "3";
            konf.Port = "3050";
            konf.TypSerwera = "0";
            konf.Uzytkownik = "sysdba";
            konf.Haslo = "masterkey";
            konf.BazaDanych = @"Ścieżka do pliku: PP_DB.FDB (na serwerze)";
            konf.Pooling = true;
            konf.PoolMin = "0";
            konf.PoolMax = "50";
        }
    }
}
