/*
 * Runs finished-document synchronization in a repeating background loop, and also provides two
 * one-off calls. Uruchom starts a BackgroundWorker whose DoWork, on each pass, asks a fresh
 * SynchronizatorSgtKoncowy for pending transactions. For each transaction it builds a
 * DokumentNaPodstawieSello from the transaction plus the document type fetched by id, hands both
 * to Synchronizuj, and then sleeps for the configured interval. Zatrzymaj only requests
 * cancellation. PowtorzAkcje re-runs one configured action for one transaction and saves its
 * result to history. SynchronizujDokument runs the full synchronization for the transaction linked
 * to a document number.
 */
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.COMON;
using System;
using System.Linq;
using DorvaTor.Synch.S2Sgt.MODEL;
using System.ComponentModel;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.SELLO;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.SFERA;

namespace DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL
{
    public class ObslugaSynchronizatoraSgtKoncowy : IObslugaSynchronizatora
    {
        /// <summary>
        /// This field is assigned only in Uruchom, so Uruchom must run before Zatrzymaj.
        /// </summary>
        private BackgroundWorker _worker = null;

        private readonly SelloService _sello;
        private readonly SubiektGTService _subiekt;
        private readonly SferaGtService _sfera;

        private readonly int _interwal;

        private readonly HistoriaS2Sgt _historia;
        private readonly UstawieniaSynchronizacjiSgtKoncowy _ustawienia;


        public ObslugaSynchronizatoraSgtKoncowy(SelloService sello, SubiektGTService subiekt,
            SferaGtService sfera, HistoriaS2Sgt historia, UstawieniaSynchronizacjiSgtKoncowy ustawienia)
        {
            _sello = sello;
            _subiekt = subiekt;
            _sfera = sfera;

            _historia = historia;

            _ustawienia = ustawienia;

            // Interwal is scaled by 1000 into the milliseconds Thread.Sleep expects; for example,
            // 30 becomes 30000. The value is read once here, and Interwal values above 2147483
            // overflow int.
            _interwal = _ustawienia.ParametryImportu.Interwal * 1000;
        }


        public event EventHandler Uruchomiono;

        public event EventHandler Zatrzymano;


        public void Uruchom()
        {
            // A new worker is created on each start. The handlers are attached before
            // RunWorkerAsync so that completion cannot be missed.
            _worker = new BackgroundWorker();
            _worker.WorkerSupportsCancellation = true;
            _worker.WorkerReportsProgress = true;
            _worker.RunWorkerCompleted += WorkCompleted;
            _worker.DoWork += DoWork;
            _worker.RunWorkerAsync();

            // Uruchomiono fires as soon as the worker is queued, not after the first pass.
            if (Uruchomiono != null)
                Uruchomiono(this, new EventArgs());
        }

        /// <summary>
        /// DoWork returns after it sees cancellation at the top of the loop or when a pass throws;
        /// an error is logged before Zatrzymano fires.
        /// </summary>
        private void WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                Loger.Instance.ZalogujBlad("Synchronizacja przerwana błędem", e.Error);
            if (Zatrzymano != null)
                Zatrzymano(this, new EventArgs());
        }

        public void Zatrzymaj()
        {
            // This only sets the cancellation flag. The loop finishes its current pass and the
            // full sleep before it sees the flag, so Zatrzymano can arrive up to one pass plus one
            // interval later.
            _worker.CancelAsync();
        }


