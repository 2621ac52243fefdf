/*
 * Runs synchronisation in a loop on a BackgroundWorker. Each pass asks Synchronizator for pending
 * Sello transactions and takes the one with the lowest preliminary-document id. It loads that
 * document from Subiekt with the country list and applies the category and unfulfilled-order
 * filters, recording a skipped entry when one fails. A transaction that passes gets its notes and
 * runs through all configured actions, and then the worker sleeps for the interval. Uruchom
 * creates _worker, so Zatrzymaj needs Uruchom to have run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SELLO;
using DorvaTor.SELLO.MODEL;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.SFERA;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL
{
    public class ObslugaSynchronizatora : IObslugaSynchronizatora
    {
        private BackgroundWorker _worker;
        private readonly SelloService _sello;
        private readonly SubiektGTService _subiekt;
        private readonly SferaGtService _sfera;
        private readonly int _interwal;
        private readonly HistoriaS2Sgt _historia;
        private readonly UstawieniaSynchronizacji _ustawienia;
        private readonly IHistoriaSlownikKrajow _slownikKrajow; 


        public ObslugaSynchronizatora(SelloService sello, SubiektGTService subiekt, SferaGtService sfera, HistoriaS2Sgt historia, UstawieniaSynchronizacji ustawienia, IHistoriaSlownikKrajow slownikKrajow)
        {
            _sello = sello;
            _subiekt = subiekt;
            _sfera = sfera;
            _historia = historia;
            _ustawienia = ustawienia;
            _slownikKrajow = slownikKrajow;

            // Converts the configured interval from seconds to milliseconds once, at construction.
            // A setting of 30 gives a 30000 ms sleep per pass, and later changes to the settings
            // do not affect a running instance.
            _interwal = _ustawienia.ParametryImportu.Interwal * 1000;
        }

        public event EventHandler Uruchomiono;
        public event EventHandler Zatrzymano;

        public void Uruchom()
        {
            // A fresh worker is built on every start, with cancellation support and both handlers
            // attached before RunWorkerAsync is called.
            _worker = new BackgroundWorker();
            _worker.WorkerSupportsCancellation = true;
            _worker.WorkerReportsProgress = true;
            _worker.RunWorkerCompleted += WorkCompleted;
            _worker.DoWork += DoWork;
            _worker.RunWorkerAsync();
            // Uruchomiono fires as soon as the worker is started, not after the first pass has
            // finished.
            Uruchomiono?.Invoke(this, new EventArgs());
        }

        private void WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad("Synchronizacja przerwana błędem", e.Error);
            // Zatrzymano fires whenever the worker ends, whether after a cancellation or after an
            // error.
            Zatrzymano?.Invoke(this, new EventArgs());
        }

        public void Zatrzymaj()
        {
            // CancelAsync only sets CancellationPending. The loop sees it at its next check, so
            // stopping can take the rest of the current pass plus the full interval sleep.
            _worker.CancelAsync();
        }

        /// <summary>
        /// An exception thrown here ends the worker; BackgroundWorker passes it to WorkCompleted,
        /// which logs it; Zatrzymano fires and the loop does not restart.
        /// </summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            while (!_worker.CancellationPending)
            {
                if (!_worker.CancellationPending)
                {
                    var synchronizator = new Synchronizator(_ustawienia);
                    var transakcjeDoSynchronizacji = synchronizator.PobierzTransakcjeDoSynchronizacji(_historia, _sello);

                    if (transakcjeDoSynchronizacji.Any())
                    {
                        // Only one transaction is handled per pass, the one with the lowest
                        // preliminary-document id. The others are fetched again on later passes.
                        transakcjeDoSynchronizacji = transakcjeDoSynchronizacji.OrderBy(x => x.IdDokumentukWstepnego).ToList();
                        var transakcja = transakcjeDoSynchronizacji[0];

                        var kraje = new ListaKrajow(_slownikKrajow.GetKraje());
                        var dok = _subiekt.PobierzDokument(transakcja.IdDokumentukWstepnego, kraje); 

                        if (_ustawienia.ParametryImportu.TylkoDokumentyWKategorii)
                        {
                            // A missing category while this filter is on throws, which ends the
                            // worker, so synchronisation stays stopped until Uruchom is called
                            // again.
                            if(_ustawienia.ParametryImportu.TylkoDokumentyWKategoriiKategoria == null)
                            {
                                throw new KomunikatZOpisemException("Brak ustawionej kategorii zamóienia dla której ma następować synchronizacja!", new List<string>()
                                {
                                    "1. Przejdź do ustawień importu",
                                    "2. Wybierz kategorię dla zamówienia dla której ma być wykonana synchronizacja LUB wyłącz opcję synchronizacji dla określonej kategorii",
                                    "3. Zapisz zmiany i spróbvuj jeszcze raz"
                                });
                            }

                            if (dok.IdKategorii != _ustawienia.ParametryImportu.TylkoDokumentyWKategoriiKategoria.Id)
                            {
                                synchronizator.ZapiszTransakcjePominieta(transakcja, _historia);
                                // continue skips the sleep at the end of the pass, so after a skip
                                // is recorded the next query runs at once.
                                continue;
                            }
                        }

                        // This takes the same skip path as the category filter: a recorded skip
                        // and an immediate next pass.
                        if (_ustawienia.ParametryImportu.TylkoDokumentyNiezrealizowane && !dok.CzyZamowienieNieZrealizowane())
                        {
                            synchronizator.ZapiszTransakcjePominieta(transakcja, _historia);
                            continue;
                        }

                        // Notes are fetched only for transactions that passed the filters, just
                        // before the actions run.
                        transakcja.Notatki = _sello.PobierzNotatki(0, transakcja.Id);
                        // _subiekt and _sfera fill the single-purpose interfaces in Synchronizuj's
                        // parameter order, and _historia serves as both the transaction store and
                        // the action store.
                        synchronizator.Synchronizuj(transakcja, _subiekt, _subiekt, _historia, _historia, _subiekt, _sfera, _subiekt, _subiekt, _subiekt, _subiekt, _sfera, _subiekt, _subiekt, _sfera);
                    }

                    System.Threading.Thread.Sleep(_interwal);
                }
            }
        }

        /// <summary>
        /// Reruns one action for one transaction and throws KomunikatException unless exactly one
        /// transaction is found.
        /// </summary>
        public bool PowtorzAkcje(long idTransakcji, long idZapisanegoRekordu, DorvaTor.Synch.S2Sgt.ENUMS.TypAkcjiSynchronizacji typ, string guid)
        {
            if(typ == DorvaTor.Synch.S2Sgt.ENUMS.TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad)
            {
                throw new KomunikatException($"Nie można ponownie uruchomić akcji typu: {DorvaTor.Synch.S2Sgt.ENUMS.TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad}");
            }

            var synchronizator = new Synchronizator(_ustawienia);

            var parametryWyszukiwania = new ParametryWyszukiwaniaTransakcji();
            parametryWyszukiwania.ZTransakcjaOId = idTransakcji;
            // DateTime.MinValue is passed as the start date here, unlike the loop, which uses
            // LiczbaDniWstecz.
            var transakcje = _sello.PobierzTransakcje(parametryWyszukiwania, DateTime.MinValue);

            // The definition must match both the guid and the type, and the first such entry is
            // used.
            var akcja = _ustawienia.DefinicjeAkcji.FirstOrDefault(x => x.Guid == guid && x.Typ == typ);
            if (akcja == null)
            {
                throw new KomunikatException($"Brak w ustawienaich akcji {typ} o GUID: {guid}");
            }

            if (transakcje.Count == 1)
            {
                var transakcjaSello = transakcje[0];
                transakcjaSello.Notatki = _sello.PobierzNotatki(0, transakcjaSello.Id);

                // An empty list is given as the earlier results, so the rerun action sees none
                // from the original pass.
                var stan = synchronizator.SynchronizujAkcje(transakcjaSello, akcja, _subiekt, _subiekt, _subiekt, _sfera, _subiekt, _subiekt, _subiekt, _subiekt, _subiekt, _sfera, _subiekt, _sfera, new List<AkcjaSynchronizacjiZapis>());
                // The result is added to the existing history record, and the transaction's
                // overall state is not recomputed. True is returned even when the action failed,
                // because that failure is kept in its state.
                _historia.ZapiszAkcje(idZapisanegoRekordu, new List<AkcjaSynchronizacjiZapis>() { stan });

                return true;
            }
            throw new KomunikatException($"Nieprawidłowa liczba transakcji o identyfikatorze: {idTransakcji}: {transakcje.Count}");
        }

        /// <summary>
        /// Handles one order by number and throws KomunikatException unless exactly one transaction
        /// is found.
        /// </summary>
        public bool SynchronizujDokument(string nrDokumentu)
        {
            var synchronizator = new Synchronizator(_ustawienia);

            var p = new ParametryWyszukiwaniaTransakcji();
            p.ZZamowieniemONumerze = nrDokumentu;
            // The transaction is found by order number. This path skips the category and
            // unfulfilled filters and writes a new history record, as the loop does.
            var transakcje = _sello.PobierzTransakcje(p, DateTime.MinValue);

            if (transakcje.Count == 1)
            {
                var transakcja = transakcje[0];
                transakcja.Notatki = _sello.PobierzNotatki(0, transakcja.Id);
                synchronizator.Synchronizuj(transakcja, _subiekt, _subiekt, _historia, _historia, _subiekt, _sfera, _subiekt, _subiekt, _subiekt, _subiekt, _sfera, _subiekt, _subiekt, _sfera);
                return true;
            }
            throw new KomunikatException($"Nieprawidłowa liczba transakcji o identyfikatorze: {nrDokumentu}: {transakcje.Count}");
        }
    }
}
