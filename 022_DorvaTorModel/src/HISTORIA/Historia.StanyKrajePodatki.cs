/*
 * Reads and writes the Firebird tables behind source-document states (ZRODLO_STAN), the country
 * dictionary (SLO_KRAJ) and VAT rates (SLO_STAWKA_VAT) for the Historia class. The read methods
 * build SQL, run it through Baza.UruchomQuery and turn each DataRow into a model object with the
 * shared FORMAT_DATY and Kultura. Activity, database name and source filters are mostly applied in
 * C# after the rows arrive, not in the SQL. The write methods come in pairs: a private …Cmd method
 * validates the object and builds a parameterised FbCommand, and a public method runs it. Keeping
 * the two apart lets AktualizujSlownikKrajow send many commands to Baza.UruchomNonQuery in one
 * call.
 */
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.HISTORIA
{
    public partial class Historia : HistoriaPp, 
        ILogowanieUzytkownika, 
        IUzytkownicyPoLoginie, 
        IUzytkownicyPoPinie, 
        IUzytkownicyPoKodzie, 
        IHistoriaUprawnienia, 
        IBazaDostaw, 
        IHistoriaSlowniki, 
        IHistoriaSlownikiOdczyt,
        IHistoriaStawkiPodatkow, 
        IHistoriaKraje,
        IhistoriaPobieranieKrajow,
        IHistoriaSlownikPaczek,
        IHistoriaList,
        IBazaUstawien,
        IHistoriaStatusow,
        IZmianaStatusuNaZamkniety,
    IHistoriaDodanieStatusuCmd,
    IRepozytoriumRaportow,
    IZarzadzanieRaportami,
    IHistoriaPatronService,
    IHistoriaInPostService,
    IHistoriaDpd,
    IHistoriaRozliczeniaPobran,
    IUsuwanieListu,
        IPobieraListyHistoryczneDoPowiadomien,
        IHistoriaDaneUzytkownika,
        IHistoriaDaneDoRozliczeniaPobrania,
        IHistoriaStanyHistoryczne,
        IHistoriaZapisStanow,
        IPocztaWyszukiwaniePlacowek,
        IHistoriaManifest
    {

        /// <summary>
        /// Returns the active states of the given documents for one source application and
        /// database, together with the linked active list, that list's newest STATUS row and its
        /// dictionary name.
        /// </summary>
        public List<StanRekorduZrodlaUdekorowany> GetStanyZrodla(List<string> idDokumentow, Zrodlo aplikacja, string nazwaBazy)
        {
            // Started here and logged once after all batches, so the logged time covers every
            // query.
            var bench = new Benchmark();
            var wynik = new List<StanRekorduZrodlaUdekorowany>();

            // Duplicates are dropped first, so each id is sent at most once and a repeated id
            // cannot return the same row twice.
            var posortowana = new List<string>(idDokumentow.Distinct());//eleminujemy powtórzenia
            int zakrWysylania = 1000;

            // The number of passes comes from Count / 1000 through Zaokraglanie.WGoreDoCalkowitej.
            // For 2500 ids, the loop below takes 1000, then 1000, then the last 500.
            int ileWysylan = Zaokraglanie.WGoreDoCalkowitej((float)posortowana.Count / (float)zakrWysylania);

            for (int i = 0; i < ileWysylan; i++)
            {
                var podzielona = new List<string>();
                // Only a strictly larger count takes a full slice. At exactly 1000 the else branch
                // takes everything and empties the list.
                if (posortowana.Count > zakrWysylania)
                {
                    podzielona.AddRange(posortowana.GetRange(0, zakrWysylania));
                    posortowana.RemoveRange(0, zakrWysylania);
                }
                else
                {//to co została ostatnie
                    podzielona.AddRange(posortowana.GetRange(0, posortowana.Count));
                    posortowana = new List<string>();
                }
                var query = new StringBuilder();
                // The LIST join keeps only active lists. The STATUS join keeps the row with the
                // highest ID for object kind 2 and list l. ALLEGRO_LL_STATUS uses ORDER BY 1,
                // which sorts on the selected STATUS column itself. The WHERE clause is finished
                // below, depending on the source.
                query.AppendLine(@"SELECT 
                stan.ID, 
                stan.CZY_AKTYWNY,
                stan.DATA_UTWORZENIA,
                stan.DATA_MODYFIKACJI,
                stan.ID_UZYT_WPR,
                stan.ID_UZYT_MOD,
                stan.TYP, 
                stan.PMS, 
                stan.ID_PMS, 
                stan.NUMER_PMS, 
                stan.NAZWA_BAZY_PMS, 
                stan.CZY_IGNOROWANY,
                stan.CZY_PRZETWORZONY, 
                stan.ID_LIST,
                stan.ID_POWIADOMIENIA,
                stan.ID_KOMPLETACJI,
                l.AKTYWNY AS L_AKTYWNY,
                l.METODA_EKSPORTU AS L_METODA_EKSPORTU,
                l.DATA_EKSPORTU AS L_DATA_EKSPORTU,
                l.NUMER_LP AS L_NUMER_LP,
                l.DATA_ZAMKNIECIA AS L_DATA_ZAMKNIECIA,
                l.NUMER_DWP AS L_NUMER_DWP,
                l.SYMBOL_STATUSU AS L_SYMBOL_STATUSU,
                l.STATUS_OPIS AS L_STATUS_OPIS,
                l.DATA_WYSTAPIENIA_STATUSU AS L_DATA_WYSTAPIENIA_STATUSU,
                l.DATA_AKTUALIZACJI_STATUSU AS L_DATA_AKTUALIZACJI_STATUSU,

(SELECT FIRST 1 alog.STATUS FROM ALLEGRO_LOG_LISTU alog WHERE alog.ID_LIST = stan.ID_LIST ORDER BY 1 DESC) AS ALLEGRO_LL_STATUS,
                
                stawew.ID AS STAWEW_ID,
                stawew.DATA_STANU AS STAWEW_DATA_STANU,
                stawew.UWAGA AS STAWEW_UWAGA,
                stawew.CZY_AKTYWNY AS STAWEW_CZY_AKTYWNY,

                stawew.ID_RODZAJU AS STAWEW_ID_RODZAJU,
                slo.NAZWA AS STAWEW_NAZWA_STATUSU,
                slo.OPIS AS STAWEW_OPIS_STATUSU
            FROM ZRODLO_STAN stan
                LEFT OUTER JOIN LIST l ON (stan.ID_LIST = l.ID AND l.AKTYWNY = '1')
                LEFT JOIN (SELECT DISTINCT s.* FROM STATUS s)
                     stawew ON (stawew.ID_OBIEKTU = l.ID
                     AND stawew.ID_RODZAJU_OBIEKTU = 2
                     AND stawew.ID = (SELECT MAX(s.ID) FROM STATUS s WHERE s.ID_OBIEKTU = l.ID AND s.ID_RODZAJU_OBIEKTU = 2))
                LEFT OUTER JOIN SLO_WARTOSC slo ON (stawew.ID_RODZAJU = slo.ID)
            WHERE ");
                // Sources listed by ZrodlaLiczbowe are matched on the numeric column ID_PMS_LI.
                // Their ids must parse as long, or long.Parse throws FormatException.
                if (ZrodlaLiczbowe.Get().Contains(aplikacja) == true)
                {
                    var liczbowa = podzielona.Select(x => long.Parse(x)).ToList();
                    query.AppendLine($" stan.ID_PMS_LI IN ({Laczenie.ZlaczKlauzuleIN(liczbowa)})");
                }
                else
                {
                    // Other sources are matched as strings on ID_PMS. The helper is what formats
                    // these values into the IN list.
                    query.AppendLine($" stan.ID_PMS IN ({Laczenie.ZlaczKlauzuleIN(podzielona)})");
                }
                // A null table or no rows just skips this batch; the other batches still run.
                var tbl = this.Baza.UruchomQuery(query.ToString());
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    foreach (DataRow row in tbl.Rows)
                    {
                        var rekord = StanRekorduZrodlaUdekorowany.Konwertuj(row, FORMAT_DATY, Kultura);

                        // The SQL matches on the id alone, so rows with the same id from another
                        // application or database, or inactive rows, are discarded here.
                        if (rekord.Pms == aplikacja && rekord.NazwaBazy == nazwaBazy && rekord.Audyt.CzyAktywny == true)
                        {
                            wynik.Add(rekord);
                        }
                    }
                }
            }
            Loger.Instance.ZalogujWydajnoscMetody(bench.Stop());
            return wynik;

        }
        /// <summary>
        /// Returns the active source states attached to the given list: the documents it was sent
        /// for and the documents linked to it later (DodawaniePowiazan).
        /// idListu is a long and is formatted straight into the SQL.
        /// </summary>
        public List<StanRekorduZrodla> GetStanyListu(long idListu)
        {
            var wynik = new List<StanRekorduZrodla>();
            var query = new StringBuilder();
            query.AppendLine(@"SELECT 
                stan.ID, 
                stan.CZY_AKTYWNY,
                stan.TYP, 
                stan.PMS, 
                stan.ID_PMS, 
                stan.NUMER_PMS, 
                stan.NAZWA_BAZY_PMS, 
                stan.CZY_IGNOROWANY, 
                stan.ID_LIST,
                stan.ID_POWIADOMIENIA,
                stan.ID_KOMPLETACJI
            FROM ZRODLO_STAN stan                
            WHERE
                stan.CZY_AKTYWNY = '1'
                AND stan.TYP IN (" + (int)TypStanuRekorduZrodlowego.NadanyList + ", " + (int)TypStanuRekorduZrodlowego.PowiazaneDaneRoboczeRetoure + ")");

            // AppendLine put a line break after the closing bracket, so this AND continues the
            // same WHERE clause.
            query.AppendLine($"AND stan.ID_LIST = {idListu}");
            var tbl = this.Baza.UruchomQuery(query.ToString());
            if (tbl != null && tbl.Rows.Count > 0)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    var rekord = StanRekorduZrodla.Konwertuj(row, FORMAT_DATY, Kultura);
                    wynik.Add(rekord);
                }
            }
            return wynik;

        }

        /// <summary>
        /// Returns the active states linked to any of the given picking ids. Unlike
        /// GetStanyDokumentu, rows are not filtered by database name.
        /// </summary>
        public List<StanRekorduZrodla> GetStanyKompletacji(List<int> idKompletacji)
        {

            var wynik = new List<StanRekorduZrodla>();

            string zlaczoneId = Laczenie.ZlaczKlauzuleIN(idKompletacji);


            // SELECT * is used, so StanRekorduZrodla.Konwertuj reads whatever columns it needs
            // from the full row.
            string query = $@"SELECT *               
            FROM ZRODLO_STAN stan                
            WHERE
    stan.ID_KOMPLETACJI IN ({zlaczoneId})";

            var tbl = this.Baza.UruchomQuery(query.ToString());
            if (tbl != null && tbl.Rows.Count > 0)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    var rekord = StanRekorduZrodla.Konwertuj(row, FORMAT_DATY, Kultura);
                    // Inactive states are skipped in C#, not in SQL, so the query also returns
                    // rows that are dropped here.
                    if (rekord.Audyt.CzyAktywny)
                    {
                        wynik.Add(rekord);
                    }

                }
            }
            return wynik;
        }

        /// <summary>
        /// Returns the active states of one document in one database. A null or empty id throws
        /// ArgumentException before any query runs.
        /// </summary>
        public List<StanRekorduZrodla> GetStanyDokumentu(string idDokumentu, string nazwaBazy)
        {
            if (string.IsNullOrEmpty(idDokumentu))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(idDokumentu));
            }
            var wynik = new List<StanRekorduZrodla>();


            // Single quotes in the id are doubled to form a valid SQL string literal: AB'1 becomes
            // 'AB''1'.
            string query = $@"SELECT *               
            FROM ZRODLO_STAN stan                
            WHERE
    stan.ID_PMS = '{idDokumentu.Replace("'", "''")}'";

            var tbl = this.Baza.UruchomQuery(query.ToString());
            if (tbl != null && tbl.Rows.Count > 0)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    var rekord = StanRekorduZrodla.Konwertuj(row, FORMAT_DATY, Kultura);

                    // The database name is compared with string ==, so a null nazwaBazy matches
                    // only records whose NazwaBazy is also null.
                    if (rekord.Audyt.CzyAktywny && rekord.NazwaBazy == nazwaBazy)
                    {
                        wynik.Add(rekord);
                    }
                }
            }
            return wynik;
        }

        /// <summary>
        /// Builds one INSERT per source through ZrodloStany.PrzygotujInsert, all tied to idListu
        /// with the given type and user, and runs them in a single UruchomNonQuery call, returning
        /// its result.
        /// </summary>
        public int ZapiszStany(List<DaneZrodla> zrodla, long idListu, int IdUzytkownika, TypStanuRekorduZrodlowego typStanu)
        {
            var stany = new ZrodloStany(FORMAT_DATY, Kultura);
            var instrukcje = new List<string>();
            foreach (var zrodlo in zrodla)
            {
                // DateTime.Now is read again for every source, so the timestamps of one call can
                // differ slightly.
                var inserty = stany.PrzygotujInsert(zrodlo, DateTime.Now, IdUzytkownika, typStanu, idListu);
                instrukcje.Add(inserty);
            }
            return Baza.UruchomNonQuery(instrukcje);
        }

        /// <summary>
        /// Marks as processed the states of one document on one list. All four keys must match, and
        /// the method returns true when at least one row was changed.
        /// </summary>
        public bool OznaczStanZrodlaJakoPrzetworzony(DaneZrodla dokument, int idListu, int idUzytkownika)
        {
            // The modification time comes from the database server through cast('NOW' as
            // timestamp), not from the client clock.
            var update = new FbCommand(@"UPDATE ZRODLO_STAN  SET 
                CZY_PRZETWORZONY = '1',
                DATA_MODYFIKACJI = cast('NOW' as timestamp),
                ID_UZYT_MOD = @ID_UZYT_MOD
            WHERE ID_LIST = @ID_LIST 
                AND ID_PMS = @ID_PMS
                AND NAZWA_BAZY_PMS = @NAZWA_BAZY_PMS
                AND PMS = @PMS");
            update.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            update.Parameters.AddWithValue("ID_LIST", idListu);
            update.Parameters.AddWithValue("ID_PMS", dokument.Id);
            // A null database name is sent as an empty string. Rows whose NAZWA_BAZY_PMS is NULL
            // therefore do not match, because NULL never equals ''.
            update.Parameters.AddWithValue("NAZWA_BAZY_PMS", dokument.NazwaBazy ?? string.Empty);
            update.Parameters.AddWithValue("PMS", (int)dokument.Rodzaj);

            return Baza.UruchomNonQuery(update) > 0;
        }
        #region Kraj
        /// <summary>
        /// Inserts one country and returns its new ID. If no row is affected, the failure is
        /// reported through HistoriaPp.ZglosWyjatekDodania with the object and the SQL text.
        /// </summary>
        public int DodajKraj(Kraj nowyKraj)
        {
            var cmd = DodajKrajCmd(nowyKraj);
            
            if (Baza.UruchomNonQuery(cmd) < 1)
            {
                HistoriaPp.ZglosWyjatekDodania("Dodawanie nowego statusu", Serializacja.SerializeObjectToString<Kraj>(nowyKraj), cmd.CommandText);
            }
            // The ID parameter already holds the generator value set in DodajKrajCmd, so the id is
            // read back from the command, not from the database.
            return Convert.ToInt32(cmd.Parameters["ID"].Value);
        }

        /// <summary>
        /// Validates the country and builds its INSERT without running it. A null object throws
        /// InvalidOperationException; a missing Audyt, Kod or Nazwa is passed to
        /// ZglosWyjatekDodania.
        /// </summary>
        private FbCommand DodajKrajCmd(Kraj nowyKraj)
        {
            if (nowyKraj == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            if (nowyKraj.Audyt == null)
            {
                HistoriaPp.ZglosWyjatekDodania("Walidacja - dodawanie kraju - brak danych audytowych", Serializacja.SerializeObjectToString<Kraj>(nowyKraj), string.Empty);
            }

            if (string.IsNullOrWhiteSpace(nowyKraj.Kod))
            {
                HistoriaPp.ZglosWyjatekDodania("Walidacja - dodanie słownika krajów - Kod kraju jest wymagany", Serializacja.SerializeObjectToString<Kraj>(nowyKraj), string.Empty);
            }
            if (string.IsNullOrWhiteSpace(nowyKraj.Nazwa))
            {
                HistoriaPp.ZglosWyjatekDodania("Walidacja - dodanie słownika krajów - Nazwa kraju jest wymagana", Serializacja.SerializeObjectToString<Kraj>(nowyKraj), string.Empty);
            }

            // The id is drawn from the GEN_SLO_KRAJ_ID generator while the command is built, so
            // building a command that is never run still uses up an id.
            int idKraju = Baza.GenerujId("GEN_SLO_KRAJ_ID");
            var cmd = new FbCommand(@"INSERT INTO SLO_KRAJ (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, KOD, NAZWA, CZY_UE, CZY_AKTYWNY)
                     VALUES (
                    @ID, 
                    @DATA_UTWORZENIA, 
                    @DATA_MODYFIKACJI, 
                    @ID_UZYT_WPR, 
                    @ID_UZYT_MOD, 
                    @KOD, 
                    @NAZWA, 
                    @CZY_UE,
                    @CZY_AKTYWNY);");
            cmd.Parameters.AddWithValue("ID", idKraju);
            // Both dates are set to the local time now; any dates already in Audyt are not used
            // for inserts.
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", nowyKraj.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", nowyKraj.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("KOD", nowyKraj.Kod);
            cmd.Parameters.AddWithValue("NAZWA", nowyKraj.Nazwa);
            // Flags are stored as the characters '1' and '0', the same form the read methods test
            // with == "1".
            cmd.Parameters.AddWithValue("CZY_UE", nowyKraj.CzyUE ? "1" : "0");
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", nowyKraj.Audyt.CzyAktywny ? "1" : "0");
            return cmd;
        }

        /// <summary>
        /// Returns false when no row has the given ID, because the UPDATE then affects nothing.
        /// </summary>
        public bool AktualizujKraj(Kraj edytowany)
        {
            var cmd = AktualizujKrajCmd(edytowany);

            return Baza.UruchomNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Validates and builds the UPDATE for an existing country. ID 0 marks a new country and is
        /// reported, because AktualizujSlownikKrajow sends those to DodajKrajCmd instead.
        /// </summary>
        private FbCommand AktualizujKrajCmd(Kraj edytowany)
        {
            if (edytowany == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            if (edytowany.ID == 0)
            {
                HistoriaPp.ZglosWyjatekDodania("Walidacja - edycja słownika krajów - identyfikator wymagany przy aktualizacji", Serializacja.SerializeObjectToString<Kraj>(edytowany), string.Empty);
            }

            if (string.IsNullOrWhiteSpace(edytowany.Kod))
            {
                HistoriaPp.ZglosWyjatekDodania("Walidacja - edycja słownika krajów - Kod kraju jest wymagany", Serializacja.SerializeObjectToString<Kraj>(edytowany), string.Empty);
            }
            if (string.IsNullOrWhiteSpace(edytowany.Nazwa))
            {
                HistoriaPp.ZglosWyjatekDodania("Walidacja - edycja słownika krajów - Nazwa kraju jest wymagana", Serializacja.SerializeObjectToString<Kraj>(edytowany), string.Empty);
            }


            // Creation date and creating user are not in the SET list, so they keep their stored
            // values. The modification date comes from Audyt, unlike the insert, which uses the
            // current time.
            var cmd = new FbCommand(@"UPDATE SLO_KRAJ SET
                    DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                    ID_UZYT_MOD = @ID_UZYT_MOD, 
                    KOD = @KOD, 
                    NAZWA = @NAZWA, 
                    CZY_UE = @CZY_UE,
                    CZY_AKTYWNY =  @CZY_AKTYWNY
                    WHERE ID = @ID;");
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", edytowany.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", edytowany.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("KOD", edytowany.Kod);
            cmd.Parameters.AddWithValue("NAZWA", edytowany.Nazwa);
            cmd.Parameters.AddWithValue("CZY_UE", edytowany.CzyUE ? "1" : "0");
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", edytowany.Audyt.CzyAktywny ? "1" : "0");
            cmd.Parameters.AddWithValue("ID", edytowany.ID);
            return cmd;
        }

        /// <summary>
        /// Saves the dictionary header and all of its countries in one UruchomNonQuery call. Each
        /// country with ID 0 is inserted and every other one is updated.
        /// </summary>
        public bool AktualizujSlownikKrajow(SlownikKrajow slownik)
        {
            var wykonani = new List<FbCommand>();
            // The header command is added first, so it comes before the country commands in the
            // list sent to the database.
            var cmd = AktualizujSlownikKrajowCmd(slownik);
            wykonani.Add(cmd);
            // A null or empty Kraje list sends only the header update.
            if (slownik.Kraje != null && slownik.Kraje.Count > 0)
            {
                foreach (var kraj in slownik.Kraje)
                {
                    // Every country is validated while the list is built, before any command
                    // reaches the database.
                    if (kraj.ID == 0)
                    {
                        wykonani.Add(DodajKrajCmd(kraj));
                    }
                    else
                    {
                        wykonani.Add(AktualizujKrajCmd(kraj));
                    }
                }
            }
            return Baza.UruchomNonQuery(wykonani) > 0;
        }

        /// <summary>
        /// Only builds the header UPDATE through AktualizujSlownikCmd and does not run it, so a
        /// caller can batch it with other commands.
        /// </summary>
        public FbCommand AktualizujSlownikKrajowCmd(SlownikKrajow slownik)
        {

            return AktualizujSlownikCmd(slownik.ID, slownik.Audyt.DataModyfikacji, slownik.Audyt.IdUzytkownikaModyfikujacego, slownik.Nazwa, slownik.Opis, slownik.Audyt.CzyAktywny);
        }
        #endregion
        #region Podatki

        /// <summary>
        /// Loads every VAT rate, inactive ones included, and also stores the list in StawkiVAT,
        /// replacing what was held there.
        /// </summary>
        public List<StawkaPodatku> PobierzStawkiVAT()
        {
            var query = "SELECT * FROM SLO_STAWKA_VAT";
            var tbl = Baza.UruchomQuery(query);
            var stawki = new List<StawkaPodatku>();
            foreach (DataRow row in tbl.Rows)
            {
                var temp = new StawkaPodatku();
                temp.ID = Convert.ToInt32(row["ID"]);
                // Audit data comes from DaneAudytowe.Konwertuj, but CzyAktywny is then set again
                // from the CZY_AKTYWNY column.
                temp.Audyt = DaneAudytowe.Konwertuj(row);
                temp.Nazwa = row["NAZWA"].ToString();
                temp.Opis = row["OPIS"].ToString();
                // Convert.ToDecimal throws on a NULL STAWKA, while a NULL NAZWA or OPIS becomes an
                // empty string through ToString.
                temp.Stawka = Convert.ToDecimal(row["STAWKA"]);

                temp.Audyt.CzyAktywny = row["CZY_AKTYWNY"].ToString() == "1";
                stawki.Add(temp);
            }
            StawkiVAT = stawki;
            return stawki;
        }

        /// <summary>
        /// Returns the generator id from the command whatever number of rows UruchomNonQuery
        /// reports.
        /// </summary>
        public int DodajStawkeVAT(StawkaPodatku stawka)
        {
            var cmd = DodajStawkeVATCmd(stawka);
            Baza.UruchomNonQuery(cmd);
            return Convert.ToInt32(cmd.Parameters["ID"].Value);

        }
        /// <summary>
        /// Validates the rate and builds its INSERT. A null object throws
        /// InvalidOperationException, and an empty name is passed to ZglosWyjatekDodania.
        /// </summary>
        private FbCommand DodajStawkeVATCmd(StawkaPodatku stawka)
        {
            if (stawka == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }
            if (string.IsNullOrWhiteSpace(stawka.Nazwa))
            {
                HistoriaPp.ZglosWyjatekDodania("Walidacja - dodanie słownika stawek VAT - nazwa stawki jest wymagana", Serializacja.SerializeObjectToString<StawkaPodatku>(stawka), string.Empty);
            }
            // As with countries, the id is reserved from GEN_SLO_STAWKA_VAT_ID while the command
            // is built.
            int idStawkiVat = Baza.GenerujId("GEN_SLO_STAWKA_VAT_ID");

            var cmd = new FbCommand(@"INSERT INTO SLO_STAWKA_VAT (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, NAZWA, OPIS, STAWKA, CZY_AKTYWNY) VALUES (
                    @ID, 
                    @DATA_UTWORZENIA, 
                    @DATA_MODYFIKACJI, 
                    @ID_UZYT_WPR, 
                    @ID_UZYT_MOD, 
                    @NAZWA, 
                    @OPIS, 
                    @STAWKA, 
                    @CZY_AKTYWNY)");
            cmd.Parameters.AddWithValue("ID", idStawkiVat);
            // Unlike DodajKrajCmd, both dates are taken from Audyt, so the caller must fill them
            // in.
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", stawka.Audyt.DataUtworzenia);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", stawka.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", stawka.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", stawka.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("NAZWA", stawka.Nazwa);
            cmd.Parameters.AddWithValue("OPIS", stawka.Opis);
            cmd.Parameters.AddWithValue("STAWKA", stawka.Stawka);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", stawka.Audyt.CzyAktywny ? "1" : "0");
            return cmd;
        }

        /// <summary>
        /// Returns true when the UPDATE changed at least one row.
        /// </summary>
        public bool AktualizujStawkeVAT(StawkaPodatku stawka)
        {
            var cmd = AktualizujStawkeVATCmd(stawka);
            return Baza.UruchomNonQuery(cmd) > 0;
        }

        private FbCommand AktualizujStawkeVATCmd(StawkaPodatku stawka)
        {
            if (stawka == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }
            // Any ID that is zero or negative is reported here, while the country update checks
            // only for zero.
            if (stawka.ID <= 0)
            {
                HistoriaPp.ZglosWyjatekDodania("Walidacja - edycja słownika stawek VAT - brak podanego identyfikatora", Serializacja.SerializeObjectToString<StawkaPodatku>(stawka), string.Empty);
            }

            if (string.IsNullOrWhiteSpace(stawka.Nazwa))
            {
                HistoriaPp.ZglosWyjatekDodania("Walidacja - edycja słownika stawek VAT - nazwa stawki jest wymagana", Serializacja.SerializeObjectToString<StawkaPodatku>(stawka), string.Empty);
            }
            // The creation columns are left unchanged. Only the modification data, name,
            // description, rate and active flag are overwritten.
            var cmd = new FbCommand(@"UPDATE SLO_STAWKA_VAT SET
                    DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                    ID_UZYT_MOD = @ID_UZYT_MOD, 
                    NAZWA = @NAZWA, 
                    OPIS = @OPIS, 
                    STAWKA = @STAWKA, 
                    CZY_AKTYWNY = @CZY_AKTYWNY
                    WHERE ID = @ID");
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", stawka.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", stawka.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("NAZWA", stawka.Nazwa);
            cmd.Parameters.AddWithValue("OPIS", stawka.Opis);
            cmd.Parameters.AddWithValue("STAWKA", stawka.Stawka);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", stawka.Audyt.CzyAktywny ? "1" : "0");
            cmd.Parameters.AddWithValue("ID", stawka.ID);

            return cmd;
        }

        #endregion
    }
}
