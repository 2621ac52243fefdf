/*
 * Runs a repeating synchronization loop on a BackgroundWorker. Each pass builds a
 * SynchronizatorSgtKoncowyPozaSello from the settings and fetches the transactions to synchronize.
 * It pairs each transaction with its final Subiekt document, calls Synchronizuj, and then sleeps
 * for the configured interval. Zatrzymaj works on the worker that Uruchom creates, so Uruchom must
 * run first. PowtorzAkcje and SynchronizujDokument use the same services outside the loop: they
 * need exactly one transaction and one final document, and throw KomunikatException on any other
 * count.
 */
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.COMON;
using DorvaTor.SELLO;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_KONCPWU.MODEL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL
{
    public class ObslugaSynchronizatoraSgtKoncowyPozaSello : IObslugaSynchronizatora
    {
        private System.ComponentModel.BackgroundWorker _worker;
        private readonly SelloService _sello;
        private readonly SubiektGTService _subiekt;
        private readonly DorvaTor.SUBIEKT_GT.SFERA.SferaGtService _sfera;
        private readonly int _interwal;
        private readonly HistoriaS2Sgt _historia;
        private readonly UstawieniaSynchronizacjiSgtKoncowy _ustawienia;
        public ObslugaSynchronizatoraSgtKoncowyPozaSello(SelloService sello, SubiektGTService subiekt,
                                                   DorvaTor.SUBIEKT_GT.SFERA.SferaGtService sfera,
                                                   HistoriaS2Sgt historia, UstawieniaSynchronizacjiSgtKoncowy ustawienia)
        {
            _sello = sello;
            _subiekt = subiekt;
            _sfera = sfera;
            _historia = historia;
            _ustawienia = ustawienia;
            // The interval is configured in seconds. For example, a setting of 30 gives 30000 for
            // Thread.Sleep.
            _interwal = _ustawienia.ParametryImportu.Interwal * 1000;//wartość w miliskundach.
        }


        public event EventHandler Uruchomiono;
        public event EventHandler Zatrzymano;

        /// <summary>
        /// Each call creates a new worker and replaces the _worker reference. Uruchomiono fires as
        /// soon as RunWorkerAsync returns, not after the first pass finishes.
        /// </summary>
        public void Uruchom()
        {
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.WorkerSupportsCancellation = true;
            _worker.WorkerReportsProgress = true;
            _worker.RunWorkerCompleted += WorkCompleted;
            _worker.DoWork += DoWork;
            _worker.RunWorkerAsync();
            if (Uruchomiono != null)
                Uruchomiono(this, new EventArgs());
        }

        /// <summary>
        /// BackgroundWorker raises this after DoWork returns, whether it was cancelled or threw. So
        /// Zatrzymano also fires when a pass fails; the exception in e.Error is logged first.
        /// </summary>
        private void WorkCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujBlad("Synchronizacja przerwana błędem", e.Error);
            if (Zatrzymano != null)
                Zatrzymano(this, new EventArgs());
        }

        public void Zatrzymaj()
        {
            // This only sets CancellationPending, which the loop checks before each pass. Stopping
            // can therefore take up to one full pass plus the sleep interval, and Zatrzymano fires
            // later from WorkCompleted.
            _worker.CancelAsync();
        }

        private void DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (!_worker.CancellationPending)
            {
                if (_worker.CancellationPending) { return; }
                                
                var sgt = new SynchronizatorSgtKoncowyPozaSello(_ustawienia);
                var lista = sgt.PobierzTransakcjeDoSynchronizacji(_historia, _sello, _subiekt);
                if (lista.Any())
                {
                    // Transactions are processed in ascending order of final document id.
                    lista = lista.OrderBy(x => x.idDokumentuKoncowego).ToList();

                    foreach (var dr in lista)
                    {
                        // The notes are loaded onto the transaction before it is synchronized.
                        dr.Notatki = _sello.PobierzNotatki(0, dr.Id);
                        var doc = new DokumentNaPodstawieSello();
                        doc.Id = dr.idDokumentuKoncowego;
                        doc.Numer = dr.NumerDokumentuKoncowego;
                        // An empty country list is passed in. Only TypDokumentu is read from the
                        // fetched document; its Id and Numer come from the transaction itself.
                        var krajeWszystkie = new ListaKrajow(new List<ModelSTD.SLOWNIKI.Kraj>());
                        var dok = _subiekt.PobierzDokument(doc.Id, krajeWszystkie);
                        doc.Typ = dok.TypDokumentu;

                        sgt.Synchronizuj(dr, doc, _subiekt, _subiekt, _historia, _historia, _subiekt, _sfera);
                    }
                }
                // The sleep also runs when the list is empty, and cancellation does not cut it
                // short.
                Thread.Sleep(_interwal);
            }
        }

        /// <summary>
        /// Re-runs one action definition for one transaction and saves the result under
        /// idZapisanegoRekordu. It returns true on success; every failure path throws instead of
        /// returning false.
        /// </summary>
        public bool PowtorzAkcje(long idTransakcji, long idZapisanegoRekordu, TypAkcjiSynchronizacji typ, string guid)
        {
            
            var akcja = new SynchronizatorSgtKoncowyPozaSello(_ustawienia);
            var parametry = new ParametryWyszukiwaniaTransakcji();
            parametry.ZTransakcjaOId = idTransakcji;
            var transakcje = _sello.PobierzTransakcje(parametry, DateTime.MinValue);
            // The transaction is already fetched when this check runs, so a missing definition
            // throws only after that query.
            var definicja = _ustawienia.DefinicjeAkcji.FirstOrDefault(x => x.Guid == guid && x.Typ == typ);
            if (definicja == null)
                throw new KomunikatException($"Brak w ustawienaich akcji {typ} o GUID: {guid}");
            
            if (transakcje.Count == 1)
            {
                var t = transakcje[0];
                // The search is by preliminary document id alone: a minimum date, 0 and an empty
                // number leave the other filters open.
                var dokKoncowe = _subiekt.PobierzDaneDokumentowKoncowych(DateTime.MinValue, 0, string.Empty, t.IdDokumentukWstepnego);
                if (dokKoncowe.Count != 1) throw new KomunikatException($"Znaleziono ({dokKoncowe.Count}) dokumentów z Subiekta powiązanych z zamówieniem: {t.IdDokumentukWstepnego} - {t.NumerDokumentuWstepnego}");

                var doc = new DokumentNaPodstawieSello();
                doc.Id = dokKoncowe[0].IdKoncowy;
                doc.Numer = dokKoncowe[0].NumerKoncowy;
                doc.Typ = dokKoncowe[0].TypKoncowy;
                t.idDokumentuKoncowego = dokKoncowe[0].IdKoncowy;//przypisduje własnościom ze słów kluczowych numery dokumentu
                t.NumerDokumentuKoncowego = dokKoncowe[0].NumerKoncowy;//przypisduje własnościom ze słów kluczowych numery dokumentu

                var akcjeResult = akcja.SynchronizujAkcje(t, doc, definicja, _subiekt, _subiekt, _subiekt, _sfera);
                _historia.ZapiszAkcje(idZapisanegoRekordu, new List<AkcjaSynchronizacjiZapis>() { akcjeResult });
                return true;
            }
            throw new KomunikatException($"Nieprawidłowa liczba transakcji o identyfikatorze: {idTransakcji}: {transakcje.Count}");
        }

        /// <summary>
        /// Works in the opposite direction from PowtorzAkcje. It starts from a final document
        /// number, reads its source document id (IdZrodlowy), finds the single Sello transaction
        /// tied to that preliminary document, and runs the full Synchronizuj. It returns true or
        /// throws.
        /// </summary>
        public bool SynchronizujDokument(string nrDokumentu)
        {
            var akcja = new SynchronizatorSgtKoncowyPozaSello(_ustawienia);
            var dokKoncowe = _subiekt.PobierzDaneDokumentowKoncowych(DateTime.MinValue, 0, nrDokumentu, 0);
            if (dokKoncowe.Count != 1) throw new KomunikatException($"Znaleziono {dokKoncowe.Count} dokumentów o numerze: {nrDokumentu}");

            var doc = new DokumentNaPodstawieSello();
            doc.Id = dokKoncowe[0].IdKoncowy;
            doc.Numer = dokKoncowe[0].NumerKoncowy;
            doc.Typ = dokKoncowe[0].TypKoncowy;
            

            var parametry = new ParametryWyszukiwaniaTransakcji();
            // The source document id of the final document is used as the preliminary document
            // filter for Sello.
            parametry.ZDokumentamiWstepnymiOId = new List<long>() { dokKoncowe[0].IdZrodlowy };
            var transakcje = _sello.PobierzTransakcje(parametry, DateTime.MinValue);


            if (transakcje.Count == 1)
            {
                var t = transakcje[0];
                t.idDokumentuKoncowego = dokKoncowe[0].IdKoncowy;//przypisduje własnościom ze słów kluczowych numery dokumentu
                t.NumerDokumentuKoncowego = dokKoncowe[0].NumerKoncowy;//przypisduje własnościom ze słów kluczowych numery dokumentu

                akcja.Synchronizuj(t, doc, _subiekt, _subiekt, _historia, _historia, _subiekt, _sfera);
                return true;
            }
            // The message shows the document number where the text says identifier.
            throw new KomunikatException($"Nieprawidłowa liczba transakcji o identyfikatorze: {nrDokumentu}: {transakcje.Count}");
        }
         
    }
}
