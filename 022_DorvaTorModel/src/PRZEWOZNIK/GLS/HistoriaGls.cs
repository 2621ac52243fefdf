/*
 * Reads saved consignments and their parcels from the database, building SQL as text and running
 * it through the shared Historia object passed to the constructor. GetListy joins each GLS_LIST
 * row with its LIST row, applies optional filters, converts each row into a ListGls and then loads
 * the parcels for all found lists at once. Parcels are fetched with LIST_ID IN queries in batches
 * and matched back to their lists by ID in PrzypiszPaczkiDoListow. GetList reuses GetListy for a
 * single id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    public class HistoriaGls
    {
        /// <summary>
        /// Shared history object that supplies the database, culture, date format and the handling
        /// of common LIST columns.
        /// </summary>
        public readonly HISTORIA.Historia HistoriaOgolna;

        public HistoriaGls(HISTORIA.Historia historia)
        {
            this.HistoriaOgolna = historia;
            // Read once here; later changes on the shared object do not show up in this property.
            this.CzyPolaczeniePrawidlowe = HistoriaOgolna.CzyPolaczeniePrawidlowe;
        }

        public bool CzyPolaczeniePrawidlowe { get; private set; }

        /// <summary>
        /// Returns an empty list, never null, when nothing matches. A filter is added only for a
        /// positive id, for dates later than DateTime.MinValue and for a non-blank account GUID.
        /// </summary>
        public List<ListGls> GetListy(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            List<ListGls> lista = new List<ListGls>();

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SELECT fl.*, ");
            sb.AppendLine(this.HistoriaOgolna.SelectZList());
            sb.AppendLine(" FROM GLS_LIST fl ");
            sb.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sb.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (czyDoWydania)
            {
                sb.AppendLine(" AND l.SYMBOL_STATUSU = '" + ModelSTD.COMON.ENUMS.StatusAplikacji.PP_PLP + "' ");
            }

            //szukanie listu po id tylko
            if (idListu > 0)
            {
                sb.AppendLine(" AND fl.ID = " + idListu + " ");
            }

            if (dataOd > DateTime.MinValue)
            {
                // Dates are written as month/day/year literals. The start uses midnight and the
                // end uses 23:59:59, so a range from 5 March to 5 March covers that whole day.
                sb.AppendLine(" AND l.DATA_EKSPORTU >= '" + dataOd.Month + "/" + dataOd.Day + "/" + dataOd.Year + " 00:00:00'");
            }

            if (dataDo > DateTime.MinValue)
            {
                sb.AppendLine(" AND l.DATA_EKSPORTU <= '" + dataDo.Month + "/" + dataDo.Day + "/" + dataDo.Year + " 23:59:59'");
            }

            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                // The GUID is turned into 32 uppercase hex digits without dashes before the
                // comparison; text that is not a GUID makes the Guid constructor throw.
                sb.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }

            sb.AppendLine(" ORDER BY 1 desc ");

            var tabela = this.HistoriaOgolna.Baza.UruchomQuery(sb.ToString());

            if (tabela != null && tabela.Rows.Count > 0)
            {
                for (int i = 0; i < tabela.Rows.Count; i++)
                {
                    // LP numbers the rows from 1, in the order set by ORDER BY.
                    var list = new ListGls { LP = i + 1 };

                    list.Konwertuj(tabela.Rows[i], this.HistoriaOgolna.Kultura, this.HistoriaOgolna.FORMAT_DATY);

                    this.HistoriaOgolna.UzupelnijDanezList(list, tabela.Rows[i]);

                    lista.Add(list);
                }

                // Loads the parcels for all lists in one batched pass instead of one query per
                // list.
                GetPaczki(lista);
            }
            else
            {
                lista = new List<ListGls>();
            }
            return lista;
        }

        public List<PodpaczkaGls> GetPaczki(int idListu)
        {
            var ids = new List<int> { idListu };
            return this.GetPaczki(ids);
        }

        public void GetPaczki(List<ListGls> listyBezPaczek)
        {
            var ids = listyBezPaczek.Select(lp => lp.ID).ToList();

            var paczki = GetPaczki(ids);

            PrzypiszPaczkiDoListow(listyBezPaczek, paczki);
        }

        public List<PodpaczkaGls> GetPaczki(List<int> idListow)
        {
            List<PodpaczkaGls> szukanaLista = new List<PodpaczkaGls>();

            int lPaczekWJedenQuery = 500;

            // Number of 500-id batches, from the id count divided by the batch size. The inner
            // loop stops early at the end of the id list, so with 1201 ids and upward rounding the
            // batches hold 500, 500 and 201 ids.
            int lQery = ModelSTD.UTILS.Zaokraglanie.WGoreDoCalkowitej(((float)idListow.Count) / ((float)lPaczekWJedenQuery));

            for (int glownyIndexQ = 0; glownyIndexQ < lQery; glownyIndexQ++)
            {
                var idPaczek = new List<int>();

                for (int aktualnyIndexQ = 0; aktualnyIndexQ < lPaczekWJedenQuery; aktualnyIndexQ++)
                {
                    var pozycjaNumeruNaLiscie = ((glownyIndexQ * lPaczekWJedenQuery) + aktualnyIndexQ);

                    if (pozycjaNumeruNaLiscie == idListow.Count)
                        break;
                    idPaczek.Add(idListow[pozycjaNumeruNaLiscie]);
                }

                StringBuilder sb = new StringBuilder();

                sb.AppendLine("SELECT * FROM GLS_PACZKA WHERE LIST_ID IN(" + ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(idPaczek) + ")");

                var tabela = this.HistoriaOgolna.Baza.UruchomQuery(sb.ToString());

                if (tabela != null && tabela.Rows.Count > 0)
                {
                    foreach (DataRow dr in tabela.Rows)
                    {
                        PodpaczkaGls paczka = new PodpaczkaGls(dr);

                        szukanaLista.Add(paczka);
                    }
                }
            }

            return szukanaLista;
        }


        public ListGls GetList(int idListu)
        {
            // DateTime.MaxValue as the end date still passes the later-than-MinValue test, so the
            // query gets an upper bound on the last day of year 9999.
            var szukanaLista = GetListy(idListu, false, true, DateTime.MinValue, DateTime.MaxValue, string.Empty);

            if (szukanaLista == null || szukanaLista.Count == 0)
                return null;

            if (szukanaLista.Count == 1)
            {
                return szukanaLista[0];
            }
            else
            {
                // More than one row for an id is treated as an error rather than picking one of
                // them.
                throw new Exception("Znaleziono więcej niż 1 obiekt dla danego Id: " + idListu);
            }
        }

        public static void PrzypiszPaczkiDoListow(List<ListGls> listy, List<PodpaczkaGls> paczki)
        {
            foreach (var list in listy)
            {
                // Each list gets the parcels whose IdListu equals its ID, and a list with no match
                // gets an empty list. Every parcel is scanned once per list.
                var paczkiZNadania = paczki.Where(pac => pac.IdListu == list.ID).ToList();

                list.SetPaczki(paczkiZNadania);
            }
        }
    }
}
