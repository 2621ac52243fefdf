/*
 * Reads DHL shipments from a database through an injected general-history object and returns them
 * as display rows with their parcels attached. Each public GetListy builds SQL text from the
 * shared select (DHL_LIST left-joined to LIST), adds filters and a descending order, then converts
 * each row, numbers it from 1 and lets the general history fill in its LIST data. A second,
 * batched query then loads parcels for every returned id and matches them to their shipments by
 * id. The database handle, culture, date format and LIST columns all come from the injected
 * object.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.DHL
{

    public class HistoriaDhl
    {
        /// <summary>
        /// Every query, the culture, the date format and the LIST part of the select go through
        /// this object.
        /// </summary>
        private readonly IHistoriaOgolna _historiaOgolna;

        public HistoriaDhl(IHistoriaOgolna historia)
        {
            _historiaOgolna = historia;
            // The flag is read once here, so later reads of this property keep the value from
            // construction.
            CzyPolaczeniePrawidlowe = _historiaOgolna.CzyPolaczeniePrawidlowe;
        }

        public bool CzyPolaczeniePrawidlowe { get; private set; }

        public List<WyswietlanyListDhl> GetListy(
            int idListu,
            bool czyDoWydania,
            bool czyWszystkie,
            DateTime dataOd,
            DateTime dataDo,
            string guidKonta)
        {
            var lista = new List<WyswietlanyListDhl>();

            var sb = new StringBuilder();
            sb.AppendLine(GetDhlSelect());
            sb.AppendLine($" WHERE l.AKTYWNY = '1'");

            if (czyDoWydania)
                sb.AppendLine($" AND l.SYMBOL_STATUSU = '{StatusAplikacji.PP_PLP}' ");

            // An id of zero or less adds no id filter.
            if (idListu > 0)
                sb.AppendLine($" AND l.ID = {idListu} ");

            // DateTime.MinValue means no bound; each date is written as month/day/year and widened
            // to the whole day, from 00:00:00 to 23:59:59.
            if (dataOd > DateTime.MinValue)
                sb.AppendLine($" AND l.DATA_EKSPORTU >= '{dataOd.Month}/{dataOd.Day}/{dataOd.Year} 00:00:00'");

            if (dataDo > DateTime.MinValue)
                sb.AppendLine($" AND l.DATA_EKSPORTU <= '{dataDo.Month}/{dataDo.Day}/{dataDo.Year} 23:59:59'");

            if (!string.IsNullOrWhiteSpace(guidKonta))
                sb.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");

            // Column 1 is the first column of fl.*, so newest rows come first only as far as that
            // column orders them.
            sb.AppendLine(" ORDER BY 1 desc ");

            var dbLista = _historiaOgolna.Baza.UruchomQuery(sb.ToString());
            // A null or empty result returns an empty list and runs no parcel query.
            if (dbLista != null && dbLista.Rows.Count > 0)
            {
                for (var i = 0; i < dbLista.Rows.Count; i++)
                {

                    var dataRow = dbLista.Rows[i];

                    var list = new WyswietlanyListDhl
                    {
                        LP = (i + 1)
                    };

                    list.Konwertuj(
                        dataRow,
                        _historiaOgolna.Kultura,
                        _historiaOgolna.FORMAT_DATY);

                    _historiaOgolna.UzupelnijDanezList(list, dataRow);

                    lista.Add(list);
                }

                // Parcels are loaded once for all rows rather than per row.
                GetPaczki(lista);
            }
            else
            {
                lista = new List<WyswietlanyListDhl>();
            }

            return lista;
        }

        public List<WyswietlanyListDhl> GetListy(
            DateTime dataOdbioru,
            string guidKonta)
        {
            var lista = new List<WyswietlanyListDhl>();

            var sb = new StringBuilder();
            sb.AppendLine(GetDhlSelect());
            sb.AppendLine($" WHERE l.AKTYWNY = '1'");

            // This overload filters only on the pickup date in DHL_LIST, covering that single
            // whole day, with no status or id filter.
            sb.AppendLine($" AND fl.DATA_ODBIORU >= '{dataOdbioru.Month}/{dataOdbioru.Day}/{dataOdbioru.Year} 00:00:00'");
            sb.AppendLine($" AND fl.DATA_ODBIORU <= '{dataOdbioru.Month}/{dataOdbioru.Day}/{dataOdbioru.Year} 23:59:59'");

            if (!string.IsNullOrWhiteSpace(guidKonta))
                sb.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");


            sb.AppendLine(" ORDER BY 1 desc ");

            var dbLista = _historiaOgolna.Baza.UruchomQuery(sb.ToString());
            if (dbLista != null && dbLista.Rows.Count > 0)
            {
                for (var i = 0; i < dbLista.Rows.Count; i++)
                {

                    var dataRow = dbLista.Rows[i];

                    var list = new WyswietlanyListDhl
                    {
                        LP = (i + 1)
                    };

                    list.Konwertuj(
                        dataRow,
                        _historiaOgolna.Kultura,
                        _historiaOgolna.FORMAT_DATY);

                    _historiaOgolna.UzupelnijDanezList(list, dataRow);

                    lista.Add(list);
                }

                GetPaczki(lista);
            }
            else
            {
                lista = new List<WyswietlanyListDhl>();
            }

            return lista;
        }

        private string GetDhlSelect()
        {

            var sb = new StringBuilder();
            sb.AppendLine("SELECT fl.*, ");
            sb.AppendLine(_historiaOgolna.SelectZList());

            sb.AppendLine(" FROM DHL_LIST fl ");
            // Because the WHERE clause tests l.AKTYWNY = '1', DHL rows with no matching LIST row
            // drop out despite the outer join.
            sb.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the parcels of one shipment through the same batched query.
        /// </summary>
        public List<PodpaczkaDhl24> GetPaczki(int idListu)
        {
            var idList = new List<int> { idListu };

            return GetPaczki(idList);
        }

        private void GetPaczki(List<WyswietlanyListDhl> listyBezPaczek)
        {
            // Ids keep the order of the shipment list.
            var idListow = listyBezPaczek.Select(lp => lp.ID).ToList();

            var paczki = GetPaczki(idListow);

            PrzypiszPaczkiDoListow(listyBezPaczek, paczki);
        }

        private List<PodpaczkaDhl24> GetPaczki(List<int> idListow)
        {
            var paczki = new List<PodpaczkaDhl24>();

            const int skok = 500;
            // Ids are queried in batches of at most 500; with 1201 ids the count 2.402 rounds up
            // to 3 batches of 500, 500 and 201, and an empty id list runs no query.
            var ile = Zaokraglanie.WGoreDoCalkowitej(idListow.Count / (float)(skok));
            for (var i = 0; i < ile; i++)
            {
                var tempIdList = new List<int>();
                for (var j = 0; j < skok; j++)
                {
                    var id = i * skok + j;
                    // Ends the last, partial batch once the index reaches the end of the id list.
                    if (id == idListow.Count)
                    {
                        break;
                    }

                    tempIdList.Add(idListow[id]);
                }

                var sb = new StringBuilder();
                sb.AppendLine("SELECT * FROM DHL_PACZKA WHERE LIST_ID IN(" + Laczenie.ZlaczKlauzuleIN(tempIdList) + ")");

                var dbPaczki = _historiaOgolna.Baza.UruchomQuery(sb.ToString());

                // A batch with no parcels is skipped and the remaining batches still run.
                if (dbPaczki == null || dbPaczki.Rows.Count == 0)
                {
                    continue;
                }
                else
                {
                    foreach (DataRow dataRow in dbPaczki.Rows)
                    {
                        var paczka = PodpaczkaDhl24.Konwertuj(dataRow);
                        paczki.Add(paczka);
                    }
                }
            }

            return paczki;
        }

        private static void PrzypiszPaczkiDoListow(List<WyswietlanyListDhl> listy, List<PodpaczkaDhl24> paczki)
        {
            foreach (var list in listy)
            {
                // Each shipment gets the parcels whose IdListu equals its ID, which may be none;
                // every shipment is checked against the whole parcel list.
                var paczkiDlaListu = paczki.Where(pac => pac.IdListu == list.ID).ToList();
                list.SetPaczki(paczkiDlaListu);
            }
        }
    }
}
