/*
 * Loads one carrier's shipments for the history screens. GetListyPrzewoznika builds a SELECT over
 * the carrier table joined to LIST, adds only the filters whose arguments are set, and turns each
 * row into a T through Konwertuj and then UzupelnijDanezList. For carriers that keep packages in a
 * separate table, DolaczPaczki then reads those rows for the loaded Ids and gives each shipment
 * its own packages, so it must run after the shipments are loaded. Every query goes through
 * this.Baza.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using FirebirdSql.Data.FirebirdClient;

using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.SUUS;

namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// Listy przewoźników do ekranów list: wiersz tabeli przewoźnika złączony z LIST, paczki z tabeli paczek przewoźnika.
    /// Filtry jak w GetListyGeis: czyDoWydania zawęża do statusu DO_WYDANIA, czyWszystkie niczego nie zawęża,
    /// idListu &lt;= 0, DateTime.MinValue i pusty guidKonta wyłączają swój filtr.
    /// </summary>
    public partial class Historia
    {
        /// <summary>
        /// Dla DPD drugi znacznik wybiera listy bez statusu przewoźnika.
        /// </summary>
        public List<ListDPD> GetListyDPD(int idListu, bool czyDoWydania, bool czyBezStatusu, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // Only DPD passes its second flag on as czyBezStatusu; every other carrier here passes
            // false, so for them that filter is never added.
            var listy = GetListyPrzewoznika<ListDPD>("DPD_LIST", idListu, czyDoWydania, czyBezStatusu, dataOd, dataDo, guidKonta);
            // DPD and Pekaes link packages through ID_LIST, while InPost, Patron and Suus use
            // LIST_ID. DPD alone stores them through the Podpaczki setter, and the others call
            // SetPaczki.
            DolaczPaczki(listy, "DPD_PODPACZKA", "ID_LIST", dr => new PodpaczkaDPD(dr), p => p.IdListu, (l, p) => l.Podpaczki = p);
            return listy;
        }

        public List<ListInPost> GetListyInPost(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            var listy = GetListyPrzewoznika<ListInPost>("INPOST_LIST", idListu, czyDoWydania, false, dataOd, dataDo, guidKonta);
            DolaczPaczki(listy, "INPOST_PACZKA", "LIST_ID", dr => new PodpaczkaInPost(dr), p => p.IdListu, (l, p) => l.SetPaczki(p));
            return listy;
        }

        public List<ListPekaes> GetListyPekaes(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            var listy = GetListyPrzewoznika<ListPekaes>("PEKAES_LIST", idListu, czyDoWydania, false, dataOd, dataDo, guidKonta);
            DolaczPaczki(listy, "PEKAES_PACZKA", "ID_LIST", PodpaczkaPekaes.Konwertuj, p => p.IdListu, (l, p) => l.SetPaczki(p));
            return listy;
        }

        public List<ListPatron> GetListyPatron(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            var listy = GetListyPrzewoznika<ListPatron>("PATRON_LIST", idListu, czyDoWydania, false, dataOd, dataDo, guidKonta);
            DolaczPaczki(listy, "PATRON_PACZKA", "LIST_ID", dr => new PodpaczkaPatron(dr), p => p.IdListu, (l, p) => l.SetPaczki(p));
            return listy;
        }

        /// <summary>
        /// List paczkomatowy to jedna paczka zapisana w PACZKOMATY_LIST.
        /// </summary>
        public List<ListPaczkomat> GetListyPaczkomat(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // No package query follows, so the result comes back exactly as GetListyPrzewoznika
            // loaded it.
            return GetListyPrzewoznika<ListPaczkomat>("PACZKOMATY_LIST", idListu, czyDoWydania, false, dataOd, dataDo, guidKonta);
        }

        /// <summary>
        /// List Paczki w RUCHu to jedna paczka zapisana w RUCH_PWR_LIST.
        /// </summary>
        public List<ListPWR> GetListyPaczkaWRuch(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            return GetListyPrzewoznika<ListPWR>("RUCH_PWR_LIST", idListu, czyDoWydania, false, dataOd, dataDo, guidKonta);
        }

        public List<ListSuus> GetListySuus(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            var listy = GetListyPrzewoznika<ListSuus>("SUUS_LIST", idListu, czyDoWydania, false, dataOd, dataDo, guidKonta);
            DolaczPaczki(listy, "SUUS_PACZKA", "LIST_ID", dr => new PodpaczkaSuus(dr), p => p.IdListu, (l, p) => l.SetPaczki(p));
            return listy;
        }

        /// <summary>
        /// The new() constraint lets the method create one T per row. The table name is joined into
        /// the SQL text, so tabelaListu has to be one of the literal table names the methods above
        /// pass.
        /// </summary>
        private List<T> GetListyPrzewoznika<T>(string tabelaListu, int idListu, bool czyDoWydania, bool czyBezStatusu, DateTime dataOd, DateTime dataDo, string guidKonta) where T : RekordNadaniaBase, IZapytanieHistorii, new()
        {
            var parametry = new List<FbParameter>();
            StringBuilder sql = new StringBuilder();
            // fl.* comes first, so the ORDER BY 1 at the end sorts descending by the carrier
            // table's first column. Placing other columns ahead of it would change the sort.
            sql.AppendLine("SELECT fl.*, ");
            sql.AppendLine(SelectZList());
            sql.AppendLine(" FROM " + tabelaListu + " fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            // A carrier row with no LIST row gets NULL in l.AKTYWNY, so this condition drops it,
            // and the outer join returns only matched, active shipments. '1' is the value
            // CzyAktywne.Aktywny names.
            sql.AppendLine(" WHERE l.AKTYWNY = '1'");
            if (czyDoWydania)
            {
                sql.AppendLine(" AND l.SYMBOL_STATUSU = @STATUS ");
                // ToString() on the enum yields the member name, so SYMBOL_STATUSU must hold
                // statuses as those names for this filter to match.
                parametry.Add(new FbParameter("STATUS", StatusAplikacji.DO_WYDANIA.ToString()));
            }
            if (czyBezStatusu)
            {
                sql.AppendLine(" AND l.DATA_WYSTAPIENIA_STATUSU IS NULL ");
            }
            if (idListu > 0)
            {
                sql.AppendLine(" AND fl.ID = @ID ");
                parametry.Add(new FbParameter("ID", idListu));
            }
            if (dataOd > DateTime.MinValue)
            {
                sql.AppendLine(" AND l.DATA_EKSPORTU >= @DATA_OD ");
                // .Date drops the time of day, so a start given at 15:40 still includes shipments
                // exported earlier that same day.
                parametry.Add(new FbParameter("DATA_OD", dataOd.Date));
            }
            if (dataDo > DateTime.MinValue)
            {
                sql.AppendLine(" AND l.DATA_EKSPORTU <= @DATA_DO ");
                // The end bound is widened to the last whole second of its day: a bound given at
                // 09:00 becomes 23:59:59 of that day, so the whole day is included.
                parametry.Add(new FbParameter("DATA_DO", dataDo.Date.AddDays(1).AddSeconds(-1)));
            }
            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                sql.AppendLine(" AND l.GUID_KONTA = @GUID_KONTA ");
                // new Guid throws FormatException when guidKonta is not a GUID. Otherwise the
                // parameter is always 32 uppercase hex digits with no hyphens or braces, so the
                // column must hold that form to match.
                parametry.Add(new FbParameter("GUID_KONTA", new Guid(guidKonta).ToString("N").ToUpper()));
            }
            sql.AppendLine(" ORDER BY 1 desc ");

            var wynik = new List<T>();
            DataTable dt = this.Baza.UruchomQuery(sql.ToString(), parametry.ToArray());
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    var item = new T();
                    item.Konwertuj(row, base.Kultura, FORMAT_DATY);
                    UzupelnijDanezList(item, row);
                    wynik.Add(item);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Czyta paczki list po 500 Id naraz (Firebird nie przyjmuje dłuższych IN) i przypisuje każdemu listowi jego paczki.
        /// </summary>
        private void DolaczPaczki<TList, TPaczka>(List<TList> listy, string tabelaPaczek, string kolumnaListu, Func<DataRow, TPaczka> konwersja,
            Func<TPaczka, int> idListuPaczki, Action<TList, List<TPaczka>> ustawPaczki) where TList : RekordNadaniaBase
        {
            var paczki = new List<TPaczka>();
            const int rozmiarPaczki = 500;
            for (int i = 0; i < listy.Count; i += rozmiarPaczki)
            {
                // Each query takes at most 500 Ids: 1203 shipments give three queries of 500, 500
                // and 203 Ids, and an empty list runs no query at all.
                var idListow = listy.Skip(i).Take(rozmiarPaczki).Select(x => x.ID).ToList();
                var parametry = idListow.Select((id, j) => new FbParameter("ID" + j, id)).ToArray();
                string sql = "SELECT * FROM " + tabelaPaczek + " WHERE " + kolumnaListu + " IN(" + string.Join(",", parametry.Select(p => "@" + p.ParameterName)) + ")";
                DataTable dt = this.Baza.UruchomQuery(sql, parametry);
                if (dt != null)
                    paczki.AddRange(dt.Rows.Cast<DataRow>().Select(konwersja));
            }
            foreach (var list in listy)
                ustawPaczki(list, paczki.Where(p => idListuPaczki(p) == list.ID).ToList());
        }
    }
}
