/*
 * Reads goods records from the database and writes single item fields back, all through SQL text
 * run by _baza.UruchomQuery or UruchomNonQuery. Id lists become IN lists through
 * Laczenie.ZlaczKlauzuleIN, and result rows are mapped by the konwerter classes or by hand. Most
 * list readers return an empty list when given no ids or when no rows come back. Item reads join
 * pw_Dane on pwd_TypObiektu = -14, the same filter the field writer uses, so reading and
 * overwriting a pw_Dane field address the same row. The photo, stock and document lookups each run
 * one query and map every row it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using DorvaTor.SUBIEKT_GT.KONWERTERY;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.SUBIEKT_GT.WYDANIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.SUBIEKT_GT.MODEL.ZDJECIA;
using DorvaTor.SUBIEKT_GT.MODEL.POLA;

namespace DorvaTor.SUBIEKT_GT
{
    public partial class SubiektGTService : IDefinicjePolWlasnychSubiektGt, IZrodloDoKompletacji, ISubiektGtPobieraniePozycji, ISubiektGtUzupelnianieKodow, ISubiektGtPobieranieSkladnikow, ISubiektGtZapisywanieStanuKompletacji, IFlagiSubiektGt, IPobieranieKategoriiSubiektGt, ISubiektGtZapisWUwagach, ISubiektGtAktualizacjaWartosciPolaWlasnego, ISubiektGtAktualizacjaKategorii, ISubiektGtPobieranieKategorii, ISubiektGtPobierzeniePozycjiKredytu, ISubiektGtPobieraniePozycjiKarty, ISubiektGtPobierzDaneDokumentuKoncowego, ISubiektGtPobierzDaneDokumentu, IWyszukiwanieKontrahentaSubiektGt, ISubiektGtRozliczanieRozrachunkow, ISubiektGtAktualizacjaTerminuRealizacji, ISubiektGtPobieranieStanow, ISubiektGtZapisDoPodtytulu
    {
        /// <summary>
        /// Loads full item records with their extra-field values and extra barcodes for the given
        /// ids. Null or empty input returns an empty list before any query runs, so the SQL is
        /// never built with an empty IN list, which would be a syntax error.
        /// </summary>
        public List<TowarSubiektGt> PobierzTowary2(List<int> idTowarow)
        {
            if (idTowarow == null || !idTowarow.Any())
            {
                return new List<TowarSubiektGt>();
            }

            // Placeholders {0} to {19} take the Kwota and Liczba column aliases from the Kdb
            // constants, and {20} takes the joined id list. The LEFT JOIN keeps items that have no
            // pw_Dane row, and their extra-field columns then come back as nulls. Any literal
            // brace added to this SQL must be doubled, because string.Format parses it.
            string query = string.Format(@"SELECT 
           	                tow.tw_id AS TOW_ID
	                ,tow.tw_Symbol AS TOW_SYMBOL
	                ,tow.tw_Nazwa AS TOW_NAZWA
	                ,tow.tw_Opis AS TOW_OPIS
            ,tow.tw_Uwagi AS TW_UWAGI
	                ,tow.tw_JednMiary AS TOW_JM
	                ,tow.tw_PodstKodKresk AS TOW_KOD_KRESKOWY
	                ,tow.tw_Masa AS TOW_MASA
	                ,tow.tw_Rodzaj AS TOW_RODZAJ
	                ,tow.tw_Objetosc AS TOW_OBJETOSC
	                ,tow.tw_Wysokosc AS TOW_WYSOKOSC
	                ,tow.tw_Szerokosc AS TOW_SZEROKOSC
	                ,tow.tw_Glebokosc AS TOW_GLEBOKOSC

                    ,tow.tw_Pole1 AS POLE1
	                    ,tow.tw_Pole2 AS POLE2
	                    ,tow.tw_Pole3 AS POLE3
	                    ,tow.tw_Pole4 AS POLE4
	                    ,tow.tw_Pole5 AS POLE5
	                    ,tow.tw_Pole6 AS POLE6
	                    ,tow.tw_Pole7 AS POLE7
	                    ,tow.tw_Pole8 AS POLE8

	                    ,pw.pwd_Tekst01 AS DOK_EXTFIELD_TEKST01
	                    ,pw.pwd_Tekst02 AS DOK_EXTFIELD_TEKST02
	                    ,pw.pwd_Tekst03 AS DOK_EXTFIELD_TEKST03
	                    ,pw.pwd_Tekst04 AS DOK_EXTFIELD_TEKST04
	                    ,pw.pwd_Tekst05 AS DOK_EXTFIELD_TEKST05
	                    ,pw.pwd_Tekst06 AS DOK_EXTFIELD_TEKST06
	                    ,pw.pwd_Tekst07 AS DOK_EXTFIELD_TEKST07
                        ,pw.pwd_Tekst08 AS DOK_EXTFIELD_TEKST08
	                    ,pw.pwd_Tekst09 AS DOK_EXTFIELD_TEKST09
            ,pw.pwd_Tekst10 AS DOK_EXTFIELD_TEKST10

            ,pw.pwd_Kwota01 AS {0}
	            ,pw.pwd_Kwota02 AS {1}
	            ,pw.pwd_Kwota03 AS {2}
	            ,pw.pwd_Kwota04 AS {3}
	            ,pw.pwd_Kwota05 AS {4}
	            ,pw.pwd_Kwota06 AS {5}
	            ,pw.pwd_Kwota07 AS {6}
	            ,pw.pwd_Kwota08 AS {7}
	            ,pw.pwd_Kwota09 AS {8}
                ,pw.pwd_Kwota10 AS {9}

	            ,pw.pwd_Liczba01  AS {10}
	            ,pw.pwd_Liczba02 AS {11}
	            ,pw.pwd_Liczba03 AS {12}
	            ,pw.pwd_Liczba04 AS {13}
	            ,pw.pwd_Liczba05 AS {14}
	            ,pw.pwd_Liczba06 AS {15}
	            ,pw.pwd_Liczba07 AS {16}
	            ,pw.pwd_Liczba08 AS {17}
	            ,pw.pwd_Liczba09 AS {18}
                ,pw.pwd_Liczba10 AS {19}

	            ,pw.pwd_Fk01 AS DOK_EXTFIELD_SLOWNIK01
	            ,pw.pwd_Fk02 AS DOK_EXTFIELD_SLOWNIK02
	            ,pw.pwd_Fk03 AS DOK_EXTFIELD_SLOWNIK03
	            ,pw.pwd_Fk04 AS DOK_EXTFIELD_SLOWNIK04
	            ,pw.pwd_Fk05 AS DOK_EXTFIELD_SLOWNIK05
	            ,pw.pwd_Fk06 AS DOK_EXTFIELD_SLOWNIK06
	            ,pw.pwd_Fk07 AS DOK_EXTFIELD_SLOWNIK07
	            ,pw.pwd_Fk08 AS DOK_EXTFIELD_SLOWNIK08
	            ,pw.pwd_Fk09 AS DOK_EXTFIELD_SLOWNIK09
                ,pw.pwd_Fk10 AS DOK_EXTFIELD_SLOWNIK10

                FROM  tw__Towar tow WITH (NOLOCK) 
                    LEFT OUTER JOIN pw_Dane pw WITH(NOLOCK) ON (pw.pwd_IdObiektu = tow.tw_Id AND pw.pwd_TypObiektu = -14)
WHERE tow.tw_Id IN ({20})", Kdb.DOK_EXTFIELD_KWOTA01, Kdb.DOK_EXTFIELD_KWOTA02, Kdb.DOK_EXTFIELD_KWOTA03, Kdb.DOK_EXTFIELD_KWOTA04,
 Kdb.DOK_EXTFIELD_KWOTA05, Kdb.DOK_EXTFIELD_KWOTA06, Kdb.DOK_EXTFIELD_KWOTA07, Kdb.DOK_EXTFIELD_KWOTA08,
 Kdb.DOK_EXTFIELD_KWOTA09, Kdb.DOK_EXTFIELD_KWOTA10,

 Kdb.DOK_EXTFIELD_LICZBA01, Kdb.DOK_EXTFIELD_LICZBA02, Kdb.DOK_EXTFIELD_LICZBA03, Kdb.DOK_EXTFIELD_LICZBA04,
 Kdb.DOK_EXTFIELD_LICZBA05, Kdb.DOK_EXTFIELD_LICZBA06, Kdb.DOK_EXTFIELD_LICZBA07, Kdb.DOK_EXTFIELD_LICZBA08,
 Kdb.DOK_EXTFIELD_LICZBA09, Kdb.DOK_EXTFIELD_LICZBA10,

 Laczenie.ZlaczKlauzuleIN(idTowarow));

            DataTable result = _baza.UruchomQuery(query);

            if (result == null || result.Rows.Count <= 0)
            {
                return new List<TowarSubiektGt>();
            }

            List<TowarSubiektGt> towary = new List<TowarSubiektGt>();

            // The aliases set in the query are the column names these rows carry into
            // TowarSubiektGtKonwerter, so renaming an alias changes what the converter receives.
            foreach (var row in result.Rows)
            {
                TowarSubiektGt towar = TowarSubiektGtKonwerter.Konwertuj((DataRow)row);
                towary.Add(towar);
            }

            if (towary.Any())
            {
                List<int> identyfikatoryTowarowZDodatkowymiKodami = towary.Select(x => x.IdTowaru).Distinct().ToList();

                // Extra barcodes are fetched in one call for all requested ids and then spread
                // over the items by IdTowaru. An item with no extra codes gets an empty list, not
                // null. For example, if codes exist only for items 5 and 7, item 9 ends up with an
                // empty list.
                List<DodatkowyKodSubiektGt> dodatkoweKody = this.PobierzDodatkoweKody(idTowarow);

                foreach (var towar in towary)
                {
                    towar.DodatkoweKodyKreskoweTowaru = dodatkoweKody.Where(x => x.IdTowaru == towar.IdTowaru).Select(x => x.Kod).ToList();
                }
            }

            return towary;
        }

        /// <summary>
        /// Returns only the photo id, item id and main-photo flag for every photo of the given
        /// items, main or not. This lets callers see which photos exist without the other columns
        /// of tw_ZdjecieTw.
        /// </summary>
        public List<DaneZdjeciaSubiektGt> PobierzDaneZdjecTowarow(List<int> idTowarow)
        {
            if (idTowarow == null || !idTowarow.Any())
            {
                return new List<DaneZdjeciaSubiektGt>();
            }
            string query = $@"select zd_Id, zd_IdTowar, zd_Glowne from  tw_ZdjecieTw where zd_IdTowar IN ({Laczenie.ZlaczKlauzuleIN(idTowarow)})";

            DataTable result = _baza.UruchomQuery(query);

            if (result == null || result.Rows.Count == 0)
            {
                return new List<DaneZdjeciaSubiektGt>();
            }

            List<DaneZdjeciaSubiektGt> dane = new List<DaneZdjeciaSubiektGt>();

            foreach (var row in result.Rows)
            {
                DaneZdjeciaSubiektGt towar = DaneZdjeciaSubiektGtKonwerter.ZBazy((DataRow)row);
                dane.Add(towar);
            }

            return dane;
        }

        /// <summary>
        /// Returns full rows, but only for photos flagged zd_Glowne = 1. An item with no flagged
        /// photo contributes nothing, and an item with several flagged photos contributes each of
        /// them.
        /// </summary>
        public List<ZdjecieTowaruSubiektGt> PobierzZdjeciaTowarow(List<int> idTowarow)
        {
            if (idTowarow == null || !idTowarow.Any())
            {
                return new List<ZdjecieTowaruSubiektGt>();
            }

            string query = $@"select * from  tw_ZdjecieTw where zd_IdTowar IN ({Laczenie.ZlaczKlauzuleIN(idTowarow)}) AND zd_Glowne = 1 ";

            DataTable result = _baza.UruchomQuery(query);

            if (result == null || result.Rows.Count == 0)
            {
                return new List<ZdjecieTowaruSubiektGt>();
            }

            List<ZdjecieTowaruSubiektGt> zdjecia = new List<ZdjecieTowaruSubiektGt>();

            foreach (var row in result.Rows)
            {
                ZdjecieTowaruSubiektGt towar = ZdjecieTowaruSubiektGtKonwerter.ZBazy((DataRow)row);
                zdjecia.Add(towar);
            }

            return zdjecia;
        }

        /// <summary>
        /// Returns all photos of a single item. No empty-input guard is needed, since a single int
        /// always forms a valid condition.
        /// </summary>
        public List<ZdjecieTowaruSubiektGt> PobierzZdjeciaTowaru(int idTowaru)
        {
            string query = $@"select * from  tw_ZdjecieTw where zd_IdTowar = {idTowaru}";

            DataTable result = _baza.UruchomQuery(query);

            if (result == null || result.Rows.Count == 0)
            {
                return new List<ZdjecieTowaruSubiektGt>();
            }

            List<ZdjecieTowaruSubiektGt> zdjecia = new List<ZdjecieTowaruSubiektGt>();

            foreach (var row in result.Rows)
            {
                ZdjecieTowaruSubiektGt towar = ZdjecieTowaruSubiektGtKonwerter.ZBazy((DataRow)row);
                zdjecia.Add(towar);
            }

            return zdjecia;
        }

        /// <summary>
        /// Returns null when no photo has this id. If several rows matched, only the first would be
        /// mapped.
        /// </summary>
        public ZdjecieTowaruSubiektGt PobierzZdjecie(int idZdjecia)
        {
            string query = $@"select * from  tw_ZdjecieTw where zd_Id = {idZdjecia}";

            DataTable result = _baza.UruchomQuery(query);

            if (result == null || result.Rows.Count == 0)
            {
                return null;
            }

            return ZdjecieTowaruSubiektGtKonwerter.ZBazy(result.Rows[0]);
        }

        /// <summary>
        /// Unlike the other readers, an empty or null id list throws ArgumentException instead of
        /// returning an empty list.
        /// </summary>
        public List<StanTowaruSubiektGt> PobierzStanyMagazynowe(List<int> idTowarow, int idMagazynu)
        {
            if (idTowarow == null || !idTowarow.Any())
            {
                throw new ArgumentException("Brak podanych identyfikatór towarów: idTowarow");
            }

            string inClause = Laczenie.ZlaczKlauzuleIN(idTowarow);

            string queryStanow = $@"SELECT
                st_TowId AS ID_TOWARU
                ,st_MagId AS MAGAZYN_ID
                ,mag.mag_Symbol AS MAGAZYN
                ,st_Stan AS M_STAN
                ,st_StanRez M_REZ
                FROM tw_Stan WITH (NOLOCK)
            LEFT OUTER JOIN sl_Magazyn mag WITH (NOLOCK) ON (st_MagId = mag.mag_Id)
            WHERE st_TowId IN ({inClause})";

            // An idMagazynu of 0 or less means every warehouse. A positive id narrows the rows by
            // appending AND, which works because the base query already ends in a WHERE clause.
            // For example, items 3 and 4 with warehouse 2 return only rows of those items in
            // warehouse 2.
            if (idMagazynu > 0)
            {
                queryStanow = string.Format("{0} AND st_MagId = {1}", queryStanow, idMagazynu);
            }

            DataTable result = this._baza.UruchomQuery(queryStanow);
            if (result == null || result.Rows.Count == 0)
            {
                return new List<StanTowaruSubiektGt>();
            }

            List<StanTowaruSubiektGt> stany = new List<StanTowaruSubiektGt>();

            // One StanTowaruSubiektGt is created per tw_Stan row, so an item kept in two
            // warehouses yields two entries when no warehouse filter is set.
            foreach (DataRow row in result.Rows)
            {
                StanTowaruSubiektGt stan = new StanTowaruSubiektGt();
                stan.IdTowaru = Convert.ToInt32(row["ID_TOWARU"]);
                stan.IdMagazynu = Convert.ToInt32(row["MAGAZYN_ID"]);
                stan.Stan = Convert.ToDecimal(row["M_STAN"]);
                stan.Rezerwacja = Convert.ToDecimal(row["M_REZ"]);

                stany.Add(stan);
            }

            return stany;
        }

        /// <summary>
        /// Reads only the full number, warehouse symbol and warehouse id of one document. It times
        /// the query with Benchmark and logs the elapsed time through Loger.
        /// </summary>
        [Obsolete("Nie zwraca pełnych danych obiektu. Sprawdź czy nie starczy użyć metody PobierzDaneDokumentu")]
        public DokumentSubiektGT PobierzCzescioweDaneDokumentu(long idDokumentu)
        {
            Benchmark benchmark = new Benchmark();

            StringBuilder query = new StringBuilder();

            query.AppendLine(@"SELECT
	        dok.dok_NrPelny AS DOK_NR_PELNY, 
	        mag.mag_Symbol AS MAGAZYN_SYMBOL, 
	        dok.dok_MagId AS MAGAZYN_ID 

            FROM dbo.dok__Dokument dok WITH (NOLOCK) 
            LEFT OUTER JOIN sl_Magazyn mag WITH (NOLOCK)  ON (dok.dok_MagId = mag.mag_Id)  ");

            query.AppendLine($" WHERE dok.dok_Id = {idDokumentu}");

            DataTable result = this._baza.UruchomQuery(query.ToString());
            List<DokumentSubiektGT> dokumenty = new List<DokumentSubiektGT>();

            if (result != null && result.Rows.Count > 0)
            {
                foreach (DataRow row in result.Rows)
                {
                    DokumentSubiektGT dokument = new DokumentSubiektGT();
                    dokument.NumerPelny = row["DOK_NR_PELNY"].ToString();
                    dokument.SymbolMagazynu = row["MAGAZYN_SYMBOL"].ToString();
                    dokument.IdMagazynu = Convert.ToInt32(row["MAGAZYN_ID"]);

                    dokumenty.Add(dokument);
                }
            }

            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());

            // A single row returns the document, several rows throw InvalidOperationException with
            // the row count, and no row returns null. The timing is logged before this check, so
            // it is recorded even when the method throws.
            if (dokumenty != null && dokumenty.Count == 1)
            {
                return dokumenty[0];
            }

            else if (dokumenty != null && dokumenty.Count > 1)
            {
                throw new InvalidOperationException($"Dla dokumentu o ID {idDokumentu} jest wiele rekordów w bazie: {dokumenty.Count}");
            }

            return null;
        }

        /// <summary>
        /// Reads one text field of an item by column name. The enum value's name must equal a
        /// column of tw__Towar or pw_Dane, since select * over the join returns the columns of both
        /// tables. Throws when the item does not exist or no column has that name.
        /// </summary>
        public string PobierzZawartoscPolaTowaru(int idTowaru, PoleTekstoweTowaruSubiektGt pole)
        {
            string queryPol = $@"select *      
FROM tw__Towar WITH (NOLOCK)
	 LEFT OUTER JOIN pw_Dane WITH(NOLOCK) ON (pwd_IdObiektu = tw_Id AND pwd_TypObiektu = -14)
WHERE tw_Id = {idTowaru}";

            DataTable result = this._baza.UruchomQuery(queryPol);

            if (result == null || result.Rows.Count == 0)
            {
                throw new Exception($"Nie znaleziono towaru o id: {idTowaru}");
            }

            string nazwaPola = pole.ToString();

            if (!result.Columns.Contains(nazwaPola))
            {
                throw new Exception("Nie znaleziono w danych towaru kolumny o nazwie " + nazwaPola);
            }

            // Only the first row is read. When the item has no pw_Dane row, the pw_Dane columns
            // are DBNull, and ToString turns them into an empty string.
            return result.Rows[0][nazwaPola].ToString();
        }

        /// <summary>
        /// Overwrites one text field of an item, choosing the table from the enum name. A name
        /// containing "tw_" updates tw__Towar by tw_Id. Any other name updates pw_Dane by
        /// pwd_IdObiektu, with the same -14 type filter used when reading.
        /// </summary>
        public void NadpiszPoleTowaru(int idTowaru, PoleTekstoweTowaruSubiektGt pole, string wartoscPola)
        {
            if (idTowaru <= 0)
            {
                throw new ArgumentOutOfRangeException("idTowaru");
            }

            string nazwaPola = pole.ToString();

            // Single quotes are doubled so the value stays inside the SQL string literal, so it's
            // becomes it''s. A null value interpolates as nothing, so the field is set to an empty
            // literal rather than NULL.
            string bezpiecznaWartosc = wartoscPola?.Replace("'", "''");

            string query = string.Empty;

            if (nazwaPola.Contains("tw_"))
            {
                query = $@"UPDATE tw__Towar set
                    {nazwaPola} = '{bezpiecznaWartosc}' 
                    WHERE 
                tw_Id = {idTowaru}";
            }
            else
            {
                query = $@"UPDATE pw_Dane  set
 {nazwaPola} = '{bezpiecznaWartosc}' 
 WHERE 
	pwd_IdObiektu  = {idTowaru}
	AND pwd_TypObiektu = -14";
            }

            int result = this._baza.UruchomNonQuery(query);

            // Zero affected rows throws an exception. This also happens when a pw_Dane field is
            // targeted for an item with no pw_Dane row, because UPDATE does not create that row.
            if (result == 0)
            {
                throw new Exception($"Zapis do pola {pole} nie powiódł się. Nie zapisano żadnych rekordów.");
            }
        }

        /// <summary>
        /// Returns every distinct tw_Id whose symbol equals the given text exactly, or an empty
        /// list when none match. A null symbol gives null from the null-conditional Replace, and
        /// concatenation turns that into nothing, so it is compared as an empty literal.
        /// </summary>
        public List<int> GetIdTowaruPoSymbolu(string symbol)
        {
            string query = "SELECT  DISTINCT(tw_Id) FROM tw__Towar WHERE tw_Symbol = '" + symbol?.Replace("'", "''") + "'";

            DataTable result = _baza.UruchomQuery(query);

            if (result == null || result.Rows.Count == 0)
            {
                return new List<int>();
            }

            List<int> identyfikatoryTowarow = new List<int>();

            foreach (DataRow row in result.Rows)
            {
                // row[0] is the single selected tw_Id column.
                identyfikatoryTowarow.Add(Convert.ToInt32(row[0]));
            }

            return identyfikatoryTowarow;
        }
    }
}
