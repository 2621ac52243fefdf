/*
 * Reads and writes the delivery, report and cash-on-delivery payment tables of a Firebird
 * database, and backs up and restores that database, as part of the Historia class. Every query or
 * command goes through Baza, either UruchomQuery for a DataTable or UruchomNonQuery for an
 * affected-row count. The Konwertuj methods of the model types turn each row into an object.
 * Records are never physically deleted here: removal clears CZY_AKTYWNY to '0', and every read
 * filters on the active flag except the single-record lookups by ID. New rows take their IDs from
 * a database generator before the insert runs.
 */
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using FirebirdSql.Data.Services;
using DorvaTor.Model.POBRANIA;
using DorvaTor.Model.RAPORTY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.DOSTAWY;

namespace DorvaTor.Model.HISTORIA
{
    public partial class Historia : HistoriaPp, ILogowanieUzytkownika, IUzytkownicyPoLoginie,
        IUzytkownicyPoPinie, IUzytkownicyPoKodzie, IHistoriaUprawnienia, IBazaDostaw, IHistoriaSlowniki, IHistoriaSlownikiOdczyt,
        IHistoriaStawkiPodatkow, IHistoriaKraje, IhistoriaPobieranieKrajow, IHistoriaSlownikPaczek, IHistoriaList,
        IBazaUstawien, IHistoriaStatusow, IZmianaStatusuNaZamkniety, IHistoriaDodanieStatusuCmd, IRepozytoriumRaportow,
        IZarzadzanieRaportami, IHistoriaPatronService, IHistoriaInPostService, IHistoriaDpd,
        IHistoriaRozliczeniaPobran, IUsuwanieListu, IPobieraListyHistoryczneDoPowiadomien, IHistoriaDaneUzytkownika,
        IHistoriaDaneDoRozliczeniaPobrania, IHistoriaStanyHistoryczne, IHistoriaZapisStanow, IPocztaWyszukiwaniePlacowek, IHistoriaManifest
    {
        /// <summary>
        /// Builds, but does not run, the UPDATE for an edited delivery, so the caller decides when
        /// and on which connection it executes. The modification user comes from edytowana.Audyt,
        /// not from idUzytkownika. ID_NADAWCY and ID_MIEJSCA_DOSTAWY are always written as 0, so
        /// only the text sender name and delivery place are kept.
        /// </summary>
        private FbCommand AktualizujDostaweCmd(Dostawa edytowana, int idUzytkownika)
        {
            const string query = @"UPDATE DOSTAWA SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                CZY_AKTYWNY = @CZY_AKTYWNY,
                ID_RODZAJU = @ID_RODZAJU,
                NR_DOK_ZRODLOWEGO = @NR_DOK_ZRODLOWEGO,
                DATA_DOSTAWY = @DATA_DOSTAWY,
                NAZWA_NADAWCY = @NAZWA_NADAWCY,
                ID_NADAWCY = @ID_NADAWCY,
                MIEJSCE_DOSTAWY = @MIEJSCE_DOSTAWY,
                ID_MIEJSCA_DOSTAWY = @ID_MIEJSCA_DOSTAWY,
                PRODUKTY = @PRODUKTY,
                UWAGA = @UWAGA
                WHERE ID = @ID";

            var updateCmd = new FbCommand(query);

            updateCmd.Parameters.AddWithValue("ID", edytowana.ID);
            // The modification time is the client clock at command-build time, not the moment the
            // command later runs.
            updateCmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            updateCmd.Parameters.AddWithValue("ID_UZYT_MOD", edytowana.Audyt.IdUzytkownikaModyfikujacego);
            // The active flag is stored as the characters '1' or '0', the same convention every
            // query in this class filters on.
            updateCmd.Parameters.AddWithValue("CZY_AKTYWNY", edytowana.Audyt.CzyAktywny ? "1" : "0");
            updateCmd.Parameters.AddWithValue("ID_RODZAJU", edytowana.Rodzaj.ID);

            updateCmd.Parameters.AddWithValue("NR_DOK_ZRODLOWEGO", edytowana.NumerDokumentu);
            updateCmd.Parameters.AddWithValue("DATA_DOSTAWY", edytowana.PlanowanaDataPrzybycia);

            updateCmd.Parameters.AddWithValue("NAZWA_NADAWCY", edytowana.NazwaNadawcy);
            updateCmd.Parameters.AddWithValue("ID_NADAWCY", 0);

            updateCmd.Parameters.AddWithValue("MIEJSCE_DOSTAWY", edytowana.MiejsceOdbioru);
            updateCmd.Parameters.AddWithValue("ID_MIEJSCA_DOSTAWY", 0);

            updateCmd.Parameters.AddWithValue("PRODUKTY", edytowana.Produkty);
            updateCmd.Parameters.AddWithValue("UWAGA", edytowana.Uwaga);

            return updateCmd;
        }

        /// <summary>
        /// Soft-deletes a delivery by clearing its active flag and stamping who changed it and
        /// when. It returns true only when at least one row matched the ID; an unknown ID gives
        /// false, not an exception.
        /// </summary>
        public bool UsunDostawe(int idDostawy, int idUzytkownika)
        {
            const string query = @"UPDATE DOSTAWA SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                CZY_AKTYWNY = '0'
                WHERE ID = @ID";

            var updateCmd = new FbCommand(query);

            updateCmd.Parameters.AddWithValue("ID", idDostawy);
            updateCmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            updateCmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            return Baza.UruchomNonQuery(updateCmd) > 0;
        }

        /// <summary>
        /// Pobiera dostawę o podanym identyfikatorze
        /// </summary>
        public DostawaPelna PobierzDostawe(int idDostawy)
        {
            // idDostawy is an int, so interpolating it directly can only produce a numeric
            // literal.
            string querry = $"SELECT d.* FROM DOSTAWA d WHERE d.ID = {idDostawy}";

            DataTable daneDostawy = Baza.UruchomQuery(querry);
            // Exactly one row is the normal case. Zero rows, or a null table from Baza, fall
            // through to return null. More than one row is reported below as a data error.
            if (daneDostawy != null && daneDostawy.Rows.Count == 1)
            {
                Dostawa dostawa = Dostawa.Konwertuj(daneDostawy.Rows[0], WartosciSlownikowe);
                // Statuses are loaded in a second query for the delivery's own ID and the Dostawa
                // object kind. DostawaPelna therefore carries the full status history, unlike
                // WyszukajDostawy, which attaches only the latest status.
                var statusy = PobierzStatusy(dostawa.ID, RodzajObiektu.Dostawa, WartosciSlownikowe);

                return new DostawaPelna { DaneDostawy = dostawa, Statusy = statusy };
            }

            if(daneDostawy != null && daneDostawy.Rows.Count > 1)
            {
                // Duplicate IDs are surfaced to the user as a KomunikatException carrying the row
                // count, instead of silently taking the first row.
                throw new KomunikatException($"W bazie zapisanych jest {daneDostawy.Rows.Count} dostaw o id={idDostawy}");
            }

            return null;
        }

        /// <summary>
        /// Wyszukuje dostawy spełniające określone kryteria
        /// </summary>
        public List<Dostawa> WyszukajDostawy(ParametryWyszukiwaniaDostawy parametry)
        {
            // Builds one SELECT that returns every active delivery together with its single most
            // recent active status. The optional filters are appended as AND clauses only when the
            // matching criterion is set.
            StringBuilder query = new StringBuilder();
            query.AppendLine("SELECT d.*, ");
            // Status columns are aliased with the STAWEW_ prefix so they do not collide with the
            // delivery's own columns from d.* such as ID or UWAGA. StatusWewnetrzny.Konwertuj
            // reads them back using that same prefix.
            query.AppendLine(" stawew.ID AS STAWEW_ID,");
            query.AppendLine(" stawew.DATA_UTWORZENIA AS STAWEW_DATA_UTWORZENIA,");
            query.AppendLine(" stawew.DATA_MODYFIKACJI AS STAWEW_DATA_MODYFIKACJI,");
            query.AppendLine(" stawew.ID_UZYT_WPR AS STAWEW_ID_UZYT_WPR,");
            query.AppendLine(" stawew.ID_UZYT_MOD AS STAWEW_ID_UZYT_MOD,");
            query.AppendLine(" stawew.ID_OBIEKTU AS STAWEW_ID_OBIEKTU,");
            query.AppendLine(" stawew.ID_RODZAJU_OBIEKTU AS STAWEW_ID_RODZAJU_OBIEKTU,");
            query.AppendLine(" stawew.ID_RODZAJU AS STAWEW_ID_RODZAJU,");
            query.AppendLine(" stawew.DATA_STANU AS STAWEW_DATA_STANU,");
            query.AppendLine(" stawew.UWAGA AS STAWEW_UWAGA,");
            query.AppendLine(" stawew.CZY_AKTYWNY AS STAWEW_CZY_AKTYWNY");
            query.AppendLine("FROM DOSTAWA d");
            // LEFT JOIN keeps deliveries that have no status at all; for them every STAWEW_ column
            // is null.
            query.AppendLine($" LEFT JOIN (SELECT s.* FROM STATUS s WHERE s.CZY_AKTYWNY = '1' AND s.ID_RODZAJU_OBIEKTU = {(int)RodzajObiektu.Dostawa})");
            query.AppendLine(" stawew ON (stawew.ID_OBIEKTU = d.ID");
            query.AppendLine($"   AND stawew.ID_RODZAJU_OBIEKTU = {(int)RodzajObiektu.Dostawa}");
            query.AppendLine("   AND stawew.CZY_AKTYWNY ='1'");
            // The correlated subquery picks one status per delivery: the newest DATA_STANU wins,
            // and on equal dates the higher ID wins. This keeps the join from multiplying a
            // delivery into several rows.
            query.AppendLine($"   AND stawew.ID = (SELECT FIRST 1 s.ID FROM STATUS s WHERE s.CZY_AKTYWNY ='1' AND s.ID_OBIEKTU = d.ID AND s.ID_RODZAJU_OBIEKTU = {(int)RodzajObiektu.Dostawa} ORDER BY s.DATA_STANU desc, s.ID desc ))");
            query.AppendLine("WHERE d.CZY_AKTYWNY = '1'");
            if (!string.IsNullOrWhiteSpace(parametry.NumerDokumentu))
            {
                // Single quotes are doubled so the value stays inside the SQL literal. No
                // wildcards are added, so the text is matched as written: without a % supplied by
                // the caller, LIKE acts as an exact match.
                query.AppendLine("AND d.NR_DOK_ZRODLOWEGO LIKE '" + parametry.NumerDokumentu.Replace("'", "''") +"'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.MiejsceDostawy))
            {
                query.AppendLine("AND d.MIEJSCE_DOSTAWY LIKE '" + parametry.MiejsceDostawy.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.NazwaNadawcy))
            {
                query.AppendLine("AND d.NAZWA_NADAWCY LIKE '" + parametry.NazwaNadawcy.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.Produkt))
            {
                query.AppendLine("AND d.PRODUKTY LIKE '" + parametry.Produkt.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.Uwaga))
            {
                query.AppendLine("AND d.UWAGA LIKE '" + parametry.Uwaga.Replace("'", "''") + "'");
            }
            // Zero or a negative value means no filter on the delivery kind; the same convention
            // applies to the status kind below.
            if (parametry.IdRodzaju > 0)
            {
                query.AppendLine($"AND d.ID_RODZAJU = {parametry.IdRodzaju}");
            }
            if (parametry.IdRodzajuStatusu > 0)
            {
                // This matches deliveries that have ever had an active status of the given kind,
                // not only those whose latest status is that kind. The current status shown in the
                // result can therefore differ from the one filtered on.
                query.AppendLine($"AND (SELECT COUNT(*) FROM STATUS s WHERE s.ID_OBIEKTU = d.ID AND s.ID_RODZAJU_OBIEKTU = {(int)RodzajObiektu.Dostawa} AND s.ID_RODZAJU = {parametry.IdRodzajuStatusu} AND s.CZY_AKTYWNY = '1') > 0");
            }
            // DateTime.MinValue, the default for an unset date, means no lower bound. The date is
            // written as a month/day/year literal starting at midnight, so the whole start day is
            // included.
            if (parametry.DataDostawyOd > DateTime.MinValue)
            {
                query.AppendLine($"AND d.DATA_DOSTAWY >= '{parametry.DataDostawyOd.Month}/{parametry.DataDostawyOd.Day}/{parametry.DataDostawyOd.Year} 00:00:00'");
            }
            if (parametry.DataDostawyDo > DateTime.MinValue)
            {
                // The upper bound is the given day at 23:59:59 with a strict less-than. A delivery
                // stamped 23:59:59 or later on that day is therefore excluded. Only the date part
                // of DataDostawyDo is used; its time is ignored.
                query.AppendLine($"AND d.DATA_DOSTAWY < '{parametry.DataDostawyDo.Month}/{parametry.DataDostawyDo.Day}/{parametry.DataDostawyDo.Year} 23:59:59'");
            }

            DataTable daneDostaw = Baza.UruchomQuery(query.ToString());
            if (daneDostaw != null && daneDostaw.Rows.Count > 0)
            {
                List<Dostawa> wynik = new List<Dostawa>();
                foreach (DataRow wiersz in daneDostaw.Rows)
                {
                    Dostawa dostawa = Dostawa.Konwertuj(wiersz, WartosciSlownikowe);
                    dostawa.Status = StatusWewnetrzny.Konwertuj(wiersz, WartosciSlownikowe, "STAWEW_");
                    wynik.Add(dostawa);
                }
                return wynik;
            }

            // No match, or a null table, yields an empty list rather than null.
            return new List<Dostawa>();
        }        

        /// <summary>
        /// Finds active deliveries imported from an outside source, identified by the source kind,
        /// the source database name and the record IDs in that source. It returns the lighter
        /// InformacjaODostawie objects without statuses.
        /// </summary>
        public List<InformacjaODostawie> WyszukajDostawy(List<int> idRekordow, Zrodlo zrodlo, string nazwaBazy)
        {
            StringBuilder query = new StringBuilder();
            query.AppendLine("SELECT d.* ");
            query.AppendLine("FROM DOSTAWA d");
            query.AppendLine("WHERE d.CZY_AKTYWNY = '1'");
            // Laczenie.ZlaczKlauzuleIN renders the ID list into the contents of the IN (...)
            // clause.
            query.AppendLine($" AND d.ID_ZRODLA IN (" + Laczenie.ZlaczKlauzuleIN(idRekordow) + ")");
            // The database name is quote-escaped like the text filters above.
            query.AppendLine($" AND d.BAZA_ZRODLA = '" + nazwaBazy?.Replace("'", "''") + "'");
            query.AppendLine($" AND d.ZRODLO = {(int)zrodlo}");

            DataTable daneDostaw = Baza.UruchomQuery(query.ToString());
            if (daneDostaw != null && daneDostaw.Rows.Count > 0)
            {
                List<InformacjaODostawie> wynik = new List<InformacjaODostawie>();
                foreach (DataRow wiersz in daneDostaw.Rows)
                {
                    InformacjaODostawie dostawa = InformacjaODostawie.Konwertuj(wiersz);                                      
                    wynik.Add(dostawa);
                }
                return wynik;
            }

            return new List<InformacjaODostawie>();
        }

        /// <summary>
        /// Always throws: it builds a message from the operation name, a blank line, a separator
        /// and the object description, and raises it as an InvalidOperationException. It never
        /// returns normally.
        /// </summary>
        public static void ZglosBladWalidacji(string operacja, string obiekt)
        {
            StringBuilder komunikat = new StringBuilder();
            komunikat.AppendLine("Walidacja: " + operacja);
            komunikat.AppendLine(string.Empty);
            komunikat.AppendLine("--------------- OBIEKT -------------");
            komunikat.AppendLine(obiekt);
            throw new InvalidOperationException(komunikat.ToString());
        }

        #region IBazaDanychDostawy

        /// <summary>
        /// Runs a Firebird backup of the database behind GetConnectionString into the given file.
        /// The call is synchronous, and entries before and after it are logged as important
        /// information so the log marks both the start and the end of the backup.
        /// </summary>
        public void ZapiszKopieZapasowa(string sciezkaDoPliku)
        {            
            Loger.Instance.ZalogujWaznaInformacje("Rozpoczęto tworzenie kopii zapasowej do: " + sciezkaDoPliku);

            FbBackup backup = new FbBackup();
            backup.ConnectionString = GetConnectionString();
            backup.BackupFiles.Add(new FbBackupFile(sciezkaDoPliku, 4096));
            backup.Verbose = true;
            // IgnoreLimbo tells the backup to skip limbo transactions instead of stopping on them.
            backup.Options = FbBackupFlags.IgnoreLimbo;
            backup.Execute();

            Loger.Instance.ZalogujWaznaInformacje("Zakonczenie tworzenie kopii zapasowej w: " + sciezkaDoPliku);
        }

        /// <summary>
        /// Restores the database from a backup file into the database named by GetConnectionString.
        /// Create together with Replace means an existing database at that location is overwritten.
        /// The restored database uses a 4096-byte page size.
        /// </summary>
        public void PrzywrocZPliku(string ofdFileName)
        {        
            Loger.Instance.ZalogujWaznaInformacje("Rozpoczęto przywracanie bazy");

            FbRestore restore = new FbRestore
            {
                ConnectionString = GetConnectionString(),
                BackupFiles = { new FbBackupFile(ofdFileName, 4096) },
                Verbose = true,
                PageSize = 4096,
                Options = FbRestoreFlags.Create | FbRestoreFlags.Replace
            };
            restore.Execute();

            Loger.Instance.ZalogujWaznaInformacje("Zakończono przywracanie bazy");
        }

        #endregion

        #region IBazaRaportow
        
        /// <summary>
        /// Returns every active report definition. Dates are parsed with FORMAT_DATY, and the
        /// result is an empty list when nothing is found.
        /// </summary>
        public List<Raport> PobierzRaporty()
        {
            List<Raport> wynik = new List<Raport>();
            string query = $"SELECT * FROM RAPORTY WHERE CZY_AKTYWNY = '1'";

            DataTable daneRaportu = Baza.UruchomQuery(query);
            if (daneRaportu != null && daneRaportu.Rows.Count > 0)
            {
                foreach (DataRow wiersz in daneRaportu.Rows)
                {
                    Raport raport =Raport.Konwertuj(wiersz, FORMAT_DATY);
                    wynik.Add(raport);
                }
            }

            return wynik;
        }

        /// <summary>
        /// Loads one report by ID without checking the active flag, so a soft-deleted report can
        /// still be read. Zero rows give null; more than one row throws.
        /// </summary>
        public Raport PobierzRaport(int idRaportu)
        {
            string query = $"SELECT * FROM RAPORTY WHERE ID =" + idRaportu;

            DataTable daneRaportu = Baza.UruchomQuery(query);
            if (daneRaportu != null && daneRaportu.Rows.Count == 1)
            {
                return Raport.Konwertuj(daneRaportu.Rows[0], FORMAT_DATY);
            }

            if (daneRaportu != null && daneRaportu.Rows.Count > 1)
            {
                throw new Exception($"W bazie znalezionow wiele ({daneRaportu.Rows.Count}) raportów o id={idRaportu}");
            }

            return null;
        }

        /// <summary>
        /// Runs the given SQL text as is and returns its raw table. The stored report queries are
        /// executed this way.
        /// </summary>
        public DataTable WykonajRaport(string zapytanie)
        {
            return Baza.UruchomQuery(zapytanie);
        }

        #endregion

        #region IRepozytoriumRaportow

        /// <summary>
        /// Takes the next value of GEN_RAPORTY_ID before inserting. The generator advances even if
        /// the insert then fails, so IDs can have gaps. Returns the new ID, or 0 when no row was
        /// inserted.
        /// </summary>
        public int DodajRaport(Raport nowyRaport)
        {
            int id = Baza.GenerujId("GEN_RAPORTY_ID");

            FbCommand insertCmd = new FbCommand(
                @"INSERT INTO RAPORTY(ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, NAZWA, OPIS, ZAPYTANIE, CZY_AKTYWNY, DOSTEP)
                     VALUES(
                    @ID,
                    @DATA_UTWORZENIA,
                    @DATA_MODYFIKACJI,
                    @ID_UZYT_WPR,
                    @ID_UZYT_MOD,
                    @NAZWA,
                    @OPIS,
                    @ZAPYTANIE,
                    @CZY_AKTYWNY,
                    @DOSTEP)");

            insertCmd.Parameters.AddWithValue("ID", id);
            // Creation and modification dates and both user IDs come from the caller's Audyt
            // object and are not stamped here.
            insertCmd.Parameters.AddWithValue("DATA_UTWORZENIA", nowyRaport.Audyt.DataUtworzenia);
            insertCmd.Parameters.AddWithValue("DATA_MODYFIKACJI", nowyRaport.Audyt.DataModyfikacji);
            insertCmd.Parameters.AddWithValue("ID_UZYT_WPR",nowyRaport.Audyt.IdUzytkownikaWprowadzajacego);
            insertCmd.Parameters.AddWithValue("ID_UZYT_MOD", nowyRaport.Audyt.IdUzytkownikaModyfikujacego);
            insertCmd.Parameters.AddWithValue("NAZWA", nowyRaport.Nazwa);
            insertCmd.Parameters.AddWithValue("OPIS", nowyRaport.Opis);
            insertCmd.Parameters.AddWithValue("CZY_AKTYWNY", nowyRaport.Audyt.CzyAktywny ? "1" : "0");
            insertCmd.Parameters.AddWithValue("DOSTEP", (int)nowyRaport.Dostep);

            // The SQL text is stored as binary UTF-8 bytes rather than as a string parameter. A
            // null query is saved as an empty byte array, never as NULL.
            insertCmd.Parameters.Add("ZAPYTANIE", FbDbType.Binary);
            insertCmd.Parameters["ZAPYTANIE"].Value = System.Text.Encoding.UTF8.GetBytes(nowyRaport.ZapytanieSql ?? string.Empty);

            int wynik = Baza.UruchomNonQuery(insertCmd);
            return wynik > 0 ? id : 0 ;            
        }

        /// <summary>
        /// Overwrites the editable columns of a report. DATA_UTWORZENIA and ID_UZYT_WPR are left
        /// untouched, so the original creation audit survives. The modification date is taken from
        /// Audyt, not from the clock.
        /// </summary>
        public bool AktualizujRaport(Raport edytowanyRaport)
        {
            FbCommand updateCmd = new FbCommand(
                @"UPDATE RAPORTY SET
                    DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                    ID_UZYT_MOD = @ID_UZYT_MOD,
                    NAZWA = @NAZWA,
                    OPIS = @OPIS,
                    ZAPYTANIE = @ZAPYTANIE,
                    CZY_AKTYWNY = @CZY_AKTYWNY,
                    DOSTEP = @DOSTEP
                WHERE ID = @ID");

            updateCmd.Parameters.AddWithValue("ID", edytowanyRaport.ID);
            updateCmd.Parameters.AddWithValue("DATA_MODYFIKACJI", edytowanyRaport.Audyt.DataModyfikacji);
            updateCmd.Parameters.AddWithValue("ID_UZYT_MOD", edytowanyRaport.Audyt.IdUzytkownikaModyfikujacego);
            updateCmd.Parameters.AddWithValue("NAZWA", edytowanyRaport.Nazwa);
            updateCmd.Parameters.AddWithValue("OPIS", edytowanyRaport.Opis);
            updateCmd.Parameters.AddWithValue("CZY_AKTYWNY", edytowanyRaport.Audyt.CzyAktywny ? "1" : "0");
            updateCmd.Parameters.AddWithValue("DOSTEP", (int) edytowanyRaport.Dostep);

            updateCmd.Parameters.Add("ZAPYTANIE", FbDbType.Binary);
            updateCmd.Parameters["ZAPYTANIE"].Value = System.Text.Encoding.UTF8.GetBytes(edytowanyRaport.ZapytanieSql ?? string.Empty);

            return Baza.UruchomNonQuery(updateCmd) > 0;
        }

        /// <summary>
        /// Soft-deletes a report and stamps the current time and the user; true means a row matched
        /// the ID.
        /// </summary>
        public bool UsunRaport(int idRaportu, int idUzytkownika)
        {
            FbCommand updateCmd = new FbCommand(
                @"UPDATE RAPORTY SET 
                CZY_AKTYWNY = '0',
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID;");

            updateCmd.Parameters.AddWithValue("ID", idRaportu);
            updateCmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            updateCmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            return Baza.UruchomNonQuery(updateCmd) > 0;
        }

        #endregion

        #region IZarzadzanieRaportami

        /// <summary>
        /// Each call takes the next value of GEN_NUMER_ZESTAWIENIA, so a statement number is
        /// consumed even if the caller never uses it.
        /// </summary>
        public int GenerujKolejnyNumerZestawienia()
        {
            return Baza.GenerujId("GEN_NUMER_ZESTAWIENIA");
        }

        /// <summary>
        /// Same as the overload below with MetodaEksportuEnum.Brak, that is, with no filter on
        /// export method.
        /// </summary>
        public List<ProponowanyListDoRozliczenia> PobierzListyDoRozliczeniaPobrania(string numerListu)
        {
            return PobierzListyDoRozliczeniaPobrania(MetodaEksportuEnum.Brak, numerListu);
        }

        /// <summary>
        /// Finds active consignment records whose NUMER_LP equals the given number exactly. Because
        /// several rows can share a number, the result is a list. It is empty when nothing matches.
        /// </summary>
        public List<ProponowanyListDoRozliczenia> PobierzListyDoRozliczeniaPobrania(MetodaEksportuEnum metoda, string numerListu)
        {
            string query = @"SELECT ID, METODA_EKSPORTU, NUMER_LP, DATA_EKSPORTU, DATA_ZAMKNIECIA,POBRANIE_KWOTA, SYMBOL_STATUSU, DATA_WYSTAPIENIA_STATUSU FROM LIST " +
                $"WHERE NUMER_LP = '{ numerListu?.Replace("'", "''")}' " +
                "AND AKTYWNY = '1' ";

            // Brak means the export method is not filtered; any other value restricts rows to that
            // METODA_EKSPORTU code.
            if (metoda != MetodaEksportuEnum.Brak)
            {
                query += $"AND METODA_EKSPORTU = {(int)metoda} ";
            }

            DataTable daneListu = Baza.UruchomQuery(query);
            List<ProponowanyListDoRozliczenia> wynik = new List<ProponowanyListDoRozliczenia>();
            if (daneListu != null && daneListu.Rows.Count > 0)
            {
                foreach (DataRow wiersz in daneListu.Rows)
                {
                    // Rows are converted using the Kultura culture, which governs how values such
                    // as the cash-on-delivery amount are read.
                    ProponowanyListDoRozliczenia poj = ProponowanyListDoRozliczenia.Konwertuj(wiersz, Kultura);
                    wynik.Add(poj);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Pobiera dane potrzebne do wypłaty najważniejsze dane z rozliczenia zlecenia dostawy
        /// </summary>
        public ProponowanyListDoRozliczenia PobierzListDoRozliczenia(long idListu)
        {
            // Looks up one active consignment record by its ID. If several rows were returned,
            // only the first would be used.
            string query = "SELECT ID, METODA_EKSPORTU, NUMER_LP, DATA_EKSPORTU, DATA_ZAMKNIECIA,POBRANIE_KWOTA, SYMBOL_STATUSU, DATA_WYSTAPIENIA_STATUSU FROM LIST "+
                $"WHERE ID = {idListu} " +
                "AND AKTYWNY = '1' ";

            DataTable daneListu = Baza.UruchomQuery(query);
            if (daneListu != null && daneListu.Rows.Count > 0)
            {
                return ProponowanyListDoRozliczenia.Konwertuj(daneListu.Rows[0], Kultura);
            }

            return null;
        }

        /// <summary>
        /// Pobiera rozliczenia dla transportu a jeżeli nie ma rozliczeń to listę pustą
        /// </summary>
        public List<WplataPobrania> PobierzWplatyPobraniaDlaListu(int idListu)
        {
            // Wraps the single ID in a list so both overloads share one query.
            return PobierzWplatyPobraniaDlaListu(new List<int>() { idListu });
        }

        /// <summary>
        /// Returns all active payments recorded against any of the given consignment IDs, in one
        /// query with an IN clause. The list is empty when there are none.
        /// </summary>
        public List<WplataPobrania> PobierzWplatyPobraniaDlaListu(List<int> idListow)
        {
            string klauzuleIn = Laczenie.ZlaczKlauzuleIN(idListow);

            string query = "SELECT ID, ID_LIST, NUMER_LP, DATA_WPLATY, WPLACONA_KWOTA, REFERENCJA FROM WPLATY_POBRANIA " +
                $"WHERE CZY_AKTYWNY = '1' AND ID_LIST IN ({klauzuleIn})";
            DataTable daneListu = Baza.UruchomQuery(query);

            List<WplataPobrania> wynik = new List<WplataPobrania>();
            if (daneListu != null && daneListu.Rows.Count > 0)
            {
                foreach (DataRow wiersz in daneListu.Rows)
                {                    
                    WplataPobrania pobranie = WplataPobrania.Konwertuj(wiersz, Kultura);
                    wynik.Add(pobranie);
                }
            }

            return wynik;
        }

        /// <summary>
        /// Dodaje nową wpłatę pobrania do bazy danych
        /// </summary>
        /// <param name="rozliczenie"></param>
        /// <returns>Id nowo dodanego rekordu lub 0 jeżeli nie udało się wykonać operacji</returns>
        public int DodajWplatePobrania(WplataPobraniaDoZapisu rozliczenie)
        {
            // Validation runs before the generator call, so rejected input never consumes a
            // payment ID. A missing consignment reference, a blank consignment number, or a zero
            // or negative amount each throws an ArgumentException naming the property.
            if (rozliczenie == null)
            {
                throw new ArgumentNullException(nameof(rozliczenie));
            }
            if (rozliczenie.IdListu <= 0)
            {
                throw new ArgumentException("Nie podano referencji do listu z historii", "IdListu");
            }
            if (String.IsNullOrWhiteSpace(rozliczenie.NumerListu))
            {
                throw new ArgumentException("Nie podano numeru listu do którego jest wpłata", "NumerListu");
            }
            if (rozliczenie.WplaconaKwota <= 0)
            {
                throw new ArgumentException("Kwota wpłaty musi być większa od zera", "WplaconaKwota");
            }
            // The ID is taken first and then inserted explicitly; the method returns it only if
            // the insert affected a row, otherwise 0.
            int id = Baza.GenerujId("GEN_WPLATY_POBRANIA_ID");

            FbCommand insertCmd = new FbCommand(
                $"INSERT INTO WPLATY_POBRANIA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, SP_WPROWADZENIA, ID_LIST, DATA_WPLATY, WPLACONA_KWOTA, REFERENCJA, NUMER_LP)" +
                @"
                     VALUES (
                    @ID, 
                    cast('NOW' as timestamp), 
                    cast('NOW' as timestamp), 
                    @ID_UZYT_WPR, 
                    @ID_UZYT_MOD, 
                    @CZY_AKTYWNY, 
                    @SP_WPROWADZENIA, 
                    @ID_LIST, 
                    @DATA_WPLATY, 
                    @WPLACONA_KWOTA, 
                    @REFERENCJA, 
                    @NUMER_LP
                    )");
            insertCmd.Parameters.AddWithValue("ID", id);
            insertCmd.Parameters.AddWithValue("ID_UZYT_WPR", rozliczenie.IdUzytkownikaTworzacego);
            insertCmd.Parameters.AddWithValue("ID_UZYT_MOD", rozliczenie.IdUzytkownikaModyfikujacego);
            // New payments are always inserted as active, whatever the caller passed.
            insertCmd.Parameters.AddWithValue("CZY_AKTYWNY", "1");
            insertCmd.Parameters.AddWithValue("SP_WPROWADZENIA", (int)rozliczenie.SposobWprowadzenia);
            insertCmd.Parameters.AddWithValue("ID_LIST", rozliczenie.IdListu);
            insertCmd.Parameters.AddWithValue("DATA_WPLATY", rozliczenie.DataWplaty);
            insertCmd.Parameters.AddWithValue("WPLACONA_KWOTA", rozliczenie.WplaconaKwota);
            // The reference text is passed through Escape together with 300 before it is bound.
            insertCmd.Parameters.AddWithValue("REFERENCJA", Escape(rozliczenie.Referencja, 300));
            insertCmd.Parameters.AddWithValue("NUMER_LP", rozliczenie.NumerListu);

            int wynik = Baza.UruchomNonQuery(insertCmd);
            return wynik > 0 ? id : 0;
        }

        #endregion
    }
}
