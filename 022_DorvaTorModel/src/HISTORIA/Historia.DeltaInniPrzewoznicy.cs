/*
 * Loads consignment letters and their parcels from the database for the Delta courier and for
 * other carriers, as part of the Historia class. Each single-letter getter joins the carrier's
 * letter table with the shared LIST table by ID, maps the one row it finds, then loads that
 * letter's parcels. The bulk getter for other carriers filters active letters by status, ID,
 * export date and account GUID, then loads parcels for all of them in one batched pass. Parcels
 * are read in batches of up to 500 letter IDs and handed out to their letters by IdListu through
 * SetPaczki. Other-carrier letters and parcels have their carrier, shipment type and parcel type
 * swapped for entries from WartosciSlownikowe with the same ID.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// Klasa służaca do zarzadzania persystencja rzeczy historycznych czyli: list, paczka i ich statusow
    /// </summary>
    public partial class Historia : HistoriaPp, DorvaTor.Model.INTERFEJSY.ILogowanieUzytkownika, IUzytkownicyPoLoginie, IUzytkownicyPoPinie, IUzytkownicyPoKodzie, IHistoriaUprawnienia, IBazaDostaw, IHistoriaSlowniki, IHistoriaSlownikiOdczyt, IHistoriaStawkiPodatkow, IHistoriaKraje, IhistoriaPobieranieKrajow, IHistoriaSlownikPaczek, IHistoriaList, IBazaUstawien, IHistoriaStatusow, IZmianaStatusuNaZamkniety, IHistoriaDodanieStatusuCmd, IRepozytoriumRaportow, IZarzadzanieRaportami, IHistoriaPatronService, IHistoriaInPostService, IHistoriaDpd, IHistoriaRozliczeniaPobran, IUsuwanieListu, IPobieraListyHistoryczneDoPowiadomien, IHistoriaDaneUzytkownika, IHistoriaDaneDoRozliczeniaPobrania, IHistoriaStanyHistoryczne, IHistoriaZapisStanow, IPocztaWyszukiwaniePlacowek, IHistoriaManifest
    {
        #region DELTA

        /// <summary>
        /// Fills the given Delta letters with their parcels, using one batched query for all of
        /// them rather than one query per letter.
        /// </summary>
        public void GetPaczkiDelta(List<ListDelta> listyBezPaczek)
        {
            if (listyBezPaczek == null) throw new ArgumentNullException("listyBezPaczek");

            List<int> idListow = listyBezPaczek.Select(lp => lp.ID).ToList();
            List<PodpaczkaDelta> podpaczkiDelta = GetPaczkiDelta(idListow);
            foreach (ListDelta list in listyBezPaczek)
            {
                // Picks this letter's parcels from the combined result by IdListu. A letter with
                // no parcels gets an empty list, not null.
                List<PodpaczkaDelta> podpaczkiListu = podpaczkiDelta.Where(x => x.IdListu == list.ID).ToList();
                list.SetPaczki(podpaczkiListu);
            }
        }

        /// <summary>
        /// Splits the IDs into batches of at most 500 for the IN clause and merges the parcels from
        /// every batch into one list. The order follows the batches and then the rows as the
        /// database returns them.
        /// </summary>
        public List<PodpaczkaDelta> GetPaczkiDelta(List<int> idListow)
        {
            List<PodpaczkaDelta> podpaczkiDelta = new List<PodpaczkaDelta>();
            int maxJednaIteracja = 500;
            // The pass count comes from the ID count divided by 500 and rounded by
            // Zaokraglanie.WGoreDoCalkowitej. For example, 1200 IDs in three passes take 500, 500
            // and 200 IDs.
            int ileIllteracji = Zaokraglanie.WGoreDoCalkowitej((float)idListow.Count / (float)maxJednaIteracja);
            for (int k = 0; k < ileIllteracji; k++)
            {
                List<int> idListowPartii = new List<int>();
                for (int j = 0; j < maxJednaIteracja; j++)
                {
                    int idx = (k * maxJednaIteracja) + j;
                    // Ends the last, partial batch when the running index reaches the end of the
                    // list. For 1200 IDs this happens at idx 1200 in the third pass.
                    if (idx == idListow.Count) break;
                    idListowPartii.Add(idListow[idx]);
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT * FROM DELTA_PACZKA WHERE LIST_ID IN(" + Laczenie.ZlaczKlauzuleIN(idListowPartii) + ")");
                DataTable paczkiDb = Baza.UruchomQuery(sb.ToString());
                // A batch with no parcel rows, or a null table, adds nothing, and the loop goes on
                // to the next batch.
                if (paczkiDb == null || paczkiDb.Rows.Count == 0) continue;
                else foreach (DataRow paczki in paczkiDb.Rows)
                    {
                        PodpaczkaDelta podpaczka = PodpaczkaDelta.Konwertuj(paczki);
                        podpaczkiDelta.Add(podpaczka);
                    }
            }
            return podpaczkiDelta;
        }

        /// <summary>
        /// Returns the Delta letter with the given ID, or null if none is found, and throws if the
        /// query returns more than one row.
        /// </summary>
        public ListDelta GetListDelta(int idListu)
        {
            ListDelta list = null;
            StringBuilder sb = new StringBuilder();
            // Columns from LIST get an L_ prefix so they don't clash with the same-named columns
            // that fl.* may bring from DELTA_LIST.
            sb.AppendLine("SELECT fl.*, ");
            sb.AppendLine(" l.METODA_EKSPORTU AS L_METODA_EKSPORTU,");
            sb.AppendLine(" l.DATA_IMPORTU AS L_DATA_IMPORTU,");
            sb.AppendLine(" l.DATA_EKSPORTU AS L_DATA_EKSPORTU, ");
            sb.AppendLine(" l.DATA_ZAMKNIECIA AS L_DATA_ZAMKNIECIA, ");
            sb.AppendLine(" l.NUMER_DWP AS L_NUMER_DWP, ");
            sb.AppendLine(" l.SYMBOL_STATUSU AS L_SYMBOL_STATUSU,");
            sb.AppendLine(" l.GUID_KONTA AS L_GUID_KONTA,");
            sb.AppendLine(" l.STATUS_OPIS AS L_OPIS_STATUSU, ");
            sb.AppendLine(" l.DATA_WYSTAPIENIA_STATUSU AS L_DATA_STATUSU, ");
            sb.AppendLine(" l.DATA_AKTUALIZACJI_STATUSU AS L_DATA_AKTUALIZACJI");

            sb.AppendLine(" FROM DELTA_LIST fl ");
            // Because of the WHERE on l.ID, only DELTA_LIST rows that have a matching LIST row
            // come back, even though the join is outer.
            sb.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sb.AppendLine(String.Format(" WHERE l.ID = {0}", idListu));

            DataTable result = Baza.UruchomQuery(sb.ToString());
            if (result == null || result.Rows.Count == 0) list = null;
            else if (result.Rows.Count == 1)
            {
                list = new ListDelta();
                list.Konwertuj(result.Rows[0], Kultura, FORMAT_DATY);
                list.MetodaEksportu = (MetodaEksportuEnum)Convert.ToInt32(result.Rows[0]["L_METODA_EKSPORTU"]);
                // Null dates in the database become DateTime.MinValue. Other values are parsed
                // with Kultura, so their text form must match that culture.
                list.DataImportu = result.Rows[0]["L_DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(result.Rows[0]["L_DATA_IMPORTU"].ToString(), Kultura) : DateTime.MinValue;
                list.DataEksportu = result.Rows[0]["L_DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(result.Rows[0]["L_DATA_EKSPORTU"].ToString(), Kultura) : DateTime.MinValue;
                list.DataZamkniecia = result.Rows[0]["L_DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(result.Rows[0]["L_DATA_ZAMKNIECIA"].ToString(), Kultura) : DateTime.MinValue;
                list.NumerZamkniecia = result.Rows[0]["L_NUMER_DWP"].ToString();
                list.GuidKonta = result.Rows[0]["L_GUID_KONTA"].ToString();
                // The status is rebuilt from the LIST columns into a new RekordStatusu. It
                // replaces whatever Konwertuj may have set.
                list.Status = new RekordStatusu
                {
                    DataAktualizacji = result.Rows[0]["L_DATA_AKTUALIZACJI"] != DBNull.Value ? DateTime.Parse(result.Rows[0]["L_DATA_AKTUALIZACJI"].ToString(), Kultura) : DateTime.MinValue,
                    DataStatusu = result.Rows[0]["L_DATA_STATUSU"] != DBNull.Value ? DateTime.Parse(result.Rows[0]["L_DATA_STATUSU"].ToString(), Kultura) : DateTime.MinValue,
                    SymbolStatusu = result.Rows[0]["L_SYMBOL_STATUSU"].ToString(),
                    OpisStatusu = result.Rows[0]["L_OPIS_STATUSU"].ToString()
                };
                // Parcels are loaded only after the letter row has been mapped, because the lookup
                // uses list.ID taken from that row.
                List<PodpaczkaDelta> podpaczki = GetPaczkiDelta(list.ID);
                list.SetPaczki(podpaczki);
            }
            else throw new Exception("Znaleziono więcej niż 1 obiekt dla danego Id: " + Serializacja.SerializeObjectToString(result));
            return list;
        }

        #endregion DELTA

        /// <summary>
        /// Returns active other-carrier letters that match every filter given. An idListu of 0 or
        /// less, DateTime.MinValue dates, and a blank guidKonta each switch their filter off.
        /// </summary>
        public List<ListInnegoPrzewoznika> GetListyInnegoPrzewoznika(int idListu, bool czyDoWydania, bool czyWszystkie,
            DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            List<ListInnegoPrzewoznika> listyInnegoPrzewoznika = new List<ListInnegoPrzewoznika>();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT fl.*, ");
            sb.AppendLine(SelectZList());
            sb.AppendLine(" FROM INNY_PRZEWOZNIK_LIST fl ");
            sb.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sb.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (czyDoWydania)
            {
                // If czyDoWydania and czyWszystkie are both true, both conditions are added with
                // AND. Then only letters in PRZYJETE_DO_PP match.
                sb.AppendLine(String.Format(" AND l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.PRZYJETE_DO_PP));
            }

            if (czyWszystkie)
            {
                sb.AppendLine(String.Format(" AND l.SYMBOL_STATUSU IN ('{0}','{1}') ", StatusAplikacji.PRZYJETE_DO_PP, StatusAplikacji.ZAKONCZONE_DLA_OD));
            }

            if (idListu > 0)
            {
                sb.AppendLine(String.Format(" AND fl.ID = {0} ", idListu));
            }

            if (dataOd > DateTime.MinValue)
            {
                // The date is written month first, then day, then year. The lower bound starts at
                // 00:00:00 and the upper bound in the next filter ends at 23:59:59, so both end
                // days count in full.
                sb.AppendLine(String.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }

            if (dataDo > DateTime.MinValue)
            {
                sb.AppendLine(String.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }

            if (!String.IsNullOrWhiteSpace(guidKonta))
            {
                // guidKonta is parsed as a Guid, so a string that is not a valid GUID throws
                // FormatException. It is then written as 32 uppercase hex digits without hyphens,
                // the form the comparison with GUID_KONTA uses.
                sb.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }

            // Sorts descending by the first selected column, which is the first column of fl.*.
            sb.AppendLine(" ORDER BY 1 desc ");

            DataTable result = Baza.UruchomQuery(sb.ToString());
            if (result != null && result.Rows.Count > 0)
            {
                for (int lp = 0; lp < result.Rows.Count; lp++)
                {
                    // LP is the letter's 1-based position in the sorted result.
                    ListInnegoPrzewoznika list = new ListInnegoPrzewoznika() { LP = lp + 1 };
                    list.Konwertuj(result.Rows[lp], Kultura, FORMAT_DATY);
                    UzupelnijDanezList(list, result.Rows[lp]);
                    // The dictionary lookup runs per letter after mapping, because it needs the
                    // Przewoznik and RodzajPrzesylki IDs that Konwertuj sets.
                    UdekorujListInnegoPrzewoznikaSlownikami(list);
                    listyInnegoPrzewoznika.Add(list);
                }

                // Parcels for all letters are loaded at once, after the letter list is complete,
                // and attached to the letters in place.
                GetPaczkiInnegoPrzewoznika(listyInnegoPrzewoznika);
            }
            else listyInnegoPrzewoznika = new List<ListInnegoPrzewoznika>();

            return listyInnegoPrzewoznika;
        }

        /// <summary>
        /// Wraps a single letter ID so the batched loader can be used.
        /// </summary>
        public List<PodpaczkaInnegoPrzewoznika> GetPaczkiInnegoPrzewoznika(int idListu)
        {
            List<int> list = new List<int>();
            list.Add(idListu);
            return GetPaczkiInnegoPrzewoznika(list);
        }

        /// <summary>
        /// The same distribution as the Delta version, for other-carrier letters. Each letter
        /// receives only the parcels whose IdListu equals its ID.
        /// </summary>
        public void GetPaczkiInnegoPrzewoznika(List<ListInnegoPrzewoznika> listyBezPaczek)
        {
            List<int> idListow = listyBezPaczek.Select(lp => lp.ID).ToList();
            List<PodpaczkaInnegoPrzewoznika> podpaczkiInnegoPrzewoznika = GetPaczkiInnegoPrzewoznika(idListow);
            foreach (ListInnegoPrzewoznika list in listyBezPaczek)
            {
                List<PodpaczkaInnegoPrzewoznika> podpaczkiListu = podpaczkiInnegoPrzewoznika.Where(x => x.IdListu == list.ID).ToList();
                list.SetPaczki(podpaczkiListu);
            }
        }

        /// <summary>
        /// The same 500-ID batching as GetPaczkiDelta, against INNY_PRZEWOZNIK_PACZKA. It also
        /// resolves each parcel's type from the dictionary.
        /// </summary>
        public List<PodpaczkaInnegoPrzewoznika> GetPaczkiInnegoPrzewoznika(List<int> idListow)
        {
            List<PodpaczkaInnegoPrzewoznika> podpaczkiInnegoPrzewoznika = new List<PodpaczkaInnegoPrzewoznika>();
            int maxJednaIteracja = 500;
            int ileIllteracji = Zaokraglanie.WGoreDoCalkowitej((float)idListow.Count / (float)maxJednaIteracja);
            for (int k = 0; k < ileIllteracji; k++)
            {
                List<int> idListowPartii = new List<int>();
                for (int j = 0; j < maxJednaIteracja; j++)
                {
                    int idx = (k * maxJednaIteracja) + j;
                    if (idx == idListow.Count) break;
                    idListowPartii.Add(idListow[idx]);
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT * FROM INNY_PRZEWOZNIK_PACZKA WHERE LIST_ID IN(" + Laczenie.ZlaczKlauzuleIN(idListowPartii) + ")");
                DataTable paczkiDb = Baza.UruchomQuery(sb.ToString());
                if (paczkiDb == null || paczkiDb.Rows.Count == 0) continue;
                else foreach (DataRow paczki in paczkiDb.Rows)
                    {
                        PodpaczkaInnegoPrzewoznika paczka = PodpaczkaInnegoPrzewoznika.Konwertuj(paczki);
                        // Only a type with a positive ID is looked up. FirstOrDefault gives null
                        // when no dictionary entry has that ID, so Rodzaj may become null.
                        if (paczka.Rodzaj != null && paczka.Rodzaj.ID > 0)
                        {
                            paczka.Rodzaj = WartosciSlownikowe.FirstOrDefault(x => x.ID == paczka.Rodzaj.ID);
                        }
                        podpaczkiInnegoPrzewoznika.Add(paczka);
                    }
            }
            return podpaczkiInnegoPrzewoznika;
        }

        /// <summary>
        /// Returns the other-carrier letter with the given ID, or null if none is found, and throws
        /// on more than one row. Unlike the bulk getter, it does not filter on AKTYWNY.
        /// </summary>
        public ListInnegoPrzewoznika GetListInnegoPrzewoznika(int idListu)
        {
            ListInnegoPrzewoznika list = null;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT fl.*, ");
            sb.AppendLine(SelectZList());
            sb.AppendLine(" FROM INNY_PRZEWOZNIK_LIST fl ");
            sb.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sb.AppendLine(String.Format(" WHERE l.ID = {0}", idListu));

            DataTable result = Baza.UruchomQuery(sb.ToString());
            // Zero rows return null. Two or more rows fall to the exception below, which contains
            // the whole result serialized.
            if (result == null || result.Rows.Count == 0) list = null;
            else if (result.Rows.Count == 1)
            {
                list = new ListInnegoPrzewoznika();
                list.Konwertuj(result.Rows[0], Kultura, FORMAT_DATY);
                UzupelnijDanezList(list, result.Rows[0]);

                List<PodpaczkaInnegoPrzewoznika> podpaczki = GetPaczkiInnegoPrzewoznika(list.ID);
                list.SetPaczki(podpaczki);

                // The letter's dictionary fields are resolved after its parcels are attached.
                UdekorujListInnegoPrzewoznikaSlownikami(list);
            }
            else throw new Exception("Znaleziono więcej niż 1 obiekt dla danego Id: " + Serializacja.SerializeObjectToString(result));
            return list;
        }

        /// <summary>
        /// Swaps the carrier and shipment-type objects that hold only an ID for the full entries
        /// from WartosciSlownikowe. An ID of 0 or less is left as it is, and an ID with no match
        /// becomes null.
        /// </summary>
        private void UdekorujListInnegoPrzewoznikaSlownikami(ListInnegoPrzewoznika list)
        {
            if (list.Przewoznik.ID > 0)
            {
                list.Przewoznik = WartosciSlownikowe.FirstOrDefault(x => x.ID == list.Przewoznik.ID);
            }
            if (list.RodzajPrzesylki.ID > 0)
            {
                list.RodzajPrzesylki = WartosciSlownikowe.FirstOrDefault(x => x.ID == list.RodzajPrzesylki.ID);
            }
        }
    }
}
