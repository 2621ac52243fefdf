/*
 * Stores and reads completion sessions (rows of KOMPLETACJA) in a Firebird database through the
 * Baza of the shared history object. It links each session to the per-source state records kept by
 * the state history. Adding a session builds one INSERT, then one state insert for the main source
 * and one for each additional source, and passes them all to UruchomNonQuery in a single list.
 * Editing builds an UPDATE and, only when the session is finished or deactivated, adds a state
 * update. Reading builds a filtered SELECT, converts the rows, then fetches the states of all
 * returned ids in one call and rebuilds each session's additional sources from them.
 */
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.KOMPLETACJA
{
    public class HistoriaKompletacji
    {
        /// <summary>
        /// Supplies database access (Baza), plus the date format and culture used both for
        /// converting rows and for building state statements.
        /// </summary>
        private readonly IHistoriaOgolna HistoriaOgolna;
        /// <summary>
        /// Source of state records by session or by document; the read methods use it to rebuild
        /// additional sources.
        /// </summary>
        private readonly IHistoriaStanyHistoryczne _historiaStany;

        public HistoriaKompletacji(IHistoriaOgolna historia, IHistoriaStanyHistoryczne stany)
        {
            HistoriaOgolna = historia ?? throw new ArgumentNullException("historia");
            _historiaStany = stany ?? throw new ArgumentNullException("stany");
        }

        /// <summary>
        /// Returns the newly generated id, which is also written into every state record as the
        /// session link. A null Audyt or Zrodlo fails with NullReferenceException after the id is
        /// generated but before any statement runs.
        /// </summary>
        public int DodajKompletacje(DaneKompletacji nowa)
        {
            if (nowa == null) { throw new ArgumentException("Brak kompletacji do dodania"); }
            // Only zero is rejected; a negative position count passes this check.
            if (nowa.LiczbaPozycji == 0) { throw new ArgumentException("Brak liczby pozycji w danych kompletacji"); }

            // The id is taken from the generator before the insert so that the same value can be
            // put into the state statements built below.
            int idKompletacji = HistoriaOgolna.Baza.GenerujId("GEN_KOMPLETACJA_ID");

            var fbc = new FbCommand(@"INSERT INTO KOMPLETACJA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ID_EXT, NUMER_PMS, AKTYWNY, PMS, NAZWA_BAZY, DATA_ROZPOCZECIA, DATA_ZAKONCZENIA, CZAS_TRWANIA, CZY_ZAKONCZONA, LICZBA_RESETOW, LICZBA_BLEDOW, LICZBA_POZYCJI, LICZBA_NADMIAROWYCH, LICZBA_SKANOW, STAN_TMP)
        VALUES (@ID, @DATA_UTWORZENIA, @DATA_MODYFIKACJI, @ID_UZYT_WPR, @ID_UZYT_MOD, @ID_EXT, @NUMER_PMS, @AKTYWNY, @PMS, @NAZWA_BAZY, @DATA_ROZPOCZECIA, @DATA_ZAKONCZENIA, @CZAS_TRWANIA, @CZY_ZAKONCZONA, @LICZBA_RESETOW, @LICZBA_BLEDOW, @LICZBA_POZYCJI, @LICZBA_NADMIAROWYCH, @LICZBA_SKANOW, @STAN_TMP);");

            fbc.Parameters.AddWithValue("ID", idKompletacji);
            fbc.Parameters.AddWithValue("DATA_UTWORZENIA", nowa.Audyt.DataUtworzenia);
            fbc.Parameters.AddWithValue("DATA_MODYFIKACJI", nowa.Audyt.DataModyfikacji);
            fbc.Parameters.AddWithValue("ID_UZYT_WPR", nowa.Audyt.IdUzytkownikaWprowadzajacego);
            fbc.Parameters.AddWithValue("ID_UZYT_MOD", nowa.Audyt.IdUzytkownikaModyfikujacego);
            fbc.Parameters.AddWithValue("ID_EXT", nowa.Zrodlo.Id);
            fbc.Parameters.AddWithValue("NUMER_PMS", nowa.Zrodlo.Numer);
            // Flags are stored as the characters "1"/"0", which the read query matches with
            // AKTYWNY = '1' and CZY_ZAKONCZONA = '0' or '1'.
            fbc.Parameters.AddWithValue("AKTYWNY", nowa.Audyt.CzyAktywny ? "1" : "0");
            // The source kind is stored as the integer value of its enum.
            fbc.Parameters.AddWithValue("PMS", (int)nowa.Zrodlo.Rodzaj);
            fbc.Parameters.AddWithValue("NAZWA_BAZY", nowa.Zrodlo.NazwaBazy);
            fbc.Parameters.AddWithValue("DATA_ROZPOCZECIA", nowa.DataRozpoczecia);
            fbc.Parameters.AddWithValue("DATA_ZAKONCZENIA", nowa.DataZakonczenia);
            fbc.Parameters.AddWithValue("CZAS_TRWANIA", nowa.CzasTrwania);
            fbc.Parameters.AddWithValue("CZY_ZAKONCZONA", nowa.CzyZakonczona ? "1" : "0");
            fbc.Parameters.AddWithValue("LICZBA_RESETOW", nowa.LiczbaResetow);
            fbc.Parameters.AddWithValue("LICZBA_BLEDOW", nowa.LiczbaBlednychSkanow);
            fbc.Parameters.AddWithValue("LICZBA_POZYCJI", nowa.LiczbaPozycji);
            fbc.Parameters.AddWithValue("LICZBA_NADMIAROWYCH", nowa.LiczbaNadmiarowych);
            fbc.Parameters.AddWithValue("LICZBA_SKANOW", nowa.LiczbaSkanow);

            // StanTmp is written as UTF-8 bytes of its JSON form in a binary parameter; the edit
            // method writes it the same way.
            string stanTmp = Serializacja.SerializeObjectToJsonString(nowa.StanTmp);
            fbc.Parameters.Add("STAN_TMP", FbDbType.Binary);
            fbc.Parameters["STAN_TMP"].Value = Encoding.UTF8.GetBytes(stanTmp);


            // A session that is already finished marks its documents as finished; otherwise their
            // state starts as not finished.
            var stan = nowa.CzyZakonczona ? TypStanuRekorduZrodlowego.WeryfikacjaKompletnosciZakonczona : TypStanuRekorduZrodlowego.WeryfikacjaKompletnosciNieZakonczona;
            // PrzygotujInsert returns SQL text, not a parameterised command, so it is wrapped in a
            // plain FbCommand below.
            var stanParser = new ZrodloStany(HistoriaOgolna.FORMAT_DATY, HistoriaOgolna.Kultura);
            string strStan = stanParser.PrzygotujInsert(nowa.Zrodlo, nowa.Audyt.DataUtworzenia, nowa.Audyt.IdUzytkownikaWprowadzajacego, 
                stan, 0, 0, idKompletacji);

            // The order is the session insert, then the main source state, then one state for each
            // additional source. For example, a session with two extra sources yields four
            // commands.
            var commands = new List<FbCommand>() { fbc, new FbCommand (strStan) };
            // A null or empty DodatkoweZrodla adds no commands.
            if (nowa.DodatkoweZrodla?.Any() == true)
            {
                foreach (var pms in nowa.DodatkoweZrodla)
                {
                    var str = stanParser.PrzygotujInsert(pms, nowa.Audyt.DataUtworzenia, nowa.Audyt.IdUzytkownikaWprowadzajacego, 
                        stan, 0, 0, idKompletacji);
                    commands.Add(new FbCommand(str));
                }
            }

            // Nothing is written before this call; the id is returned only after it completes
            // without throwing.
            HistoriaOgolna.Baza.UruchomNonQuery(commands);
            return idKompletacji;
        }

        /// <summary>
        /// Updates only the modification audit, active flag, end date, duration, finished flag,
        /// counters and StanTmp. Creation data, source and start date stay as stored.
        /// </summary>
        public void EdytujKompletacje(DaneKompletacji edytowana)
        {
            if (edytowana == null) { throw new ArgumentException("Brak kompletacji do edycji"); }
            // The id must be positive, and a plain Exception rather than ArgumentException reports
            // it.
            if (edytowana.ID <= 0) { throw new Exception("Nie można edytować danych kompletacji gdy nie podano jej identyfikatora"); }
            if (edytowana.LiczbaPozycji == 0) { throw new ArgumentException("Brak liczby pozycji w danych kompletacji"); }

            var fbc = new FbCommand(@"UPDATE KOMPLETACJA " +
                                                @" SET
	 DATA_MODYFIKACJI =  @DATA_MODYFIKACJI, 
	ID_UZYT_MOD= @ID_UZYT_MOD, 
	AKTYWNY= @AKTYWNY, 
	DATA_ZAKONCZENIA = @DATA_ZAKONCZENIA, 
	  CZAS_TRWANIA = @CZAS_TRWANIA, 
	  CZY_ZAKONCZONA = @CZY_ZAKONCZONA, 
	  LICZBA_RESETOW= @LICZBA_RESETOW, 
	  LICZBA_BLEDOW = @LICZBA_BLEDOW, 
	  LICZBA_POZYCJI = @LICZBA_POZYCJI, 
	  LICZBA_NADMIAROWYCH = @LICZBA_NADMIAROWYCH, 
	  LICZBA_SKANOW =  @LICZBA_SKANOW,
        STAN_TMP = @STAN_TMP
WHERE ID = @ID");

            fbc.Parameters.AddWithValue("ID", edytowana.ID);
            fbc.Parameters.AddWithValue("DATA_MODYFIKACJI", edytowana.Audyt.DataModyfikacji);
            fbc.Parameters.AddWithValue("ID_UZYT_MOD", edytowana.Audyt.IdUzytkownikaModyfikujacego);
            fbc.Parameters.AddWithValue("AKTYWNY", edytowana.Audyt.CzyAktywny ? "1" : "0");
            fbc.Parameters.AddWithValue("DATA_ZAKONCZENIA", edytowana.DataZakonczenia);
            fbc.Parameters.AddWithValue("CZAS_TRWANIA", edytowana.CzasTrwania);
            fbc.Parameters.AddWithValue("CZY_ZAKONCZONA", edytowana.CzyZakonczona ? "1" : "0");
            fbc.Parameters.AddWithValue("LICZBA_RESETOW", edytowana.LiczbaResetow);
            fbc.Parameters.AddWithValue("LICZBA_BLEDOW", edytowana.LiczbaBlednychSkanow);
            fbc.Parameters.AddWithValue("LICZBA_POZYCJI", edytowana.LiczbaPozycji);
            fbc.Parameters.AddWithValue("LICZBA_NADMIAROWYCH", edytowana.LiczbaNadmiarowych);
            fbc.Parameters.AddWithValue("LICZBA_SKANOW", edytowana.LiczbaSkanow);

            string stanTmp = Serializacja.SerializeObjectToJsonString(edytowana.StanTmp);
            fbc.Parameters.Add("STAN_TMP", FbDbType.Binary);
            fbc.Parameters["STAN_TMP"].Value = Encoding.UTF8.GetBytes(stanTmp);

            var commands = new List<FbCommand>() { fbc };
            // An active, unfinished session updates only its own row. Finishing or deactivating it
            // also sends a state update keyed by session id, modifying user and active flag.
            if (edytowana.CzyZakonczona || !edytowana.Audyt.CzyAktywny)
            {
                var stanParser = new ZrodloStany(HistoriaOgolna.FORMAT_DATY, HistoriaOgolna.Kultura);

                string strUpdate = stanParser.UpdateKompletacja(edytowana.ID, edytowana.Audyt.IdUzytkownikaModyfikujacego, edytowana.Audyt.CzyAktywny);
                commands.Add(new FbCommand(strUpdate));
            }

            HistoriaOgolna.Baza.UruchomNonQuery(commands);
        }

        /// <summary>
        /// Returns null when no active row has this id and throws when more than one comes back.
        /// Inactive sessions are never found, because the query always requires AKTYWNY = '1'.
        /// </summary>
        public DaneKompletacji PobierzKompletacje(int idKompletacji)
        {
            // For a positive id the query builder skips all other filters, so the empty parameters
            // and open date range do not matter.
            var dane = PobierzKompletacje(new ParametryWyszukiwaniaKompletacji(), DateTime.MinValue, DateTime.MaxValue, idKompletacji);
            if (dane == null || !dane.Any()) { return null; }
            if (dane.Count > 1) { throw new Exception($"Znaleziono wiele kompletacji ({dane.Count}) o id: {idKompletacji}"); }

            return dane.First();

        }

        /// <summary>
        /// Filters apply in order of precedence: a positive idKompletacji wins, then a non-empty
        /// parametry.IdKompletacji list, and otherwise the date range plus the finished and user
        /// filters. Filter values are written straight into the SQL text.
        /// </summary>
        public List<DaneKompletacji> PobierzKompletacje(ParametryWyszukiwaniaKompletacji parametry, DateTime dataOd, DateTime dataDo, int idKompletacji)
        {
            var select = new StringBuilder();
            select.AppendLine("SELECT * FROM KOMPLETACJA WHERE AKTYWNY = '1'");

            if (idKompletacji > 0)
            {
                select.AppendLine($" AND ID = {idKompletacji}");
            }
            else
            {
                if (parametry?.IdKompletacji?.Any() == true)
                {
                    var klauzulaIn = Laczenie.ZlaczKlauzuleIN(parametry.IdKompletacji);

                    select.AppendLine($" AND ID IN ({klauzulaIn})");
                }
                else
                {
                    // MinValue and MaxValue mean no bound. Only the date part is used: the range
                    // runs from 00:00:00 of dataOd to 23:59:59 of dataDo, so a dataDo taken in the
                    // afternoon still covers that whole day.
                    if (dataOd > DateTime.MinValue)
                    {
                        select.AppendLine($" AND DATA_ROZPOCZECIA >= '{dataOd.Month}/{dataOd.Day}/{dataOd.Year} 00:00:00'");
                    }
                    if (dataDo < DateTime.MaxValue)
                    {
                        select.AppendLine($" AND DATA_ROZPOCZECIA <= '{dataDo.Month}/{dataDo.Day}/{dataDo.Year} 23:59:59'");
                    }

                    if (parametry != null)
                    {
                        // If both TylkoNiezakonczone and TylkoZakonczone are set, the two
                        // conditions contradict each other and no row matches.
                        if (parametry.TylkoNiezakonczone)
                        {
                            select.AppendLine(" AND CZY_ZAKONCZONA = '0'");
                        }
                        if (parametry.TylkoZakonczone)
                        {
                            select.AppendLine(" AND CZY_ZAKONCZONA = '1'");
                        }
                        if (parametry.IdUzytkownika > 0)
                        {
                            select.AppendLine($" AND ID_UZYT_WPR = {parametry.IdUzytkownika}");
                        }
                    }
                }
            }

            var tbl = HistoriaOgolna.Baza.UruchomQuery(select.ToString());

            var obj = new List<DaneKompletacji>();
            // With no rows the result is an empty list, not null.
            if (tbl == null || tbl.Rows.Count <= 0) { return obj; }

            foreach (var dr in tbl.Rows)
            {
                var kompletacja = DaneKompletacji.Konwertuj((DataRow)dr, HistoriaOgolna.Kultura);
                obj.Add(kompletacja);
            }


            // States for all returned sessions come from one call and are then split per session
            // in memory.
            var identyfikatoryKompletacji = obj.Select(x => x.ID).ToList();
            var stany = _historiaStany.GetStanyKompletacji(identyfikatoryKompletacji);

            foreach (var kompletacja in obj)
            {
                var stanyKompletacji = stany.Where(x => x.IdKompletacji == kompletacja.ID).ToList();

                // Only the first state whose IdPms equals the main source id is dropped, and every
                // remaining state becomes an additional source. If none matches, Remove gets null
                // and removes nothing, so all states are added.
                var zrodloKompletacji = stanyKompletacji.FirstOrDefault(x => x.IdPms == kompletacja.Zrodlo.Id);
                stanyKompletacji.Remove(zrodloKompletacji);

                if (stanyKompletacji.Any())
                {
                    var zrodlaDodatkowe = stanyKompletacji.Select(x => x.GetDaneZrodla()).ToList();
                    // The sources are appended to whatever DodatkoweZrodla already holds after
                    // conversion.
                    kompletacja.DodatkoweZrodla.AddRange(zrodlaDodatkowe);
                }
            }

            return obj;
        }


        /// <summary>
        /// Reads the document's states for the given database name, collects their distinct session
        /// ids and re-queries them through the id-list filter. Only active sessions come back, and
        /// the result is an empty list when the document has no states.
        /// </summary>
        public List<DaneKompletacji> PobierzKompletacjeDokumentu(string idDokumentu, string nazwaBazy)
        {
            var stany = _historiaStany.GetStanyDokumentu(idDokumentu, nazwaBazy);
            if (stany == null || !stany.Any()) { return new List<DaneKompletacji>(); }

            var idKompletacji = stany.Select(x => x.IdKompletacji).Distinct().ToList();

            if (!idKompletacji.Any()) { return new List<DaneKompletacji>(); }

            var parametr = new ParametryWyszukiwaniaKompletacji();
            parametr.IdKompletacji = idKompletacji;
            return PobierzKompletacje(parametr, DateTime.MinValue, DateTime.MaxValue, 0);

        }
    }
}