        private void DoWork(object sender, DoWorkEventArgs e)
        {
            while (!_worker.CancellationPending)
            {
                if (!_worker.CancellationPending)
                {
                    // A new synchronizer is built from the shared settings on every pass, so no
                    // state from it survives between passes.
                    var synch = new SGT_KONCPWU.MODEL.SynchronizatorSgtKoncowy(_ustawienia);

                    var transakcjeNaPodstawieKtorychBedaTworzoneDokumenty = synch.PobierzTransakcjeDoSynchronizacji(_historia, _sello);

                    if (transakcjeNaPodstawieKtorychBedaTworzoneDokumenty.Any())
                    {
                        // Transactions are handled in ascending order of idDokumentuKoncowego
                        // rather than in the order Sello returned them.
                        transakcjeNaPodstawieKtorychBedaTworzoneDokumenty = transakcjeNaPodstawieKtorychBedaTworzoneDokumenty.OrderBy(x => x.idDokumentuKoncowego).ToList();

                        foreach (var elementListy in transakcjeNaPodstawieKtorychBedaTworzoneDokumenty)
                        {
                            // Notes are loaded for each transaction just before it is
                            // synchronized, replacing whatever Notatki held.
                            elementListy.Notatki = _sello.PobierzNotatki(0, elementListy.Id);

                            var dokument = new DokumentNaPodstawieSello();
                            dokument.Id = elementListy.idDokumentuKoncowego;
                            dokument.Numer = elementListy.NumerDokumentuKoncowego;

                            // The document is fetched only to read its type. A null result is
                            // logged and that transaction is skipped for this pass.
                            var dokumentDetale = _subiekt.PobierzDokument(dokument.Id, new ListaKrajow(new System.Collections.Generic.List<Kraj>()));

                            if (dokumentDetale == null)
                            {
                                Loger.Instance.ZalogujInformacje($"Brak w Subiekcie GT dokumentu o id: {dokument.Id}");
                                continue;
                            }

                            dokument.Typ = dokumentDetale.TypDokumentu;

                            // The same service objects fill several of the writer and history
                            // parameters.
                            synch.Synchronizuj(elementListy, dokument, _subiekt, _subiekt, _historia, _historia, _subiekt, _sfera);

                        }

                    }

                    System.Threading.Thread.Sleep(_interwal);
                }
            }
        }
        /// <summary>
        /// Finds the transaction by id with no lower date bound, and finds the configured action by
        /// both GUID and type. A missing action throws KomunikatException before the transaction
        /// count is checked, and so does any count other than one.
        /// </summary>
        public bool PowtorzAkcje(long idTransakcji, long idZapisanegoRekordu, ENUMS.TypAkcjiSynchronizacji typ, string guid)
        {
            var synchronizator = new SGT_KONCPWU.MODEL.SynchronizatorSgtKoncowy(_ustawienia);

            ParametryWyszukiwaniaTransakcji parametry = new ParametryWyszukiwaniaTransakcji();
            parametry.ZTransakcjaOId = idTransakcji;


            var transakcjeNaPodstawieKtorychBedaTworzoneDokumenty = _sello.PobierzTransakcje(parametry, DateTime.MinValue);


            var akcja = _ustawienia.DefinicjeAkcji.FirstOrDefault(x => x.Guid == guid && x.Typ == typ);

            if (akcja == null)
                throw new KomunikatException($"Brak w ustawienaich akcji {typ} o GUID: {guid}");


            if (transakcjeNaPodstawieKtorychBedaTworzoneDokumenty.Count == 1)
            {
                var transakcja = transakcjeNaPodstawieKtorychBedaTworzoneDokumenty[0];
                var dokumentDetale = _subiekt.PobierzDokument(transakcja.idDokumentuKoncowego, new ListaKrajow(new System.Collections.Generic.List<Kraj>()));

                var dokument = new DokumentNaPodstawieSello();
                dokument.Id = transakcja.idDokumentuKoncowego;
                dokument.Numer = transakcja.NumerDokumentuKoncowego;
                dokument.Typ = dokumentDetale.TypDokumentu;

                var akcjaDoZapisu = synchronizator.SynchronizujAkcje(transakcja, dokument, akcja, _subiekt, _subiekt, _subiekt, _sfera);
                // The single action result is saved against the existing history record
                // idZapisanegoRekordu, in a one-element list.
                _historia.ZapiszAkcje(idZapisanegoRekordu, new System.Collections.Generic.List<AkcjaSynchronizacjiZapis>() { akcjaDoZapisu });

                return true;
            }
            else
            {
                throw new KomunikatException($"Nieprawidłowa liczba transakcji o identyfikatorze: {idTransakcji}: {transakcjeNaPodstawieKtorychBedaTworzoneDokumenty.Count}");
            }
        }
        /// <summary>
        /// Finds the transaction whose finished document has the given number. Exactly one match is
        /// required; zero or several matches throw KomunikatException with the count.
        /// </summary>
        public bool SynchronizujDokument(string nrDokumentu)
        {
            var synchronizator = new SGT_KONCPWU.MODEL.SynchronizatorSgtKoncowy(_ustawienia);

            ParametryWyszukiwaniaTransakcji parametry = new ParametryWyszukiwaniaTransakcji();
            parametry.ZDokumentemKoncowymONumerze = nrDokumentu;


            var transakcjeNaPodstawieKtorychBedaTworzoneDokumenty = _sello.PobierzTransakcje(parametry, DateTime.MinValue);

            if (transakcjeNaPodstawieKtorychBedaTworzoneDokumenty.Count == 1)
            {
                var transakcja = transakcjeNaPodstawieKtorychBedaTworzoneDokumenty[0];
                var dokumentDetale = _subiekt.PobierzDokument(transakcja.idDokumentuKoncowego, new ListaKrajow(new System.Collections.Generic.List<Kraj>()));

                var dokument = new DokumentNaPodstawieSello();
                dokument.Id = transakcja.idDokumentuKoncowego;
                dokument.Numer = transakcja.NumerDokumentuKoncowego;
                dokument.Typ = dokumentDetale.TypDokumentu;

                // Unlike PowtorzAkcje, this runs every configured action and passes history in, so
                // the results are recorded by Synchronizuj itself.
                synchronizator.Synchronizuj(transakcja, dokument, _subiekt, _subiekt, _historia, _historia, _subiekt, _sfera);

                return true;
            }
            else
            {
                throw new KomunikatException($"Nieprawidłowa liczba transakcji o identyfikatorze: {nrDokumentu}: {transakcjeNaPodstawieKtorychBedaTworzoneDokumenty.Count}");
            }
        }
    }

}
