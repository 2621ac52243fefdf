/*
 * Runs status processing in repeated rounds on a BackgroundWorker and reports progress through two
 * parameterless events. Wlacz resets the counters, sets Pracuje and starts a round. Each round
 * builds a PrzetwarzanieStatusowService, fetches statuses and processes them one by one, adding to
 * the running totals. When a round completes while the state is still Pracuje, a one-shot timer
 * waits the configured interval and then starts the next round. Wylacz goes through Zatrzymywanie
 * to Wylaczony, dropping any pending timer and asking a running round to cancel.
 */
using System.ComponentModel;
using System.Timers;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;

namespace DorvaTor.ModelSTD.STATUSY
{
    public class PrzetwarzanieStatusowScheduler
    {
        public delegate void ZmianaPrzetworzeniaHandler();

        public delegate void ZmianaStatusuPracyHandler();

        private readonly Zrodlo _rodzajZrodla;
        private readonly string _nazwaBazyZrodla;
        private readonly MechanizmObslugiStatusu _mechanizm;
        private readonly IPrzetwarzarkaStatusow _przetwarzarka;
        private readonly IHistoriaStatusyDoObsluzenia _historia;
        private readonly BackgroundWorker _worker;
        /// <summary>
        /// Non-null only while a countdown is pending; ZamknijTimer clears it.
        /// </summary>
        private Timer _timer;

        public PrzetwarzanieStatusowScheduler(IHistoriaStatusyDoObsluzenia historia, IPrzetwarzarkaStatusow przetwarzarka, MechanizmObslugiStatusu mechanizm, Zrodlo rodzajZrodla, string nazwaBazyZrodla)
        {
            _historia = historia;
            _przetwarzarka = przetwarzarka;
            _mechanizm = mechanizm;
            _rodzajZrodla = rodzajZrodla;
            _nazwaBazyZrodla = nazwaBazyZrodla;
            _worker = new BackgroundWorker();
            // Needed because Wylacz calls CancelAsync, and CancelAsync throws
            // InvalidOperationException when cancellation is not supported.
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += UruchomPrzetwarzanie;
            _worker.RunWorkerCompleted += ZakonczonoPrzetwarzanie;
        }

        public int LiczbaPrzetworzonych { get; private set; }
        public int LiczbaBledow { get; private set; }
        public StanSchedulera StanPracy { get; private set; }

        public event ZmianaPrzetworzeniaHandler ZmianaPrzetworzenia;

        protected virtual void OnZmianaPrzetworzenia()
        {
            if (ZmianaPrzetworzenia != null)
                ZmianaPrzetworzenia();
        }

        public event ZmianaPrzetworzeniaHandler ZmianaStatusuPracy;

        protected virtual void OnZmianaStatusuPracyHandler()
        {
            if (ZmianaStatusuPracy != null)
                ZmianaStatusuPracy();
        }

        private void UruchomPrzetwarzanie(object sender, DoWorkEventArgs e)
        {
            var services = new PrzetwarzanieStatusowService(_historia, _przetwarzarka, _mechanizm, _nazwaBazyZrodla, _rodzajZrodla);
            // The processor sets the window as a count of days back. For example, 3 means statuses
            // from midnight three days ago.
            var liczbaDniWstecz = _przetwarzarka.GetOdKiedyPobieracZmiany();
            var statusy = services.PobierzStatusy(liczbaDniWstecz);

            foreach (var status in statusy)
            {
                // Cancellation is checked only between statuses, so a status already in progress
                // finishes first. The state goes straight to Wylaczony, and
                // ZakonczonoPrzetwarzanie then leaves it alone.
                if (_worker.CancellationPending)
                {
                    ZmienStanPracy(StanSchedulera.Wylaczony);
                    return;
                }

                int liczbaBledow;
                int liczbaPrzetworzonych;
                services.PrzetworzPojedynczy(status, out liczbaPrzetworzonych, out liczbaBledow);

                // Totals accumulate across rounds and are reset only by Wlacz. The event fires
                // after every status, even a skipped one that adds zero, and it runs on the
                // worker's thread, so UI listeners must marshal.
                LiczbaPrzetworzonych += liczbaPrzetworzonych;
                LiczbaBledow += liczbaBledow;
                OnZmianaPrzetworzenia();
            }
        }

        private void ZakonczonoPrzetwarzanie(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any state other than Pracuje ends the cycle. Zatrzymywanie, left when the round
            // ended without noticing the cancellation, becomes Wylaczony. Wylaczony stays as it
            // is, so the event is not raised twice.
            if (StanPracy != StanSchedulera.Pracuje)
            {
                if (StanPracy != StanSchedulera.Wylaczony)
                    ZmienStanPracy(StanSchedulera.Wylaczony);
                return;
            }

            WlaczOdliczanieDoUruchomienia();
        }

        public void Wlacz()
        {
            ZmienStanPracy(StanSchedulera.Pracuje);
            LiczbaPrzetworzonych = 0;
            LiczbaBledow = 0;
            OnZmianaPrzetworzenia();
            // Must not be called while a round runs, since RunWorkerAsync on a busy
            // BackgroundWorker throws InvalidOperationException.
            _worker.RunWorkerAsync();
        }

        /// <summary>
        /// Called from the caller's thread, from the worker thread on cancellation, and from the
        /// completion handler, so ZmianaStatusuPracy can arrive on any of them.
        /// </summary>
        private void ZmienStanPracy(StanSchedulera nowyStan)
        {
            StanPracy = nowyStan;
            OnZmianaStatusuPracyHandler();
        }

        public void Wylacz()
        {
            // Zatrzymywanie is set first so that the completion handler will not start a new
            // countdown. If nothing is running, the state moves to Wylaczony at once.
            ZmienStanPracy(StanSchedulera.Zatrzymywanie);
            ZamknijTimer();
            if (_worker.IsBusy)
                _worker.CancelAsync();
            else
                ZmienStanPracy(StanSchedulera.Wylaczony);
        }

        //odpala timer, któty po ustalonym czasie odpali scheduler
        public void WlaczOdliczanieDoUruchomienia()
        {
            var interwal = _przetwarzarka.GetInterwalMs();
            // -1 means the 5000 ms default. Any other value goes to Timer as it is, and zero or a
            // negative number makes the Timer constructor throw.
            if (interwal == -1)
                interwal = 5000;

            _timer = new Timer(interwal);
            _timer.Elapsed += OdliczanieZakonczone;
            // Fires once; the next countdown is created only after the next round completes.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        private void OdliczanieZakonczone(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is dropped before the round starts, so a Wylacz during that round finds no
            // timer and cancels the worker instead.
            ZamknijTimer();
            _worker.RunWorkerAsync();
        }

        private void ZamknijTimer()
        {
            if (_timer != null)
            {
                if (_timer.Enabled)
                {
                    _timer.Stop();
                    _timer.Enabled = false;
                }

                _timer = null;
            }
        }
    }
}
