/*
 * Reads and writes library documents and their attached files in a Firebird database, using the
 * shared HistoriaOgolna object for dictionary values, the database gateway, the date format and
 * the culture. Searches build a SELECT on BIBLIOTEKA from optional filters and turn each row into
 * a DokumentBiblioteki. Files are read from PLIK rows tied to a document by object kind and object
 * ID. Each write has a private builder that validates input, reserves a generator ID and returns a
 * parameterised FbCommand, and a public method that runs one command or a list of them. The delete
 * methods shown never remove rows: they clear the active flag and, for files, the stored content.
 */
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.Model.BIBLIOTEKA.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using IBiblioteka = DorvaTor.Model.BIBLIOTEKA.INTERFEJSY.IBiblioteka;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.BIBLIOTEKA
{
    #region SQL

    public class HistoriaBiblioteki : IBiblioteka
    {
        /// <summary>
        /// Shared context that supplies the dictionary values, the database gateway (Baza), and the
        /// date format and culture used when converting rows.
        /// </summary>
        private readonly IHistoriaOgolna HistoriaOgolna;

        public HistoriaBiblioteki(IHistoriaOgolna historia)
        {
            HistoriaOgolna = historia;
        }

        #region DOKUMENT

        /// <summary>
        /// Takes the full list from PobierzWartosciSlownikowe and filters it in memory.
        /// PobierzDokumenty calls this once per search, not once per row.
        /// </summary>
        public List<WartoscSlownika> GetRodzaje()
        {
            // Keeps only values of the dictionary of library document kinds.
            return HistoriaOgolna.PobierzWartosciSlownikowe().Where(x => x.IdSlownika == (int)SlownikDefionowany.RodzajDokumentuBiblioteki).ToList();
        }

        /// <summary>
        /// Copies only the template flag, name and description into the wider search parameters.
        /// The MinValue/MaxValue dates, ID 0 and null list select the filter branch with no date
        /// bounds.
        /// </summary>
        public List<DokumentBiblioteki> WyszukajDokumenty(ParametryWyszukiwaniaDokumentow parametry)
        {
            ParametryWyszukiwaniaWBibliotece par = new ParametryWyszukiwaniaWBibliotece();
            par.TylkoWzorce = parametry.TylkoWzorce;
            par.Nazwa = parametry.Nazwa;
            par.Opis = parametry.Opis;
            return PobierzDokumenty(
                par, DateTime.MinValue, DateTime.MaxValue,
                DateTime.MinValue, DateTime.MaxValue,
                0,
                null);
        }


        /// <summary>
        /// Uses the ID-list branch of the general search. A null or empty list falls through to the
        /// active-records branch, with whatever filters a new parameter object carries by default.
        /// </summary>
        public List<DokumentBiblioteki> PobierzDokumenty(List<int> idDokumentow)
        {
            ParametryWyszukiwaniaWBibliotece par = new ParametryWyszukiwaniaWBibliotece();
            return PobierzDokumenty(
                        par, DateTime.MinValue, DateTime.MaxValue,
                        DateTime.MinValue, DateTime.MaxValue,
                        0, idDokumentow);
        }

        /// <summary>
        /// Pobieranie biblioteki.
        /// </summary>
        /// <param name="parametry">Filtr wyszukiwania</param>
        /// <param name="dataOtrzymaniaOd">Data otrzymania od</param>
        /// <param name="dataOtrzymaniaDo">Data otrzymania do</param>
        /// <param name="dataPrzekazaniaOd">Data przekazania od</param>
        /// <param name="dataPrzekazaniaDo">Data przekazania do</param>
        /// <param name="idDokumentu">Identyfikator wyszukiwanego dokumentu.</param>
        /// <param name="idDokumentow">Lista wyszukiwanych identyfikatorów dokumentów.</param>
        /// <returns>Lista dokumentów.</returns>
        public List<DokumentBiblioteki> PobierzDokumenty(ParametryWyszukiwaniaWBibliotece parametry,
            DateTime dataOtrzymaniaOd, DateTime dataOtrzymaniaDo,
            DateTime dataPrzekazaniaOd, DateTime dataPrzekazaniaDo,
            int idDokumentu, List<int> idDokumentow)
        {
            // Stays empty, never null, when the query returns no rows.
            List<DokumentBiblioteki> result = new List<DokumentBiblioteki>();

            StringBuilder zapytanie = new StringBuilder();

            zapytanie.AppendLine("SELECT * FROM BIBLIOTEKA b ");

            //WARUNKI            
            #region WARUNKI

            //ID DLA JEDNEGO
            if (idDokumentu > 0)
            {
                // Branch priority: a positive single ID wins over the list, and the list wins over
                // the filters. Neither ID branch checks CZY_AKTYWNY, so deactivated documents are
                // also returned for them.
                zapytanie.AppendLine(string.Format(" WHERE b.ID = {0}", idDokumentu));
            }
            //LISTA ID
            else if (idDokumentow != null && idDokumentow.Any())
            {
                // Laczenie.ZlaczKlauzuleIN joins the IDs into the text placed inside IN (...).
                string klauzulaIN = Laczenie.ZlaczKlauzuleIN(idDokumentow);

                zapytanie.AppendLine(" WHERE b.ID IN (" + klauzulaIN + ")");
            }
            else
            {
                //WARUNKI AUDYT (aktywne)
                zapytanie.AppendLine("WHERE b.CZY_AKTYWNY = '1'");

                //DATA OTRZYMANIA ZAKRES
                if (dataOtrzymaniaOd > DateTime.MinValue)
                {
                    // DateTime.MinValue and MaxValue mean "no bound", so only real dates add a
                    // condition. Dates are written as month/day/year with a fixed time: a
                    // from-date with month 3 and day 5 becomes '3/5/<year> 00:00:00'.
                    zapytanie.AppendLine(string.Format("AND b.OTRZ_DATA >= '{0}/{1}/{2} 00:00:00'",
                        dataOtrzymaniaOd.Month, dataOtrzymaniaOd.Day, dataOtrzymaniaOd.Year));
                }

                if (dataOtrzymaniaDo < DateTime.MaxValue)
                {
                    // The upper bound gets 23:59:59, so every time on the last given day still
                    // matches.
                    zapytanie.AppendLine(string.Format("AND b.OTRZ_DATA <= '{0}/{1}/{2} 23:59:59'",
                        dataOtrzymaniaDo.Month, dataOtrzymaniaDo.Day, dataOtrzymaniaDo.Year));

                }
                //DATA PRZEKAZANIA ZAKRES
                if (dataPrzekazaniaOd > DateTime.MinValue)
                {
                    // Applies the same whole-day bounds as the receipt dates, here to PRZEK_DATA.
                    zapytanie.AppendLine(string.Format("AND b.PRZEK_DATA >= '{0}/{1}/{2} 00:00:00'",
                        dataPrzekazaniaOd.Month, dataPrzekazaniaOd.Day, dataPrzekazaniaOd.Year));
                }

                if (dataPrzekazaniaDo < DateTime.MaxValue)
                {
                    zapytanie.AppendLine(string.Format("AND b.PRZEK_DATA <= '{0}/{1}/{2} 23:59:59'",
                        dataPrzekazaniaDo.Month, dataPrzekazaniaDo.Day, dataPrzekazaniaDo.Year));
                }
                //POZOSTAŁE PARAMETRY
                if (parametry != null)
                {
                    //WYŁĄCZNIE WZORCE
                    if (parametry.TylkoWzorce)
                    {
                        // When the flag is false no condition is added, so templates and ordinary
                        // documents both match.
                        zapytanie.AppendLine("AND b.CZY_WZORZEC = '1'");
                    }

                    //NAZWA
                    if (!string.IsNullOrWhiteSpace(parametry.Nazwa))
                    {
                        // Each text filter uses LIKE with the value as given after quote doubling.
                        // No wildcards are added here, so without % from the caller the pattern
                        // matches only the full value. Blank or whitespace-only values add no
                        // condition.
                        zapytanie.AppendLine("AND b.NAZWA LIKE '" + Cytuj(parametry.Nazwa) + "'");
                    }

                    //OPIS
                    if (!string.IsNullOrWhiteSpace(parametry.Opis))
                    {
                        zapytanie.AppendLine("AND b.OPIS LIKE '" + Cytuj(parametry.Opis) + "'");
                    }

                    //RODZAJ
                    if (parametry.IdRodzaju > 0)
                    {
                        // A zero or negative kind ID adds no kind filter.
                        zapytanie.AppendLine(string.Format("AND b.RODZAJ = {0}",
                            parametry.IdRodzaju));
                    }

                    //NAZWA NADAWCY
                    if (!string.IsNullOrWhiteSpace(parametry.NazwaNadawcy))
                    {
                        // The sender and recipient filters follow the same LIKE rule, on the
                        // OTRZ_* and PRZEK_* columns.
                        zapytanie.AppendLine("AND b.OTRZ_NAZWA LIKE '" + Cytuj(parametry.NazwaNadawcy) + "'");
                    }

                    //EMAIL NADAWCY
                    if (!string.IsNullOrWhiteSpace(parametry.EmailNadawcy))
                    {
                        zapytanie.AppendLine("AND b.OTRZ_EMAIL LIKE '" + Cytuj(parametry.EmailNadawcy) + "'");
                    }

                    //ADRES NADAWCY
                    if (!string.IsNullOrWhiteSpace(parametry.AdresNadawcy))
                    {
                        zapytanie.AppendLine("AND b.OTRZ_ADRES LIKE '" + Cytuj(parametry.AdresNadawcy) + "'");
                    }

                    //NAZWA ODBIORCY
                    if (!string.IsNullOrWhiteSpace(parametry.NazwaOdbiorcy))
                    {
                        zapytanie.AppendLine("AND b.PRZEK_NAZWA LIKE '" + Cytuj(parametry.NazwaOdbiorcy) + "'");
                    }

                    //EMAIL ODBIORCY
                    if (!string.IsNullOrWhiteSpace(parametry.EmailOdbiorcy))
                    {
                        zapytanie.AppendLine("AND b.PRZEK_EMAIL LIKE '" + Cytuj(parametry.EmailOdbiorcy) + "'");
                    }

                    //ADRES ODBIORCY
                    if (!string.IsNullOrWhiteSpace(parametry.AdresOdbiorcy))
                    {
                        zapytanie.AppendLine("AND b.PRZEK_ADRES LIKE '" + Cytuj(parametry.AdresOdbiorcy) + "'");
                    }
                }

            }
            #endregion

            // The assembled text is run as is. A null table or zero rows leaves the result empty.
            System.Data.DataTable DaneDokumentu = HistoriaOgolna.Baza.UruchomQuery(zapytanie.ToString());
            if (DaneDokumentu != null && DaneDokumentu.Rows.Count > 0)
            {
                // The kind dictionary is read once per search and passed to every row conversion,
                // so each document can resolve its kind.
                List<WartoscSlownika> Rodzaje = GetRodzaje();
                foreach (DataRow element in DaneDokumentu.Rows)
                {
                    DokumentBiblioteki wynik = DokumentBiblioteki.Konwertuj(
                        element,
                        HistoriaOgolna.FORMAT_DATY,
                        HistoriaOgolna.Kultura,
                        Rodzaje);
                    result.Add(wynik);
                }
            }

            return result;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. Every caller checks IsNullOrWhiteSpace first, so Replace is never called
        /// on null.
        /// </summary>
        private static string Cytuj(string wartosc)
        {
            return wartosc.Replace("'", "''");
        }

        /// <summary>
        /// Builds and runs the insert, then returns the value of the command's ID parameter. That
        /// value came from the generator while the command was built, not from the database after
        /// the insert.
        /// </summary>
        public int DodajDokument(DokumentBiblioteki nowy)
        {
            FbCommand zapytanie = DodajDokumentCmd(nowy);
            HistoriaOgolna.Baza.UruchomNonQuery(zapytanie);
            return Convert.ToInt32(zapytanie.Parameters["ID"].Value);
        }

        /// <summary>
        /// Validation requires a kind with a non-zero ID. A failure is reported through
        /// Historia.ZglosBladWalidacji together with the serialised document.
        /// </summary>
        private FbCommand DodajDokumentCmd(DokumentBiblioteki nowy)
        {
            #region WALIDACJA

            if (nowy.Rodzaj == null || nowy.Rodzaj.ID == 0)
            {
                Historia.ZglosBladWalidacji(
                    "Walidacja - przy dodawaniu dokumentu musi być określony rodzaj",
                    Serializacja.SerializeObjectToString(nowy));
            }

            #endregion

            // Reserving the ID from GEN_BIBLIOTEKA_ID before execution gives callers the new key
            // without another round trip. The document-with-file overload relies on this to link
            // the file.
            int id = HistoriaOgolna.Baza.GenerujId("GEN_BIBLIOTEKA_ID");
            FbCommand cmd = new FbCommand(
                @"INSERT INTO BIBLIOTEKA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_WZORZEC, RODZAJ, OPIS, OTRZ_NAZWA, OTRZ_DATA, OTRZ_EMAIL, OTRZ_ADRES, PRZEK_NAZWA, PRZEK_DATA, PRZEK_EMAIL, PRZEK_ADRES, CZY_AKTYWNY, NAZWA)  VALUES (
                @ID, 
                @DATA_UTWORZENIA, 
                @DATA_MODYFIKACJI, 
                @ID_UZYT_WPR, 
                @ID_UZYT_MOD, 
                @CZY_WZORZEC, 
                @RODZAJ, 
                @OPIS, 
                @OTRZ_NAZWA, 
                @OTRZ_DATA, 
                @OTRZ_EMAIL, 
                @OTRZ_ADRES, 
                @PRZEK_NAZWA, 
                @PRZEK_DATA, 
                @PRZEK_EMAIL, 
                @PRZEK_ADRES, 
                @CZY_AKTYWNY, 
                @NAZWA)");

            // Audit values come straight from nowy.Audyt, so the caller must fill in the dates and
            // user IDs, and Audyt must not be null.
            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", nowy.Audyt.DataUtworzenia);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", nowy.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", nowy.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", nowy.Audyt.IdUzytkownikaModyfikujacego);
            // Boolean flags are stored as the characters '1' and '0', matching the '1' comparisons
            // in the search queries.
            cmd.Parameters.AddWithValue("CZY_WZORZEC", (nowy.CzyWzorzec == true) ? "1" : "0");
            cmd.Parameters.AddWithValue("RODZAJ", nowy.Rodzaj.ID);
            cmd.Parameters.AddWithValue("OPIS", nowy.Opis);
            // A missing sender or recipient object stores empty strings, not nulls, in its name,
            // e-mail and address columns.
            cmd.Parameters.AddWithValue("OTRZ_NAZWA", nowy.OtrzymanoOd?.Nazwa ?? string.Empty);
            cmd.Parameters.AddWithValue("OTRZ_DATA", nowy.DataOtrzymania);
            cmd.Parameters.AddWithValue("OTRZ_EMAIL", nowy.OtrzymanoOd?.Email ?? string.Empty);
            cmd.Parameters.AddWithValue("OTRZ_ADRES", nowy.OtrzymanoOd?.Adres ?? string.Empty);
            cmd.Parameters.AddWithValue("PRZEK_NAZWA", nowy.PrzekazaneDo?.Nazwa ?? string.Empty);
            cmd.Parameters.AddWithValue("PRZEK_DATA", nowy.DataPrzekazania);
            cmd.Parameters.AddWithValue("PRZEK_EMAIL", nowy.PrzekazaneDo?.Email ?? string.Empty);
            cmd.Parameters.AddWithValue("PRZEK_ADRES", nowy.PrzekazaneDo?.Adres ?? string.Empty);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", (nowy.Audyt.CzyAktywny == true) ? "1" : "0");
            cmd.Parameters.AddWithValue("NAZWA", nowy.Nazwa);

            return cmd;
        }

        /// <summary>
        /// Dodanie do biblioteki od razu z plikiem
        /// </summary>
        public int DodajDokument(DokumentBiblioteki nowy, PlikBiblioteki plik)
        {
            // Passes null as the file content.
            return DodajDokument(nowy, plik, null);
        }

        /// <summary>
        /// Order matters: the document command is built first so its pre-generated ID can be
        /// written into the file as the owning object. Both commands are then passed to
        /// UruchomNonQuery in a single call.
        /// </summary>
        public int DodajDokument(DokumentBiblioteki nowy, PlikBiblioteki plik, byte[] zawartosc)
        {
            FbCommand zapytanieDoc = DodajDokumentCmd(nowy);
            int IdDokumentu = Convert.ToInt32(zapytanieDoc.Parameters["ID"].Value);

            // Changes the caller's plik object in place. DodajPlikCmd validation then sees the
            // document's ID and the DokumentBiblioteki kind.
            plik.IdPowiazanegoObiektu = IdDokumentu;
            plik.RodzajPowiazanegoObiektu = RodzajObiektu.DokumentBiblioteki;
            FbCommand zapytaniePlik = DodajPlikCmd(plik, zawartosc);

            List<FbCommand> zapytania = new List<FbCommand>() { zapytanieDoc, zapytaniePlik };
            HistoriaOgolna.Baza.UruchomNonQuery(zapytania);

            return IdDokumentu;
        }

        /// <summary>
        /// Returns true only if UruchomNonQuery reports a positive count, so an ID with no matching
        /// row gives false.
        /// </summary>
        public bool AktualizujDokument(DokumentBiblioteki edytowany)
        {
            FbCommand zapytanie = AktualizujDokumentCmd(edytowany);
            return HistoriaOgolna.Baza.UruchomNonQuery(zapytanie) > 0;
        }

        /// <summary>
        /// Validates the kind and the ID. The UPDATE leaves DATA_UTWORZENIA and ID_UZYT_WPR
        /// untouched, so the creation audit data is kept.
        /// </summary>
        private FbCommand AktualizujDokumentCmd(DokumentBiblioteki edytowany)
        {
            #region WALIDACJA

            if (edytowany.Rodzaj == null || edytowany.Rodzaj.ID == 0)
            {
                Historia.ZglosBladWalidacji(
                    "Walidacja - brak rodzaju dokumentu",
                    Serializacja.SerializeObjectToString(edytowany));
            }
            if (edytowany.ID == 0)
            {
                Historia.ZglosBladWalidacji(
                    "Walidacja - przy aktualizacji musi być ppodany identyfikator",
                    Serializacja.SerializeObjectToString(edytowany));
            }

            #endregion

            FbCommand cmd = new FbCommand(
                @"UPDATE BIBLIOTEKA SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                ID_UZYT_MOD = @ID_UZYT_MOD, 
                CZY_WZORZEC = @CZY_WZORZEC, 
                RODZAJ = @RODZAJ, 
                OPIS = @OPIS, 
                OTRZ_NAZWA = @OTRZ_NAZWA, 
                OTRZ_DATA = @OTRZ_DATA, 
                OTRZ_EMAIL = @OTRZ_EMAIL, 
                OTRZ_ADRES = @OTRZ_ADRES, 
                PRZEK_NAZWA = @PRZEK_NAZWA, 
                PRZEK_DATA = @PRZEK_DATA, 
                PRZEK_EMAIL = @PRZEK_EMAIL, 
                PRZEK_ADRES= @PRZEK_ADRES, 
                CZY_AKTYWNY = @CZY_AKTYWNY, 
                NAZWA = @NAZWA
                WHERE ID = @ID;");

            cmd.Parameters.AddWithValue("ID", edytowany.ID);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", edytowany.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", edytowany.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("CZY_WZORZEC", (edytowany.CzyWzorzec == true) ? "1" : "0");
            cmd.Parameters.AddWithValue("RODZAJ", edytowany.Rodzaj.ID);
            cmd.Parameters.AddWithValue("OPIS", edytowany.Opis);
            cmd.Parameters.AddWithValue("OTRZ_NAZWA", edytowany.OtrzymanoOd?.Nazwa ?? string.Empty);
            cmd.Parameters.AddWithValue("OTRZ_DATA", edytowany.DataOtrzymania);
            cmd.Parameters.AddWithValue("OTRZ_EMAIL", edytowany.OtrzymanoOd?.Email ?? string.Empty);
            cmd.Parameters.AddWithValue("OTRZ_ADRES", edytowany.OtrzymanoOd?.Adres ?? string.Empty);
            cmd.Parameters.AddWithValue("PRZEK_NAZWA", edytowany.PrzekazaneDo?.Nazwa ?? string.Empty);
            cmd.Parameters.AddWithValue("PRZEK_DATA", edytowany.DataPrzekazania);
            cmd.Parameters.AddWithValue("PRZEK_EMAIL", edytowany.PrzekazaneDo?.Email ?? string.Empty);
            cmd.Parameters.AddWithValue("PRZEK_ADRES", edytowany.PrzekazaneDo?.Adres ?? string.Empty);
            // Because CZY_AKTYWNY is written from the edited object, an update can also deactivate
            // or reactivate a document.
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", (edytowany.Audyt.CzyAktywny == true) ? "1" : "0");
            cmd.Parameters.AddWithValue("NAZWA", edytowany.Nazwa);

            return cmd;
        }

        /// <summary>
        /// Soft-deletes the document and clears every file attached to it, both commands in one
        /// batch. Returns true when UruchomNonQuery reports a positive count.
        /// </summary>
        public bool UsunDokument(int idDokumentu, int idUzytkownika)
        {
            List<FbCommand> lista = new List<FbCommand>();
            lista.Add(UsunDokumentCmd(idDokumentu, idUzytkownika));
            lista.Add(UsunPlikiCmd(idDokumentu, idUzytkownika));
            return HistoriaOgolna.Baza.UruchomNonQuery(lista) > 0;
        }

        /// <summary>
        /// Sets CZY_AKTYWNY to '0' and records the current time and the given user as modifier. The
        /// row stays, and can still be fetched by ID.
        /// </summary>
        public FbCommand UsunDokumentCmd(int idDokumentu, int idUzytkownika)
        {
            #region WALIDACJA

            // Only zero is rejected; negative IDs pass this check.
            if (idDokumentu == 0)
            {
                Historia.ZglosBladWalidacji(
                    "Walidacja - przy usuwaniu trzeba podać identyfikator obiektu:" + idDokumentu.ToString(), string.Empty);
            }

            #endregion

            FbCommand cmd = new FbCommand(
            @"UPDATE BIBLIOTEKA SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                ID_UZYT_MOD = @ID_UZYT_MOD, 
                CZY_AKTYWNY = '0'
                WHERE ID = @ID;");

            // DateTime.Now is the local clock of this process, not the clock of the database
            // server.
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            cmd.Parameters.AddWithValue("ID", idDokumentu);

            return cmd;
        }

        #endregion

        #region PLIK

        /// <summary>
        /// Wraps the single ID in a list for the batch overload.
        /// </summary>
        public List<PlikBiblioteki> PobierzPliki(int idDokumentu)
        {
            List<int> idDokumentow = new List<int> { idDokumentu };
            return PobierzPliki(idDokumentow);
        }

        /// <summary>
        /// Returns only active PLIK rows whose object kind is DokumentBiblioteki and whose object
        /// ID is in the list, each converted with the shared culture. No rows gives an empty list.
        /// </summary>
        public List<PlikBiblioteki> PobierzPliki(List<int> idDokumentow)
        {
            List<PlikBiblioteki> wynik = new List<PlikBiblioteki>();

            string klauzulaIN = Laczenie.ZlaczKlauzuleIN(idDokumentow);
            string zapytanie = string.Format(
                @"SELECT * 
FROM PLIK p 
WHERE p.ID_OBIEKTU IN ({0}) 
AND p.RODZAJ_OBIEKTU = {1} 
AND CZY_AKTYWNY = '1'", klauzulaIN, (int)RodzajObiektu.DokumentBiblioteki);

            System.Data.DataTable dane = HistoriaOgolna.Baza.UruchomQuery(zapytanie);
            if (dane != null && dane.Rows.Count > 0)
            {
                foreach (DataRow element in dane.Rows)
                {
                    PlikBiblioteki plik = PlikBiblioteki.Konwertuj(element, HistoriaOgolna.Kultura);
                    wynik.Add(plik);
                }
            }

            return wynik;
        }

        /// <summary>
        /// Dodanie nowego pliku na podstawie pliku w biblitece
        /// </summary>
        public int DodajPlik(PlikBiblioteki plik, byte[] zawartosc)
        {
            // Returns the ID generated while the command was built. The file must already carry
            // its owning object kind and ID.
            FbCommand zapytanie = DodajPlikCmd(plik, zawartosc);
            HistoriaOgolna.Baza.UruchomNonQuery(zapytanie);
            return Convert.ToInt32(zapytanie.Parameters["ID"].Value);
        }

        /// <summary>
        /// Validation requires an owning object kind other than Brak and a non-zero owning ID.
        /// </summary>
        private FbCommand DodajPlikCmd(PlikBiblioteki plik, byte[] zawartosc)
        {
            #region WALIDACJA

            if (plik.RodzajPowiazanegoObiektu == RodzajObiektu.Brak)
            {
                Historia.ZglosBladWalidacji(
                    "Walidacja - przy dodawaniu pliku musi być określony rodzaj obiektu powiązanego",
                    Serializacja.SerializeObjectToString(plik));
            }
            if (plik.IdPowiazanegoObiektu == 0)
            {
                Historia.ZglosBladWalidacji(
                    "Walidacja - przy dodawaniu pliku musi być określone ID obiektu powiązanego",
                    Serializacja.SerializeObjectToString(plik));
            }

            #endregion

            // The ID comes from GEN_PLIK_ID before execution, the same way as for documents.
            int id = HistoriaOgolna.Baza.GenerujId("GEN_PLIK_ID");
            FbCommand cmd = new FbCommand(
                @"INSERT INTO PLIK (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, NAZWA_ORYGINAL, NAZWA_W_ZBIORZE, ROZMIAR, NAZWA, ROZSZERZENIE, ZAWARTOSC, RODZAJ_OBIEKTU, ID_OBIEKTU)  VALUES (
                @ID, 
                @DATA_UTWORZENIA, 
                @DATA_MODYFIKACJI, 
                @ID_UZYT_WPR, 
                @ID_UZYT_MOD, 
                @CZY_AKTYWNY, 
                @NAZWA_ORYGINAL, 
                @NAZWA_W_ZBIORZE, 
                @ROZMIAR, 
                @NAZWA, 
                @ROZSZERZENIE, 
                @ZAWARTOSC, 
                @RODZAJ_OBIEKTU, 
                @ID_OBIEKTU)");

            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", plik.Audyt.DataUtworzenia);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", plik.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", plik.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", plik.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", (plik.Audyt.CzyAktywny == true) ? "1" : "0");
            cmd.Parameters.AddWithValue("NAZWA_ORYGINAL", plik.NazwaOryginalna);
            cmd.Parameters.AddWithValue("NAZWA_W_ZBIORZE", plik.NazwaWArchiwum);
            cmd.Parameters.AddWithValue("ROZMIAR", plik.Rozmiar);
            cmd.Parameters.AddWithValue("NAZWA", plik.Nazwa);
            cmd.Parameters.AddWithValue("ROZSZERZENIE", plik.Rozszerzenie);
            cmd.Parameters.AddWithValue("RODZAJ_OBIEKTU", (int)plik.RodzajPowiazanegoObiektu);
            cmd.Parameters.AddWithValue("ID_OBIEKTU", plik.IdPowiazanegoObiektu);

            // The content parameter is declared with the Binary type explicitly, not through
            // AddWithValue, so the byte array is sent as binary data.
            cmd.Parameters.Add("ZAWARTOSC", FbDbType.Binary);
            cmd.Parameters["ZAWARTOSC"].Value = zawartosc;

            return cmd;
        }

        /// <summary>
        /// Returns true when UruchomNonQuery reports a positive count.
        /// </summary>
        public bool UsunPlik(int idPliku, int idUzytkownika)
        {
            FbCommand zapytanie = UsunPlikCmd(idPliku, idUzytkownika);
            return HistoriaOgolna.Baza.UruchomNonQuery(zapytanie) > 0;
        }

        /// <summary>
        /// Deactivates one file by its own ID and drops its stored content. The metadata row
        /// remains.
        /// </summary>
        private FbCommand UsunPlikCmd(int idPliku, int idUzytkownika)
        {
            FbCommand cmd = new FbCommand(
            @"UPDATE PLIK SET
                CZY_AKTYWNY = '0',
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                ZAWARTOSC = null
                WHERE ID = @ID;");

            cmd.Parameters.AddWithValue("ID", idPliku);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            return cmd;
        }

        /// <summary>
        /// Targets every file owned by the document. Matching on object ID together with the
        /// DokumentBiblioteki kind leaves alone files of other object kinds that share the same ID.
        /// </summary>
        private FbCommand UsunPlikiCmd(int idDokumentu, int idUzytkownika)
        {
            FbCommand cmd = new FbCommand(
            @"UPDATE PLIK SET
                CZY_AKTYWNY = '0',
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                ZAWARTOSC = null
                WHERE ID_OBIEKTU = @ID_OBIEKTU 
                    AND RODZAJ_OBIEKTU = @RODZAJ_OBIEKTU");

            cmd.Parameters.AddWithValue("ID_OBIEKTU", idDokumentu);
            cmd.Parameters.AddWithValue("RODZAJ_OBIEKTU", (int)RodzajObiektu.DokumentBiblioteki);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            return cmd;
        }

        /// <summary>
        /// Returns null when no row matches, when more than one row comes back, or when the content
        /// is NULL, e.g. after UsunPlik or UsunZawartosc cleared it.
        /// </summary>
        public byte[] PobierzZawartosc(int idPliku)
        {
            byte[] result = null;
            string zapytanie = string.Format(
                @"SELECT p.ZAWARTOSC FROM PLIK p WHERE p.ID = {0}", idPliku);


            System.Data.DataTable dane = HistoriaOgolna.Baza.UruchomQuery(zapytanie);
            if (dane != null && dane.Rows.Count == 1 && dane.Rows[0]["ZAWARTOSC"] != DBNull.Value)
            {
                result = (byte[])dane.Rows[0]["ZAWARTOSC"];
            }

            return result;
        }

        /// <summary>
        /// Optymalizacja bazy - samo odcięcie zawartości pliku.
        /// </summary>
        public bool UsunZawartosc(int idPliku, int idUzytkownika)
        {
            FbCommand zapytanie = UsunZawartoscCmd(idPliku, idUzytkownika);
            return HistoriaOgolna.Baza.UruchomNonQuery(zapytanie) > 0;
        }

        private FbCommand UsunZawartoscCmd(int idPliku, int idUzytkownika)
        {
            FbCommand cmd = new FbCommand(
            @"UPDATE PLIK SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                ZAWARTOSC = null
                WHERE ID = @ID;");

            cmd.Parameters.AddWithValue("ID", idPliku);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            return cmd;
        }

        #endregion
    }
    #endregion
}
