/*
 * Stores and reads the sync history in two database tables: one row per transaction in S2SGT and
 * its actions in S2SGT_AKCJE. Every method builds SQL text and runs it through the shared history
 * object, which also supplies the date format, culture and text escaping. The row id returned by
 * ZapiszTransakcje is the value that ZapiszAkcje writes as ID_TRANSAKCJI, that PobierzAkcje
 * filters on, and that AktualizujTransakcje and PobierzStan match against ID. So a transaction row
 * must be saved before its actions, and before any update that relies on that id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using DorvaTor.Synch.S2Sgt.INTERFEJSY;

using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.KONWERTERY;

using DorvaTor.Model.HISTORIA;

using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Synch.S2Sgt.MODEL
{
    public class HistoriaS2Sgt : IHistoriaPobierzMaxIdZamowienia, IHistoriaPobierzMaxIdKoncowego, 
        IHistoriaZapiszTransakcje, IHistoriaZapiszAkcje
    {
        /// <summary>
        ///  obiekt wspólny do realizacji zadań 
        /// </summary>
        private readonly IHistoriaOgolna _ogolna; 
        /// <summary>
        /// Konstruktor inicjujący
        /// </summary>
        public HistoriaS2Sgt(Historia historia)
        {
            // Historia is stored under the IHistoriaOgolna interface. Its Baza, FORMAT_DATY,
            // Kultura and Escape are the only outside state the class uses.
            _ogolna = historia;
        }

        #region IHistoriaPobierzMaxIdZamowienia
        public long PobierzMaxIdZamowienia()
        {
            // Takes the highest order id across the whole table, not only recent rows. The value
            // comes back as a long.
            const string query = @"SELECT MAX(ID_ZAMOWIENIA) FROM S2SGT";
            return _ogolna.Baza.UruchomQueryProste2(query);
        }
        #endregion

        #region IHistoriaPobierzMaxIdKoncowego
        public long PobierzMaxIdKoncowego()
        {
            // Same as PobierzMaxIdZamowienia, but over the final-document id column.
            const string query = @"SELECT MAX(ID_DOK_KONCOWEGO) FROM S2SGT";
            return _ogolna.Baza.UruchomQueryProste2(query);
        }
        #endregion

        #region IHistoriaPobierzStan
        /// <summary>
        /// Pobiera transakcje synchronizacji z bazy historii na podstawie identyfikatorów transakcji
        /// </summary>
        /// <param name="idTransakcji">
        /// lista identyfikatorów transakcji do pobrania
        /// </param>
        /// <returns>           
        /// Lista transakcji o podanych w parametrze "idTransakcji" identyfikatorach.
        /// </returns>
        public List<SynchronizowanaTransakcja> PobierzStan(List<long> idTransakcji)
        {
            // Joins the ids into the comma-separated list placed inside IN (...).
            var klauzulaIN = Laczenie.ZlaczKlauzuleIN(idTransakcji);

            string query = "SELECT * FROM S2SGT WHERE ID IN ("+ klauzulaIN + ");";

            var data = _ogolna.Baza.UruchomQuery(query);
            // A null result and an empty table both give a new empty list, so callers never
            // receive null.
            if (data != null && data.Rows.Count > 0)
            {
                List<SynchronizowanaTransakcja> transakcje = new List<SynchronizowanaTransakcja>();
                foreach (DataRow dr in data.Rows)
                {
                    // Reads dates with the same FORMAT_DATY and Kultura that ZapiszTransakcje uses
                    // when writing them.
                    var transakcja = SynchronizowanaTransakcjaKonwerter.Konwertuj(dr, _ogolna.FORMAT_DATY, _ogolna.Kultura);
                    transakcje.Add(transakcja);
                }

                return transakcje;
            }
            return new List<SynchronizowanaTransakcja>();
        }
        #endregion

        #region IHistoriaPobierzTransakcje

        public List<SynchronizowanaTransakcja> PobierzTransakcje(DateTime dataOd)
        {
            // Only the day, month and year of dataOd are used, with the time fixed at 00:00:00. A
            // dataOd in the afternoon therefore still includes that whole day. Rows come back
            // newest id first.
            string query = $"SELECT * FROM S2SGT WHERE DATA_UTWORZENIA >= '{dataOd.Month}/{dataOd.Day}/{dataOd.Year} 00:00:00' ORDER BY ID DESC;";

            var data = _ogolna.Baza.UruchomQuery(query);
            // The empty case behaves as in PobierzStan: an empty list is returned, never null.
            if (data != null && data.Rows.Count > 0)
            {
                List<SynchronizowanaTransakcja> transakcje = new List<SynchronizowanaTransakcja>();
                foreach (DataRow dr in data.Rows)
                {
                    var transakcja = SynchronizowanaTransakcjaKonwerter.Konwertuj(dr, _ogolna.FORMAT_DATY, _ogolna.Kultura);
                    transakcje.Add(transakcja);
                }

                return transakcje;
            }
            return new List<SynchronizowanaTransakcja>();
        }
        #endregion

        #region IHistoriaZapiszTransakcje
        public int ZapiszTransakcje(SynchronizowanaTransakcjaZapis transakcja)
        {
            // Both checks throw before anything is written, so an invalid transaction leaves no
            // row.
            if (transakcja == null)
            {
                throw new ArgumentNullException("transakcja", "Nie można zapisać pustej transakcji");
            }
            if (transakcja.IdTransakcji <= 0)
            {
                throw new ArgumentException("Nie można zapisać transakcji bez identyfikatora z Sello", "transakcja");
            }

            // The id is taken from the GEN_S2SGT_ID generator before the insert. That lets the
            // same value be written to ID and returned to the caller.
            int idwiersza = _ogolna.Baza.GenerujId("GEN_S2SGT_ID");

            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine("INSERT INTO S2SGT (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, DATA_IMPORTU, ID_TRANSAKCJI, NAZWA, ID_ZAMOWIENIA, NUMER_ZAMOWIENIA, STAN, AKCJI_DO_WYKONANIA, ID_DOK_KONCOWEGO, NUMER_DOK_KONCOWEGO) VALUES( ");
            zapytanie.AppendLine($"{idwiersza}, ");
            // DataZapisu fills both DATA_UTWORZENIA and DATA_MODYFIKACJI, so a new row starts with
            // equal values. Later only AktualizujTransakcje moves the modification date.
            zapytanie.AppendLine("'" + transakcja.DataZapisu.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "',");
            zapytanie.AppendLine("'" + transakcja.DataZapisu.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "', ");
            zapytanie.AppendLine("'" + transakcja.DataImportu.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "', ");
            zapytanie.AppendLine($"{transakcja.IdTransakcji}, ");
            // Each text value passes through Escape with a length: 200 for the name, and 50 for
            // the two document-number columns.
            zapytanie.AppendLine("'" + _ogolna.Escape(transakcja.Nazwa, 200) + "', ");
            zapytanie.AppendLine($"{transakcja.IdZamowienia}, ");
            zapytanie.AppendLine("'" + _ogolna.Escape(transakcja.NumerZamowienia, 50) + "', ");
            // Stan is stored as its integer enum value. Renumbering StanSynchronizacji would
            // change what stored rows mean.
            zapytanie.AppendLine($"{((int)transakcja.Stan)}, ");
            zapytanie.AppendLine($"{transakcja.AkcjiDoWykonania}, ");
            zapytanie.AppendLine($"{transakcja.IdDokumentuKoncowego}, ");
            zapytanie.AppendLine("'" + _ogolna.Escape(transakcja.NumerDokumentuKoncowego, 50) + "' );");
            _ogolna.Baza.UruchomNonQuery(zapytanie.ToString());

            // Returns the generated row id, not an affected-row count. This is the id ZapiszAkcje
            // expects.
            return idwiersza;

        }
        #endregion

        #region IHistoriaZapiszAkcje
        /// <summary>
        /// Returns every action whose ID_TRANSAKCJI equals the given row id, or an empty list when
        /// there is none.
        /// </summary>
        public List<AkcjaSynchronizacji> PobierzAkcje(long idTransakcji)
        {
            string query = $"SELECT * FROM S2SGT_AKCJE WHERE ID_TRANSAKCJI = {idTransakcji};";

            var data = _ogolna.Baza.UruchomQuery(query);
            if (data != null && data.Rows.Count > 0)
            {
                List<AkcjaSynchronizacji> akcje = new List<AkcjaSynchronizacji>();
                foreach (DataRow dr in data.Rows)
                {
                    var akcja = AkcjaSynchronizacjiKonwerter.Konwertuj(dr, _ogolna.Kultura);
                    // The converter gets only the row and the culture. The queried id is set
                    // afterwards, so every returned action carries it.
                    akcja.IdTransakcji = idTransakcji;

                    akcje.Add(akcja);
                }

                return akcje;
            }
            return new List<AkcjaSynchronizacji>();

        }
        public bool ZapiszAkcje(long idZapisanejTransakcji, List<AkcjaSynchronizacjiZapis> akcje)
        {
            // All three checks throw before any SQL runs. A non-positive id, a null list and an
            // empty list are each rejected.
            if (idZapisanejTransakcji <= 0)
            {
                throw new ArgumentException("Nie podano identyfikatora transakcji", "idZapisanejTransakcji");
            }
            if (akcje == null)
            {
                throw new ArgumentNullException("akcje", "Nie podano akcji do zapisania");
            }
            if (!akcje.Any())
            {
                throw new ArgumentException("Nie podano akcji do zapisania", "akcje");
            }

            List<string> zapytania = new List<string>();
            foreach (var akcja in akcje)
            {
                StringBuilder zapytanie = new StringBuilder();
                zapytanie.AppendLine($" INSERT INTO S2SGT_AKCJE(ID, ID_TRANSAKCJI, TYP_AKCJI, DATA_UTWORZENIA, STAN_OPERACJI, KOMENTARZ, NAZWA, GUID) VALUES( ");
                // Action ids come from GEN_S2SGT_AKCJE_ID inside the statement itself. Unlike
                // ZapiszTransakcje, this method never learns them.
                zapytanie.AppendLine($" gen_id(GEN_S2SGT_AKCJE_ID, 1),");
                zapytanie.AppendLine($" {idZapisanejTransakcji},");
                zapytanie.AppendLine($" {((int)akcja.Typ)},");
                zapytanie.AppendLine("'" + akcja.DataWykonania.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "' ,");
                // The bool success flag becomes 1 for true and 0 for false.
                zapytanie.AppendLine($" {Convert.ToInt16(akcja.Stan.CzySukces)}  ,");
                zapytanie.AppendLine("'" + _ogolna.Escape(akcja.Stan.Komunikat, 255) + "', ");
                // Escape gets 255 for the comment, 30 for the name and 32 for the GUID.
                zapytanie.AppendLine("'" + _ogolna.Escape(akcja.Nazwa, 30) + "', ");
                zapytanie.AppendLine("'" + _ogolna.Escape(akcja.Guid, 32) + "' );");

                zapytania.Add(zapytanie.ToString());
            }

            // All the INSERT statements go to UruchomNonQuery in one call. The result is true when
            // the returned count is above zero.
            return _ogolna.Baza.UruchomNonQuery(zapytania) > 0;
        }
        #endregion

        #region IHistoriaAktualizujTransakcji
        /// <summary>
        /// idTransakcji is matched against the row ID column, the value ZapiszTransakcje returns,
        /// not against ID_TRANSAKCJI.
        /// </summary>
        public bool AktualizujTransakcje(int idTransakcji, StanSynchronizacji stan, int akcjiDoWykonania)
        {
            if (idTransakcji <= 0)
            {
                throw new ArgumentException("Brak podanego identyfikatora transakcji", "idTransakcji");
            }

            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine($"UPDATE S2SGT SET ");
            // The modification time comes from the database's current timestamp, not from the
            // application's clock.
            zapytanie.AppendLine($" DATA_MODYFIKACJI = cast('NOW' as timestamp), ");
            zapytanie.AppendLine($" STAN = {(int)stan}, ");
            zapytanie.AppendLine($" AKCJI_DO_WYKONANIA = {akcjiDoWykonania} ");
            zapytanie.AppendLine($" WHERE ID = {idTransakcji}");

            // Returns false when no row has that ID, because the update then affects zero rows.
            return _ogolna.Baza.UruchomNonQuery(zapytanie.ToString()) > 0;
        }
        #endregion
    }
}
