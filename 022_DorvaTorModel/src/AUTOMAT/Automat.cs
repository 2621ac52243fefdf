/*
 * Polls a source for pending records on a background thread and handles them one at a time until
 * cancelled. Uruchom starts a BackgroundWorker whose loop asks _zrodlo for candidates, raises
 * PrzetworzonoRekord with a count message, runs the operation on the first candidate, raises the
 * event again with its result, then sleeps Interwal milliseconds. A failed operation on one record
 * becomes a failed StatusOperacji and the loop goes on, while any other exception ends the worker
 * and is logged on completion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ModelLOGER=DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.Model.AUTOMAT
{
    public class Automat
    {
        private IObslugaAutomatu _zrodlo;
        private BackgroundWorker _worker;

        public Automat(IObslugaAutomatu zrodlo)
        {
            _zrodlo = zrodlo;
            Log = new List<string>();
        }
        /// <summary>
        /// Milliseconds passed to Thread.Sleep after each pass; the default 0 makes the loop poll
        /// again at once.
        /// </summary>
        public int Interwal { get; set; }

        /// <summary>
        /// Becomes false only in WorkerCompleted, so after Wylacz it stays true until the current
        /// pass, including its sleep, has finished.
        /// </summary>
        public bool CzyWlaczony { get; private set; }

        public List<string> Log { get; set; }

        public event EventHandler PrzetworzonoRekord;

        protected virtual void OnPrzetworzonoRekord(AutomatEventArgs e)
        {
            EventHandler handler = PrzetworzonoRekord;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void Uruchom()
        {
            // Each call makes a new worker and overwrites _worker, so Wylacz can cancel only the
            // most recently started one.
            _worker = new BackgroundWorker();            
            _worker.DoWork += WorkerDoWork;
            _worker.RunWorkerCompleted += WorkerCompleted;
            _worker.ProgressChanged += WorkerProgresChanged;
            
            _worker.WorkerSupportsCancellation = true;
            _worker.WorkerReportsProgress = true;

            _worker.RunWorkerAsync();
            CzyWlaczony = true;
        }

        private void WorkerProgresChanged(object sender, ProgressChangedEventArgs e)
        {
            PrzetworzonoRekord(this, e);
        }

        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds an exception that escaped WorkerDoWork, such as one from
            // PobierzPretendentow, which sits outside the per-record try block.
            if (e.Error != null)
                ModelLOGER.Loger.Instance.ZalogujBlad("Automat zatrzymał się z powodu błędu.", e.Error);
            CzyWlaczony = false;
        }

        public void Wylacz()
        {
            if(_worker!=null)
                 _worker.CancelAsync();
        }

        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            while (!worker.CancellationPending)
            {
                List<PretendentDoOperacji> pretendenci = _zrodlo.PobierzPretendentow();
                var args = new AutomatEventArgs(DateTime.Now,new StatusOperacji() {  Komentarz = string.Format("Znaleziono {0} rekordów",pretendenci.Count),CzyWykonana=false });
                // Raised directly on the worker thread, so handlers that touch the UI must marshal
                // to it. With no subscriber nothing is raised.
                OnPrzetworzonoRekord(args);

                if (pretendenci.Any())
                {
                    // Only the first candidate is handled per pass; if the source keeps returning
                    // 3 candidates, the other two wait one more pass and Interwal each.
                    PretendentDoOperacji zamowienie = pretendenci[0];
                    try
                    {
                        StatusOperacji przetworzenie = _zrodlo.WykonajOperacje(zamowienie);
                        args = new AutomatEventArgs(DateTime.Now, przetworzenie);
                    }
                    catch (Exception ex)
                    {
                        ModelLOGER.Loger.Instance.ZalogujBlad("Przy operacji dla " + zamowienie.Id +" - "+ zamowienie.Numer + " wystąpił błąd.",ex);
                        StatusOperacji status = new StatusOperacji
                        {
                            Referencja = zamowienie.Referencja,
                            idObiektu = zamowienie.Id,
                            NumerObiektu = zamowienie.Numer,
                            CzyWykonana = false
                        };

                        // The comment reads "outer :: inner" and takes only one level of inner
                        // exception.
                        status.Komentarz = ex.Message;
                        if (ex.InnerException != null)
                        {
                            status.Komentarz += " :: " + ex.InnerException.Message;
                        }
                        args = new AutomatEventArgs(DateTime.Now, status);
                    }
                    OnPrzetworzonoRekord(args);
                }

                System.Threading.Thread.Sleep(Interwal);
            }
        }

    }
}
