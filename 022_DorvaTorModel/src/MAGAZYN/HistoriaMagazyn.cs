/*
 * Stores and reads warehouse picking positions (MAG_POZYCJE), their state history
 * (MAG_POZYCJA_STAN) and warehouse lists (MAG_LISTA with the MAG_LISTA_POZYCJA link table) in a
 * Firebird database, with every database call going through the injected _ogolna object. Reads
 * join UZYTKOWNIK to add the assigned operator's login and name (PU_ prefixed columns), and each
 * row is converted by PozycjaKompletacjiKonwerter. Writes first collect their statements, either
 * parameterised FbCommand objects or SQL text joined into blocks by PolaczWBloki, and then run
 * them in one UruchomNonQuery call. Most state changes pair a change to MAG_POZYCJE with a new
 * history row. Deleting positions only clears CZY_AKTYWNY, and list numbers come from one
 * generator per year.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using System.Text;
using DorvaTor.Model.UTILS;

namespace DorvaTor.Model.MAGAZYN
{
    /// <summary>
    /// The class holds no state of its own beyond _ogolna. Every timestamp is read from
    /// DateTime.Now, as local time, at the moment a command is built.
    /// </summary>
    public class HistoriaMagazyn : IGeneratorNumeruListuMagazynowej, IZapisywanieListyMagazynowej, IMagazynAktualizacjaPozycji
    {
        /// <summary>
        /// Supplies the database (Baza), the culture for row conversion, and the Escape,
        /// FormatujDate, FormatujLiczbe and PolaczWBloki helpers that the text-SQL paths rely on.
        /// </summary>
        private INTERFEJSY.IHistoriaOgolna _ogolna;

        public HistoriaMagazyn(INTERFEJSY.IHistoriaOgolna ogolna)
        {
            _ogolna = ogolna;
        }

        /// <summary>
        /// Returns the active positions of the given source documents. A null or empty list returns
        /// an empty list without touching the database.
        /// </summary>
        public List<PozycjaKompletacji> PobierzPozycjeDlaDokumentow(List<DaneZrodla> dokumenty)
        {
            if (dokumenty == null || !dokumenty.Any())
            {
                return new List<PozycjaKompletacji>();
            }

            List<PozycjaKompletacji> wynikowaLista = new List<PozycjaKompletacji>();

            // Ids are made distinct and split with 1000 as the group size, and one query runs per
            // group. The base name and document kind are taken from the first document only, so
            // callers must pass documents that share the same NazwaBazy and Rodzaj.
            List<GrupaIdentyfikatorowString> grupy = StringUtilsStd.PodzielNaGrupy(dokumenty.Select(x => x.Id).Distinct().ToList(), 1000);
            string nazwaBazyPMSWhere = dokumenty[0].NazwaBazy;
            Zrodlo rodzajDokumentow = dokumenty[0].Rodzaj;

            foreach (var grupa in grupy)
            {
                StringBuilder cmdPobierz = new StringBuilder();
                cmdPobierz.AppendLine(
@"SELECT 
    poz.*, 
    uzyt.LOGIN AS PU_LOGIN, 
    uzyt.IMIE AS PU_IMIE, 
    uzyt.NAZWISKO AS PU_NAZWISKO  
FROM MAG_POZYCJE poz
    LEFT OUTER JOIN UZYTKOWNIK uzyt ON (poz.PRZYP_OPERATOR = uzyt.ID) 
WHERE ");
                // Document ids are strings, so each one is escaped and wrapped in quotes before
                // being joined into the IN list.
                string listaIdentyfikatorow = string.Join(", ", grupa.Identyfikatory.Select(x => "'" + _ogolna.Escape(x) + "'"));
                cmdPobierz.AppendLine($@" ID_PMS IN ({listaIdentyfikatorow}) ");

                DataTable dt = _ogolna.Baza.UruchomQuery(cmdPobierz.ToString());
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        // The query does not filter on activity, so soft-deleted rows (CZY_AKTYWNY
                        // other than "1") are dropped here.
                        if (r["CZY_AKTYWNY"].ToString() != "1")
                        {
                            continue;
                        }
                        // ID_PMS alone can match documents from another base or of another kind,
                        // so the row is also checked against both. For example, if Rodzaj casts to
                        // 3, only rows whose PMS reads "3" and whose NAZWA_BAZY_PMS equals the
                        // first document's base are kept.
                        if (r["PMS"].ToString() == ((short)rodzajDokumentow).ToString()
                            && r["NAZWA_BAZY_PMS"].ToString() == nazwaBazyPMSWhere)
                        {
                            var pozycja = PozycjaKompletacjiKonwerter.Konwertuj(r, _ogolna.Kultura);
                            wynikowaLista.Add(pozycja);
                        }
                    }
                }
            }

            return wynikowaLista;
        }

        /// <summary>
        /// Loads every position linked to the list through MAG_LISTA_POZYCJA, with no CZY_AKTYWNY
        /// filter, so soft-deleted positions are returned as well. Returns an empty list when
        /// nothing is found.
        /// </summary>
        public List<PozycjaKompletacji> PobierzPozycjeDlaListy(long idListyMagazynowej)
        {
            StringBuilder cmdPobierz = new StringBuilder();
            cmdPobierz.AppendLine(
@"SELECT 
    poz.*, 
    uzyt.LOGIN AS PU_LOGIN, 
    uzyt.IMIE AS PU_IMIE, 
    uzyt.NAZWISKO AS PU_NAZWISKO  
FROM MAG_LISTA_POZYCJA lp
    LEFT OUTER JOIN MAG_POZYCJE poz ON (lp.ID_POZYCJI = poz.ID)
    LEFT OUTER JOIN UZYTKOWNIK uzyt ON (poz.PRZYP_OPERATOR = uzyt.ID) 
WHERE lp.ID_LISTY = " + idListyMagazynowej.ToString());

            DataTable dt = _ogolna.Baza.UruchomQuery(cmdPobierz.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                List<PozycjaKompletacji> wynikowaLista = new List<PozycjaKompletacji>();
                foreach (var r in dt.Rows)
                {
                    var pozycja = PozycjaKompletacjiKonwerter.Konwertuj((DataRow)r, _ogolna.Kultura);
                    wynikowaLista.Add(pozycja);
                }
                return wynikowaLista;
            }
            return new List<PozycjaKompletacji>();
        }

        /// <summary>
        /// Loads active positions by their source position id (poz.ID_POZYCJI), not by the
        /// MAG_POZYCJE primary key. The ids are queried in groups made with 1500 as the group size.
        /// </summary>
        public List<PozycjaKompletacji> PobierzPozycjeDlaPozycji(List<long> idPozycjiPms)
        {
            if (Loger.Instance.CzyInformacja)
            {
                // The count is guarded with ?. and ?? because logging happens before the null
                // check below.
                Loger.Instance.ZalogujInformacje($"Pobieranie pozycji z magazynu dla id: {idPozycjiPms?.Count ?? 0}");
            }

            Benchmark bench = new Benchmark();

            // The timer is already running, but on empty input no performance entry is logged.
            if (idPozycjiPms == null || !idPozycjiPms.Any())
            {
                return new List<PozycjaKompletacji>();
            }

            List<PozycjaKompletacji> wynikowaLista = new List<PozycjaKompletacji>();

            List<GrupaIdentyfikatorowLong> grupy = IntUtils.PodzielNaGrupy(idPozycjiPms, 1500);
            
            foreach (var grupa in grupy)
            {
                // Unlike the per-document query, activity is filtered in SQL here, so every
                // returned row has CZY_AKTYWNY = '1'.
                string cmdPobierz =
                    "SELECT " +
                    "    poz.*, " +
                    "    uzyt.LOGIN AS PU_LOGIN, " +
                    "    uzyt.IMIE AS PU_IMIE, " +
                    "    uzyt.NAZWISKO AS PU_NAZWISKO  " +
                    "FROM MAG_POZYCJE poz" +
                    "        LEFT OUTER JOIN UZYTKOWNIK uzyt ON (poz.PRZYP_OPERATOR = uzyt.ID) " +
                    "WHERE poz.ID_POZYCJI IN (" + Laczenie.ZlaczKlauzuleIN(grupa.Identyfikatory) + ") " +
                    "    AND poz.CZY_AKTYWNY = '1';";

                DataTable dt = _ogolna.Baza.UruchomQuery(cmdPobierz);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (var r in dt.Rows)
                    {
                        var pozycja = PozycjaKompletacjiKonwerter.Konwertuj((DataRow)r, _ogolna.Kultura);
                        wynikowaLista.Add(pozycja);
                    }
                }
            }

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(bench.Stop(), wynikowaLista.Count);
            }

            return wynikowaLista;
        }

        /// <summary>
        /// Returns all positions currently assigned to the operator, active or not, or an empty
        /// list when there are none.
        /// </summary>
        public List<PozycjaKompletacji> PobierzPozycjeOperatora(int idOperatora)
        {
            StringBuilder cmdPobierz = new StringBuilder();
            cmdPobierz.AppendLine(
@"SELECT 
    poz.*, 
    uzyt.LOGIN AS PU_LOGIN, 
    uzyt.IMIE AS PU_IMIE, 
    uzyt.NAZWISKO AS PU_NAZWISKO  
FROM MAG_POZYCJE poz 
    LEFT OUTER JOIN UZYTKOWNIK uzyt ON (poz.PRZYP_OPERATOR = uzyt.ID) 
WHERE poz.PRZYP_OPERATOR = " + idOperatora.ToString());

            DataTable dt = _ogolna.Baza.UruchomQuery(cmdPobierz.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                List<PozycjaKompletacji> wynikowaLista = new List<PozycjaKompletacji>();
                foreach (var r in dt.Rows)
                {
                    var pozycja = PozycjaKompletacjiKonwerter.Konwertuj((DataRow)r, _ogolna.Kultura);
                    wynikowaLista.Add(pozycja);
                }
                return wynikowaLista;
            }
            return new List<PozycjaKompletacji>();
        }

        /// <summary>
        /// Builds two inserts per position (the position and its first history row) and runs the
        /// whole set in one call. Each id is drawn from GEN_MAG_POZYCJE_ID before the batch runs,
        /// so the returned objects already carry their new ids.
        /// </summary>
        public List<PozycjaKompletacji> ZapiszWielePozycji(List<PozycjaKompletacjiZapis> pozycje, int idUzytkownika)
        {
            List<FbCommand> polecenia = new List<FbCommand>();
            List<PozycjaKompletacji> wynik = new List<PozycjaKompletacji>();
            foreach (var pozycja in pozycje)
            {
                // The id is needed up front because the history row in the same batch must
                // reference it.
                int idPozycji = _ogolna.Baza.GenerujId("GEN_MAG_POZYCJE_ID");
                List<FbCommand> poleceniaPozycji = ZapiszPozycjeCmd(pozycja, idPozycji, idUzytkownika);
                polecenia.AddRange(poleceniaPozycji);
                var nowaPozycja = new PozycjaKompletacji(pozycja, idPozycji);
                wynik.Add(nowaPozycja);
            }
            // If the batch reports no affected rows, an exception is thrown instead of returning
            // the list.
            if (_ogolna.Baza.UruchomNonQuery(polecenia) > 0)
            {
                return wynik;
            }
            throw new Exception();
        }

        /// <summary>
        /// Saves a single position with its history row and returns the generated id. The id is
        /// returned whatever count UruchomNonQuery reports.
        /// </summary>
        public long ZapiszPozycje(PozycjaKompletacjiZapis pozycja, int idUzytkownika)
        {
            if (Loger.Instance.CzyInformacja)
            {
                // The logged value is the source position id; the new MAG_POZYCJE id is generated
                // below.
                Loger.Instance.ZalogujInformacje($"Zapisanie pozycji z id pms: {pozycja.IdPozycji}");
            }

            Benchmark bench = new Benchmark();

            int idPozycji = _ogolna.Baza.GenerujId("GEN_MAG_POZYCJE_ID");
            List<FbCommand> polecenia = ZapiszPozycjeCmd(pozycja, idPozycji, idUzytkownika);
            int result = _ogolna.Baza.UruchomNonQuery(polecenia);

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(bench.Stop(), result);
            }

            return idPozycji;
        }

        /// <summary>
        /// Returns exactly two commands in order: the MAG_POZYCJE insert, then the matching
        /// MAG_POZYCJA_STAN insert. The position row must come first because the history row points
        /// to its id.
        /// </summary>
        private List<FbCommand> ZapiszPozycjeCmd(PozycjaKompletacjiZapis pozycja, long idPozycji, int idUzytkownika)
        {
            List<FbCommand> polecenia = new List<FbCommand>();
            FbCommand insertCmd = new FbCommand();
            insertCmd.CommandText =
@"INSERT INTO MAG_POZYCJE (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, PMS, ID_PMS, NUMER_PMS, NAZWA_BAZY_PMS, ID_POZYCJI, ID_TOWARU, NAZWA_TOWARU, ILOSC, JEDN_MIARY, SYMBOL, EAN, STAN, PRZYP_OPERATOR, OPIS, ILOSC_BRAKUJACA)
 VALUES (
@ID, 
@DATA_UTWORZENIA, 
@DATA_MODYFIKACJI, 
@ID_UZYT_WPR, 
@ID_UZYT_MOD, 
@CZY_AKTYWNY, 
@PMS, 
@ID_PMS, 
@NUMER_PMS, 
@NAZWA_BAZY_PMS, 
@ID_POZYCJI, 
@ID_TOWARU, 
@NAZWA_TOWARU, 
@ILOSC, 
@JEDN_MIARY, 
@SYMBOL, 
@EAN, 
@STAN, 
@PRZYP_OPERATOR, 
@OPIS,
@ILOSC_BRAKUJACA)";
            // One timestamp is used for both creation and modification, so a new row has equal
            // DATA_UTWORZENIA and DATA_MODYFIKACJI.
            var teraz = DateTime.Now;
            insertCmd.Parameters.AddWithValue("ID", idPozycji);
            insertCmd.Parameters.AddWithValue("DATA_UTWORZENIA", teraz);
            insertCmd.Parameters.AddWithValue("DATA_MODYFIKACJI", teraz);
            insertCmd.Parameters.AddWithValue("ID_UZYT_WPR", idUzytkownika);
            insertCmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            insertCmd.Parameters.AddWithValue("CZY_AKTYWNY", "1");
            // Enums are cast to int so the parameters carry numbers, the same values that
            // PobierzPozycjeDlaDokumentow compares with PMS.
            insertCmd.Parameters.AddWithValue("PMS", (int)pozycja.Dokument.Rodzaj);
            insertCmd.Parameters.AddWithValue("ID_PMS", pozycja.Dokument.Id);
            insertCmd.Parameters.AddWithValue("NUMER_PMS", pozycja.Dokument.Numer);
            insertCmd.Parameters.AddWithValue("NAZWA_BAZY_PMS", pozycja.Dokument.NazwaBazy);
            insertCmd.Parameters.AddWithValue("ID_POZYCJI", pozycja.IdPozycji);
            insertCmd.Parameters.AddWithValue("ID_TOWARU", pozycja.IdTowaru);
            insertCmd.Parameters.AddWithValue("NAZWA_TOWARU", pozycja.NazwaTowaru);
            insertCmd.Parameters.AddWithValue("ILOSC", pozycja.Ilosc);
            insertCmd.Parameters.AddWithValue("JEDN_MIARY", pozycja.JednostkaMiary);
            insertCmd.Parameters.AddWithValue("SYMBOL", pozycja.Symbol);
            insertCmd.Parameters.AddWithValue("EAN", pozycja.Ean);
            insertCmd.Parameters.AddWithValue("STAN", (int)pozycja.Stan);
            insertCmd.Parameters.AddWithValue("PRZYP_OPERATOR", pozycja.IdPrzypisanegoUzytkownika);
            insertCmd.Parameters.AddWithValue("OPIS", pozycja.Uwagi);
            insertCmd.Parameters.AddWithValue("ILOSC_BRAKUJACA", pozycja.IloscBrakujaca);
            polecenia.Add(insertCmd);
            // The history row repeats the state, assigned operator, remarks and missing quantity
            // just written to the position.
            FbCommand insertStanuCmd = DodajStanPozycjiCmd(idPozycji, idUzytkownika, pozycja.Stan, pozycja.IdPrzypisanegoUzytkownika, pozycja.Uwagi, pozycja.IloscBrakujaca);
            polecenia.Add(insertStanuCmd);
            return polecenia;
        }

        /// <summary>
        /// Builds one history row. Its id comes from gen_id inside the SQL, so no separate
        /// generator call is needed. The row is always active and carries the given state.
        /// </summary>
        private FbCommand DodajStanPozycjiCmd(long idPozycji, int idUzytkownika, StanKompletacjiPozycji stan, int idPrzypisanegoUzytkownika, string opis, decimal iloscBrakujaca)
        {
            var teraz = DateTime.Now;
            FbCommand insertStanuCmd = new FbCommand()
            {
                CommandText = @"INSERT INTO MAG_POZYCJA_STAN (ID, ID_POZYCJI, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, STAN, OPIS, PRZYP_OPERATOR, ILOSC_BRAKUJACA)
 VALUES (
gen_id(GEN_MAG_POZYCJA_STAN_ID,1), 
@ID_POZYCJI, 
@DATA_UTWORZENIA, 
@DATA_MODYFIKACJI, 
@ID_UZYT_WPR, 
@ID_UZYT_MOD, 
@CZY_AKTYWNY, 
@STAN, 
@OPIS, 
@PRZYP_OPERATOR,
@ILOSC_BRAKUJACA)"
            };
            insertStanuCmd.Parameters.AddWithValue("ID_POZYCJI", idPozycji);
            insertStanuCmd.Parameters.AddWithValue("DATA_UTWORZENIA", teraz);
            insertStanuCmd.Parameters.AddWithValue("DATA_MODYFIKACJI", teraz);
            insertStanuCmd.Parameters.AddWithValue("ID_UZYT_WPR", idUzytkownika);
            insertStanuCmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            insertStanuCmd.Parameters.AddWithValue("CZY_AKTYWNY", "1");
            insertStanuCmd.Parameters.AddWithValue("STAN", (int)stan);
            insertStanuCmd.Parameters.AddWithValue("PRZYP_OPERATOR", idPrzypisanegoUzytkownika);
            insertStanuCmd.Parameters.AddWithValue("OPIS", opis);
            insertStanuCmd.Parameters.AddWithValue("ILOSC_BRAKUJACA", iloscBrakujaca);
            return insertStanuCmd;
        }

        /// <summary>
        /// Updates one position and appends a history row in a single call. Returns true when the
        /// reported affected count is above zero.
        /// </summary>
        public bool AktualizujStanPozycji(long idPozycji, StanKompletacjiPozycji stan, string uwagi, int idPrzypisanegoOperatora, int idUzytkownika, decimal iloscBrakujaca)
        {
            if (Loger.Instance.CzyInformacja)
            {
                Loger.Instance.ZalogujInformacje($"Aktualizacja pozycji: {idPozycji}");
            }

            Benchmark bench = new Benchmark();

            FbCommand cmdAktualizacji = AktualizujPozycjeCmd(idPozycji, stan, uwagi, idPrzypisanegoOperatora, idUzytkownika, iloscBrakujaca);

            FbCommand cmdDodajStan = DodajStanPozycjiCmd(idPozycji, idUzytkownika, stan, idPrzypisanegoOperatora, uwagi, iloscBrakujaca);

            List<FbCommand> polecenia = new List<FbCommand>() { cmdAktualizacji, cmdDodajStan };

            int result = _ogolna.Baza.UruchomNonQuery(polecenia);

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(bench.Stop(), result);
            }

            return result > 0;
        }

        /// <summary>
        /// Text-SQL bulk variant. A position with Id above 0 is updated, and any other position
        /// (zero or negative Id) is inserted with an id from gen_id. Neither path writes a
        /// MAG_POZYCJA_STAN row, and the ids of inserted rows are not returned to the caller.
        /// </summary>
        public bool AktualizujStanPozycjiZbiorczo(List<PozycjaKompletacji> pozycje, int idUzytkownika)
        {
            if (Loger.Instance.CzyInformacja)
            {
                Loger.Instance.ZalogujInformacje($"Aktualizacja zbiorcza pozycji: {pozycje.Count}");
            }

            Benchmark bench = new Benchmark();
            // A single timestamp is shared by every statement in the batch.
            DateTime teraz = DateTime.Now;

            List<string> polecenia = new List<string>();

            foreach (var pozycja in pozycje)
            {
                if (pozycja.Id > 0)
                {
                    // Values are placed straight into the text. Strings go through Escape, and the
                    // date and decimal go through FormatujDate and FormatujLiczbe so their format
                    // matches what the database expects.
                    string sql = string.Format(
@"UPDATE MAG_POZYCJE SET
DATA_MODYFIKACJI = '{0}',
ID_UZYT_MOD = {1},
STAN = {2},
PRZYP_OPERATOR = {3},
OPIS = '{4}',
ILOSC_BRAKUJACA = {5}
WHERE ID = {6};",
_ogolna.FormatujDate(teraz),
idUzytkownika,
(int)pozycja.Stan,
pozycja.IdPrzypisanegoUzytkownika,
_ogolna.Escape(pozycja.Uwagi),
_ogolna.FormatujLiczbe(pozycja.IloscBrakujaca),
pozycja.Id);

                    polecenia.Add(sql);
                }
                else
                {
                    // Escape receives 255 for the product name and 100 for the remarks as a second
                    // argument, unlike the other text fields.
                    string sql = string.Format(
@"INSERT INTO MAG_POZYCJE (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, PMS, ID_PMS, NUMER_PMS, NAZWA_BAZY_PMS, ID_POZYCJI, ID_TOWARU, NAZWA_TOWARU, ILOSC, JEDN_MIARY, SYMBOL, EAN, STAN, PRZYP_OPERATOR, OPIS, ILOSC_BRAKUJACA)
 VALUES (
gen_id(GEN_MAG_POZYCJE_ID,1), 
'{0}', 
'{1}', 
{2}, 
{3}, 
'1', 
{4}, 
'{5}', 
'{6}', 
'{7}', 
{8}, 
{9}, 
'{10}', 
{11}, 
'{12}', 
'{13}', 
'{14}', 
{15}, 
{16}, 
'{17}',
{18});",
_ogolna.FormatujDate(teraz),
_ogolna.FormatujDate(teraz),
idUzytkownika,
idUzytkownika,
(int)pozycja.Dokument.Rodzaj,
_ogolna.Escape(pozycja.Dokument.Id),
_ogolna.Escape(pozycja.Dokument.Numer),
_ogolna.Escape(pozycja.Dokument.NazwaBazy),
pozycja.IdPozycji,
pozycja.IdTowaru,
_ogolna.Escape(pozycja.NazwaTowaru, 255),
_ogolna.FormatujLiczbe(pozycja.Ilosc),
_ogolna.Escape(pozycja.JednostkaMiary),
_ogolna.Escape(pozycja.Symbol),
_ogolna.Escape(pozycja.Ean),
(int)pozycja.Stan,
pozycja.IdPrzypisanegoUzytkownika,
_ogolna.Escape(pozycja.Uwagi, 100),
_ogolna.FormatujLiczbe(pozycja.IloscBrakujaca));
                    polecenia.Add(sql);
                }
            }

            // The single statements are combined into blocks so the batch needs far fewer round
            // trips than one call per statement.
            List<string> blokiZapytan = _ogolna.PolaczWBloki(polecenia);

            int result = _ogolna.Baza.UruchomNonQuery(blokiZapytan);

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(bench.Stop(), result);
            }

            return result > 0;
        }

        /// <summary>
        /// Applies the same state, remarks, operator and missing quantity to every id, adding an
        /// update plus a history row per id (two commands each). An empty id list builds no
        /// commands.
        /// </summary>
        public bool AktualizujStanPozycji(List<long> idPozycji, StanKompletacjiPozycji stan, string uwagi, int idPrzypisanegoOperatora, int idUzytkownika, decimal iloscBrakujaca)
        {
            List<FbCommand> polecenia = new List<FbCommand>();

            foreach (var pozycja in idPozycji)
            {
                FbCommand cmdAktualizacji = AktualizujPozycjeCmd(pozycja, stan, uwagi, idPrzypisanegoOperatora, idUzytkownika, iloscBrakujaca);
                polecenia.Add(cmdAktualizacji);

                FbCommand cmdDodajStan = DodajStanPozycjiCmd(pozycja, idUzytkownika, stan, idPrzypisanegoOperatora, uwagi, iloscBrakujaca);
                polecenia.Add(cmdDodajStan);
            }
            
            return _ogolna.Baza.UruchomNonQuery(polecenia) > 0;
        }

        /// <summary>
        /// Changes only the state-related columns and the modifier. Creation data and the source
        /// document columns stay untouched. DATA_MODYFIKACJI is read separately for each command.
        /// </summary>
        private FbCommand AktualizujPozycjeCmd(long idPozycji, StanKompletacjiPozycji stan, string uwagi, int idPrzypisanegoOperatora, int idUzytkownika, decimal iloscBrakujaca)
        {
            FbCommand cmdAktualizacji = new FbCommand(@"UPDATE MAG_POZYCJE SET
DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
ID_UZYT_MOD = @ID_UZYT_MOD,
STAN = @STAN,
PRZYP_OPERATOR = @PRZYP_OPERATOR,
OPIS = @OPIS,
ILOSC_BRAKUJACA = @ILOSC_BRAKUJACA
WHERE ID = @ID;");
            cmdAktualizacji.Parameters.AddWithValue("ID", idPozycji);
            cmdAktualizacji.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmdAktualizacji.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            cmdAktualizacji.Parameters.AddWithValue("STAN", stan);
            cmdAktualizacji.Parameters.AddWithValue("PRZYP_OPERATOR", idPrzypisanegoOperatora);
            cmdAktualizacji.Parameters.AddWithValue("OPIS", uwagi);
            cmdAktualizacji.Parameters.AddWithValue("ILOSC_BRAKUJACA", iloscBrakujaca);
            return cmdAktualizacji;
        }

        /// <summary>
        /// Saves new positions and updates existing ones in one batch. Throws ArgumentException for
        /// a null or empty list, and throws if the batch reports no affected rows.
        /// </summary>
        public List<PozycjaKompletacji> ZapiszLubAktualizuj(List<PozycjaKompletacji> pozycje, int idUzytkownika)
        {
            if (pozycje == null || !pozycje.Any())
            {
                throw new ArgumentException("Brak pozycji do zapisania");
            }

            List<FbCommand> zestawPolecen = new List<FbCommand>();
            List<PozycjaKompletacji> wynik = new List<PozycjaKompletacji>();

            foreach (var obj in pozycje)
            {
                // Id 0 marks a new position. It gets a generated id and both insert commands, and
                // a new object carrying that id is returned. A negative Id matches neither branch
                // and is left out of both the batch and the result.
                if (obj.Id == 0)
                {
                    int idPozycji = _ogolna.Baza.GenerujId("GEN_MAG_POZYCJE_ID");
                    List<FbCommand> poleceniaPozycji = ZapiszPozycjeCmd(obj, idPozycji, idUzytkownika);
                    zestawPolecen.AddRange(poleceniaPozycji);
                    var nowaPozycja = new PozycjaKompletacji(obj, idPozycji);
                    wynik.Add(nowaPozycja);
                }
                else if (obj.Id > 0)
                {
                    FbCommand cmdAktualizacji = AktualizujPozycjeCmd(obj.Id, obj.Stan, obj.Uwagi, obj.IdPrzypisanegoUzytkownika, idUzytkownika, obj.IloscBrakujaca);
                    zestawPolecen.Add(cmdAktualizacji);

                    FbCommand cmdDodajStan = DodajStanPozycjiCmd(obj.Id, idUzytkownika, obj.Stan, obj.IdPrzypisanegoUzytkownika, obj.Uwagi, obj.IloscBrakujaca);
                    zestawPolecen.Add(cmdDodajStan);

                    // Existing positions are returned as the same instance that was passed in.
                    wynik.Add(obj);
                }
            }

            if (_ogolna.Baza.UruchomNonQuery(zestawPolecen) > 0)
            {
                return wynik;
            }

            throw new Exception("Nie zapisano stanu dla żadnej pozycji");
        }

        /// <summary>
        /// Creates a list header and one link row per position id, runs them as text blocks and
        /// returns the new list id whatever count is reported. pozycje must not be null, because
        /// only the log line tolerates null.
        /// </summary>
        public long ZapiszListe(ListaMagazynowaZapis lista, List<long> pozycje, int idUzytkownika)
        {
            if (Loger.Instance.CzyInformacja)
            {
                Loger.Instance.ZalogujInformacje($"Rozpoczęto zapisywanie listy magazynowej dla pozycji: {pozycje?.Count ?? 0}");
            }

            Benchmark bench = new Benchmark();

            // The list id is generated first because every link statement in the same batch must
            // reference it.
            int idListy = _ogolna.Baza.GenerujId("GEN_MAG_LISTA_ID");
            List<string> zapytania = new List<string>();
            zapytania.Add(ZapiszListeMagazynowaSql(lista, idListy, idUzytkownika));
            zapytania.AddRange(ZapiszPozycjeListyMagazynowejSql(idListy, pozycje));
            List<string> bloki = _ogolna.PolaczWBloki(zapytania);
            int result = _ogolna.Baza.UruchomNonQuery(bloki);

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(bench.Stop(), result);
            }

            return idListy;
        }

        private FbCommand ZapiszListeMagazynowaCmd(ListaMagazynowaZapis lista, long idListy, int idUzytkownika)
        {
            FbCommand cmdListaMagazynowa = new FbCommand();
            cmdListaMagazynowa.CommandText =
@"INSERT INTO MAG_LISTA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, NUMER, NUMER_PELNY)
 VALUES (
@ID, 
@DATA_UTWORZENIA, 
@DATA_MODYFIKACJI, 
@ID_UZYT_WPR, 
@ID_UZYT_MOD, 
@CZY_AKTYWNY, 
@NUMER, 
@NUMER_PELNY)";
            var teraz = DateTime.Now;
            cmdListaMagazynowa.Parameters.AddWithValue("ID", idListy);
            cmdListaMagazynowa.Parameters.AddWithValue("DATA_UTWORZENIA", teraz);
            cmdListaMagazynowa.Parameters.AddWithValue("DATA_MODYFIKACJI", teraz);
            cmdListaMagazynowa.Parameters.AddWithValue("ID_UZYT_WPR", idUzytkownika);
            cmdListaMagazynowa.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            cmdListaMagazynowa.Parameters.AddWithValue("CZY_AKTYWNY", "1");
            cmdListaMagazynowa.Parameters.AddWithValue("NUMER", lista.Numer);
            cmdListaMagazynowa.Parameters.AddWithValue("NUMER_PELNY", lista.NumerPelny);
            return cmdListaMagazynowa;
        }

        /// <summary>
        /// Numer is written unquoted as a number, while NumerPelny is escaped and quoted.
        /// </summary>
        private string ZapiszListeMagazynowaSql(ListaMagazynowaZapis lista, long idListy, int idUzytkownika)
        {
            DateTime teraz = DateTime.Now;
            return string.Format("INSERT INTO MAG_LISTA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, NUMER, NUMER_PELNY)" +
                " VALUES (" +
                "{0}, " +
                "'{1}', " +
                "'{2}', " +
                "{3}, " +
                "{4}, " +
                "'1', " +
                "{5}, " +
                "'{6}');",
                idListy,
                _ogolna.FormatujDate(teraz),
                _ogolna.FormatujDate(teraz),
                idUzytkownika,
                idUzytkownika,
                lista.Numer,
                _ogolna.Escape(lista.NumerPelny));
        }

        private List<FbCommand> ZapiszPozycjeListyMagazynowej(long idListy, List<long> idPozycji)
        {
            List<FbCommand> polecenia = new List<FbCommand>();
            foreach (var idPozycja in idPozycji)
            {
                FbCommand insertCmd = new FbCommand();
                insertCmd.CommandText =
@"INSERT INTO MAG_LISTA_POZYCJA (ID, ID_LISTY, ID_POZYCJI)
 VALUES (
gen_id(GEN_MAG_LISTA_POZYCJA_ID,1), 
@ID_LISTY,
@ID_POZYCJI)";
                insertCmd.Parameters.AddWithValue("ID_LISTY", idListy);
                insertCmd.Parameters.AddWithValue("ID_POZYCJI", idPozycja);
                polecenia.Add(insertCmd);
            }
            return polecenia;
        }

        /// <summary>
        /// Produces one link insert per id, in input order. A duplicate id produces a duplicate
        /// link row.
        /// </summary>
        private List<string> ZapiszPozycjeListyMagazynowejSql(long idListy, List<long> idPozycji)
        {
            List<string> polecenia = new List<string>();
            foreach (var idPozycja in idPozycji)
            {
                string sql = string.Format(
@"INSERT INTO MAG_LISTA_POZYCJA (ID, ID_LISTY, ID_POZYCJI)
 VALUES (
gen_id(GEN_MAG_LISTA_POZYCJA_ID,1), 
{0},
{1});", idListy, idPozycja);
                polecenia.Add(sql);
            }
            return polecenia;
        }

        /// <summary>
        /// Finds a list by its full number with LIKE, where a null number becomes an empty string.
        /// Returns null when no list matches and throws when several match. Otherwise it loads the
        /// header and then its positions with PobierzPozycjeDlaListy.
        /// </summary>
        public ListaMagazynowaZPozycjami PobierzListe(string numerPelny)
        {
            string cmd = "SELECT * FROM MAG_LISTA WHERE NUMER_PELNY LIKE '" + _ogolna.Escape(numerPelny ?? string.Empty) + "'";
            DataTable dt = _ogolna.Baza.UruchomQuery(cmd);
            if (dt == null || dt.Rows.Count == 0)
            {
                return null; //nie znaleziono listy o takim numerze
            }
            if (dt.Rows.Count > 1)
            {
                throw new InvalidOperationException("Znaleziono więcej niż jedną listę o numerze: " + numerPelny);
            }

            ListaMagazynowa lista = ListaMagazynowaKonwerter.Konwertuj(dt.Rows[0]);
            // The positions are read in a second query that uses the list's database id.
            List<PozycjaKompletacji> pozycje = PobierzPozycjeDlaListy(lista.Id);
            return new ListaMagazynowaZPozycjami() { Pozycje = pozycje, Lista = lista };
        }

        /// <summary>
        /// Each year has its own number generator, so list numbers restart per year. Years before
        /// 2018 throw an exception.
        /// </summary>
        public int GetNumerListy(int rok)
        {
            // Years 2018 to 2024 map to fixed generator names, so for example 2020 draws from
            // MAG_LISTA_NUMER_2020.
            switch (rok)
            {
                case 2018:
                    return _ogolna.Baza.GenerujId("MAG_LISTA_NUMER_2018");
                case 2019:
                    return _ogolna.Baza.GenerujId("MAG_LISTA_NUMER_2019");
                case 2020:
                    return _ogolna.Baza.GenerujId("MAG_LISTA_NUMER_2020");
                case 2021:
                    return _ogolna.Baza.GenerujId("MAG_LISTA_NUMER_2021");
                case 2022:
                    return _ogolna.Baza.GenerujId("MAG_LISTA_NUMER_2022");
                case 2023:
                    return _ogolna.Baza.GenerujId("MAG_LISTA_NUMER_2023");
                case 2024:
                    return _ogolna.Baza.GenerujId("MAG_LISTA_NUMER_2024");
                case int r when r > 2024:
                    // The shipped schema holds no generator past 2024, so a later year's own one is
                    // made at its first list.
                    var utworz = new FbCommand("EXECUTE BLOCK (NAZWA VARCHAR(63) = @NAZWA) AS BEGIN IF (NOT EXISTS(SELECT 1 FROM RDB$GENERATORS WHERE RDB$GENERATOR_NAME = :NAZWA)) THEN EXECUTE STATEMENT 'CREATE GENERATOR ' || :NAZWA; END");
                    utworz.Parameters.AddWithValue("NAZWA", "MAG_LISTA_NUMER_" + rok);
                    _ogolna.Baza.UruchomNonQuery(utworz);
                    return _ogolna.Baza.GenerujId("MAG_LISTA_NUMER_" + rok);
                // Only years below 2018 reach this branch.
                default:
                    throw new NotImplementedException("Brak mehanizmu generowania numeru listy magazynowej na rok wcześniejszy niż 2018");
            }
        }

        /// <summary>
        /// Soft-deletes positions by primary key, setting CZY_AKTYWNY to '0' and recording the
        /// modifier. Ids are grouped with 1500 as the group size, one UPDATE per group, and the
        /// affected count from UruchomNonQuery is returned. No history row is written.
        /// </summary>
        public int UsunPozycjeDokumentow(List<long> idPozycji, int idUzytkownika)
        {
            DateTime teraz = DateTime.Now;

            var bloki = IntUtils.PodzielNaGrupy(idPozycji, 1500);

            List<FbCommand> poleceniaZbiorczo = new List<FbCommand>();

            foreach (var blok in bloki)
            {
                // The ids go into the IN list as text, while the date and user are passed as
                // parameters shared by each group's command.
                FbCommand cmd = new FbCommand("UPDATE MAG_POZYCJE SET\r\n" +
                    "CZY_AKTYWNY = '0', \r\nDATA_MODYFIKACJI = @DATA_MODYFIKACJI, \r\nID_UZYT_MOD= @ID_UZYT_MOD  \r\n" +
                    "WHERE ID IN (" + Laczenie.ZlaczKlauzuleIN(blok.Identyfikatory) + ")");
                cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", teraz);
                cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

                poleceniaZbiorczo.Add(cmd);
            }

            return _ogolna.Baza.UruchomNonQuery(poleceniaZbiorczo);
        }

        /// <summary>
        /// Resolves the documents to their active positions, with the same rule that all documents
        /// share the first one's base and kind. Their distinct MAG_POZYCJE ids are then passed to
        /// the id-based overload.
        /// </summary>
        public int UsunPozycjeDokumentow(List<DaneZrodla> dokumenty, int idUzytkownika)
        {
            List<long> identyfikatoryPozycji = PobierzPozycjeDlaDokumentow(dokumenty).Select(x => x.Id).Distinct().ToList();

            return UsunPozycjeDokumentow(identyfikatoryPozycji, idUzytkownika);
        }

        private FbCommand DodajStanUsuniecia(long idPozycji, DateTime teraz, int idUzytkownika)
        {
            FbCommand insertStanCmd = new FbCommand() { CommandText = @"INSERT INTO MAG_POZYCJA_STAN (ID, ID_POZYCJI, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, STAN, OPIS, PRZYP_OPERATOR, ILOSC_BRAKUJACA)
 VALUES (
gen_id(GEN_MAG_POZYCJA_STAN_ID,1), 
@ID_POZYCJI, 
@DATA_UTWORZENIA, 
@DATA_MODYFIKACJI, 
@ID_UZYT_WPR, 
@ID_UZYT_MOD, 
@CZY_AKTYWNY, 
@STAN, 
@OPIS, 
@PRZYP_OPERATOR,
@ILOSC_BRAKUJACA)" };
            insertStanCmd.Parameters.AddWithValue("ID_POZYCJI", idPozycji);
            insertStanCmd.Parameters.AddWithValue("DATA_UTWORZENIA", teraz);
            insertStanCmd.Parameters.AddWithValue("DATA_MODYFIKACJI", teraz);
            insertStanCmd.Parameters.AddWithValue("ID_UZYT_WPR", idUzytkownika);
            insertStanCmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            insertStanCmd.Parameters.AddWithValue("CZY_AKTYWNY", "0");
            insertStanCmd.Parameters.AddWithValue("STAN", 0);
            insertStanCmd.Parameters.AddWithValue("PRZYP_OPERATOR", 0);
            insertStanCmd.Parameters.AddWithValue("OPIS", string.Empty);
            insertStanCmd.Parameters.AddWithValue("ILOSC_BRAKUJACA", 0);
            return insertStanCmd;
        }
    }
}
