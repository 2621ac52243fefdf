/*
 * Runs a polling loop on a BackgroundWorker that, while the license allows and the schedule says
 * it is working time, fetches candidate records from the source, drops those it must skip, and
 * handles only the first one as a letter, an own label or a letter cancellation. Uruchom starts
 * the worker and resets the per-record counters, while Wylacz only raises the cancellation flag,
 * so the loop ends at its next check. Each progress message, result and error goes to the logger
 * and is also raised through PrzetworzonoRekord, mostly on the worker thread. Letter preparations
 * are counted per record Id across passes, and the automaton stops when one record keeps coming
 * back.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using DorvaTor.Model.Etykietator.ANULOWANIE;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.LICENCJA;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.Model.Etykietator.Automat
{
    public sealed class Automat
    {
        /// <summary>
        /// Messages produced inside the loop are raised from the worker thread, so handlers run
        /// there; they receive AutomatEventArgs or, through WorkerProgresChanged,
        /// ProgressChangedEventArgs.
        /// </summary>
        public event EventHandler PrzetworzonoRekord;
        /// <summary>
        /// When true, a letter preparation that fails, by a negative status or by an exception, is
        /// followed by a substitute label; when false, an exception stops the automaton while a
        /// negative status only gets reported.
        /// </summary>
        public bool DrukujEtykieteZastepczaPrzyBledzie { get; set; }
        /// <summary>
        /// Set true right after the worker starts and false only in WorkerCompleted, so it stays
        /// true after Wylacz until the loop actually exits.
        /// </summary>
        public bool CzyWlaczony { get; private set; } = false;

        private readonly IZrodloAutomatu _zrodloAutomatu;
        private readonly IWyznaczanieNastepnegoCyklu _wyznaczanieInterwalu;
        private BackgroundWorker _worker;
        private readonly ILicencjaDoAutomatu _licencja;
        private readonly IParametryDoAutomatu _parametry;
        private readonly IAnulowanieListuZEtykiety _anulowanie;
        /// <summary>
        /// A record Id that already has this many successful letter preparations in the current run
        /// stops the automaton instead of getting another letter.
        /// </summary>
        private const int MaxIloscPozytywnych = 7;
        /// <summary>
        /// Entries are added only by PrzygotujListDoPretendenta and cleared only in Uruchom, so the
        /// counts cover the whole run since the last start.
        /// </summary>
        private readonly System.Collections.Generic.List<PretendentDoOperacji> _pozytywnePrzygotowanieListu = new System.Collections.Generic.List<PretendentDoOperacji>();
        /// <summary>
        /// Counts failed letter preparations of one Id, both negative statuses and exceptions.
        /// </summary>
        private const int MaxNegatywnych = 15;
        private readonly System.Collections.Generic.List<PretendentDoOperacji> _negatywnePrzygotowanieListu = new System.Collections.Generic.List<PretendentDoOperacji>();

        public Automat(IZrodloAutomatu zrodlo, ILicencjaDoAutomatu licencja, IWyznaczanieNastepnegoCyklu wyznaczanieInterwalu, IParametryDoAutomatu parametry, IAnulowanieListuZEtykiety anulowanie)
        {
            _zrodloAutomatu = zrodlo ?? throw new ArgumentNullException(nameof(zrodlo));
            _licencja = licencja ?? throw new ArgumentNullException(nameof(licencja));
            _wyznaczanieInterwalu = wyznaczanieInterwalu ?? throw new ArgumentNullException(nameof(wyznaczanieInterwalu));
            _parametry = parametry ?? throw new ArgumentNullException(nameof(parametry));
            _anulowanie = anulowanie ?? throw new ArgumentNullException(nameof(anulowanie));
        }

        /// <summary>
        /// Each pass handles at most one record and then loops; a pass that cannot proceed either
        /// sleeps for the computed interval and re-checks, or stops. Returning ends DoWork, which
        /// triggers WorkerCompleted.
        /// </summary>
        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // Checked once per pass, so a cancellation requested during a sleep or an operation
            // takes effect only after it finishes.
            while (!worker.CancellationPending)
            {
                if (!SprawdzCzyLicencjaPozwalaNaUruchomienie())
                {
                    ZaraportujLog("Sprawdź licencję. Automat zatrzymany.");
                    Wylacz();
                    return;
                }
                // Outside working time the loop sleeps rather than exits, so the automaton stays
                // on.
                if (!CzyPowinnoPracowac())
                {
                    UspijWatekIPowiadom();
                    continue;
                }

                System.Collections.Generic.List<PretendentDoOperacji> pretendenci;
                try
                {
                    pretendenci = _zrodloAutomatu.PobierzPretendentow();
                    ZaraportujLog($"Znaleziono {pretendenci?.Count ?? 0} rekordów");
                }
                catch (Exception exception)
                {
                    // A failed fetch does not stop the automaton; it is logged and retried after
                    // the normal sleep.
                    Loger.Instance.ZalogujBlad(exception);
                    ZaraportujLog("Błąd pobierania pretendetów: " + exception.Message);
                    UspijWatekIPowiadom();
                    continue;
                }

                if (pretendenci == null || !pretendenci.Any())
                {
                    UspijWatekIPowiadom();
                    continue;
                }

                // The list is filtered in place; the reference itself is not reassigned.
                UsunNieprawidloweRekordy(ref pretendenci);
                if (!pretendenci.Any())
                {
                    UspijWatekIPowiadom();
                    continue;
                }

                // Only the first remaining record is handled in this pass; the others wait for
                // later passes, where the list is fetched again.
                PretendentDoOperacji pierwszyDoWykonania = pretendenci.First();
                Loger.Instance.ZalogujInformacje($"Rozpoczęcie przetwarzania: {pierwszyDoWykonania}");

                // Checked before the operation: with the limit of 7, the eighth appearance of an
                // Id that already had 7 successful letters stops the loop instead of creating
                // another letter. The check has already called Wylacz, so returning just ends
                // DoWork at once.
                if (CzyPrzekroczonoLimitDlaJednegoRekordu(pierwszyDoWykonania))
                {
                    return;
                }

                switch (pierwszyDoWykonania.Operacja)
                {
                    case RodzajOperacjiDoWykonania.List:
                        PrzygotujListDoPretendenta(pierwszyDoWykonania);
                        break;
                    case RodzajOperacjiDoWykonania.EtykietaWlasna:
                        PrzygotujEtykieteWlasnaDlaPretendenta(pierwszyDoWykonania);
                        break;
                    case RodzajOperacjiDoWykonania.AnulowanieListu:
                        WykonajAnulowanieListu(pierwszyDoWykonania);
                        break;
                    // An operation value outside the three handled ones stops the automaton rather
                    // than being skipped.
                    default:
                        ZaraportujLog($"Nieobsługiwana operacja: {pierwszyDoWykonania.Operacja}");
                        Wylacz();
                        return;
                }
            }
        }

        /// <summary>
        /// A returned result is only reported with its comment, but an exception stops the
        /// automaton, unlike a failed own label.
        /// </summary>
        private void WykonajAnulowanieListu(PretendentDoOperacji rekordDoWykonania)
        {
            Loger.Instance.ZalogujInformacje("Rozpoczęto anulowanie " + rekordDoWykonania.Numer,
                rekordDoWykonania.DoJson());
            try
            {
                ParametryWyjscioweAnulowania wynik = _anulowanie.Anuluj(rekordDoWykonania);
                ZaraportujLog(wynik.GetKomentarz(), rekordDoWykonania);
            }
            catch (Exception exe)
            {
                Loger.Instance.ZalogujBlad(exe);
                ZaraportujBlad($"Przy anulowaniu listu {rekordDoWykonania.IdListu} wystąpił błąd {exe.Message}. Automat zatrzymany.", rekordDoWykonania, exe);
                Wylacz();
            }
        }

        /// <summary>
        /// A failure here is reported and the loop continues; it is not counted toward the per-Id
        /// limits.
        /// </summary>
        private void PrzygotujEtykieteWlasnaDlaPretendenta(PretendentDoOperacji rekordDoWykonania)
        {
            try
            {
                StatusOperacji wynik = _zrodloAutomatu.PrzygotujEtykieteWlasna(rekordDoWykonania);
                ZaraportujLog(wynik);
            }
            catch (Exception exe)
            {
                Loger.Instance.ZalogujBlad($"Przy operacji {rekordDoWykonania.Operacja} dla {rekordDoWykonania.Id} - {rekordDoWykonania.Numer} wystąpił błąd.", exe);
                ZaraportujBlad($"Przy wydruku etykiety własnej wystąpił błąd.", rekordDoWykonania, exe);
            }
        }

        /// <summary>
        /// Returns true only on the path where it stopped the automaton. A returned status decides
        /// the error flag directly, while an exception counts as a negative attempt and then either
        /// stops the automaton or falls through to the substitute label.
        /// </summary>
        private bool PrzygotujListDoPretendenta(PretendentDoOperacji rekordDoWykonania)
        {
            bool blad;
            try
            {
                StatusOperacji wynik = _zrodloAutomatu.PrzygotujList(rekordDoWykonania);
                ZaraportujLog(wynik);
                blad = !wynik.CzyWynikPozytywny;
                // Only reached on a returned status; exceptions are counted toward the
                // per-record limits in the catch below.
                DodajDoKolekcjiPrzetworzonych(wynik.CzyWynikPozytywny, rekordDoWykonania);
            }
            catch (Exception exe)
            {
                Loger.Instance.ZalogujBlad($"Przy operacji dla {rekordDoWykonania} wystąpił błąd.", exe);
                blad = true;
                DodajDoKolekcjiPrzetworzonych(false, rekordDoWykonania);
                ZaraportujBlad($"Przy tworzeniu listu wystąpił błąd.", rekordDoWykonania, exe);
                // Without substitute labels an exception is reported twice, first as a general
                // error and then as the stop message, and the early return skips the substitute
                // block below.
                if (!this.DrukujEtykieteZastepczaPrzyBledzie)
                {
                    //bez etykiety zastepczej
                    ZaraportujBlad($"Nieznany błąd listu. Automat zatrzymany.", rekordDoWykonania, exe);
                    Wylacz();
                    return true;
                }
            }
            // Reached for a negative status, or for an exception when substitute labels are
            // enabled; a failure of the substitute label itself is only reported and does not stop
            // the loop.
            if (blad && DrukujEtykieteZastepczaPrzyBledzie)
            {
                Loger.Instance.ZalogujInformacje("Spełnione warunki wydruku etykiety zastępczej");
                try
                {
                    StatusOperacji wynik = _zrodloAutomatu.PrzygotujEtykieteZastepcza(rekordDoWykonania);
                    ZaraportujLog(wynik);
                }
                catch (Exception exe)
                {
                    Loger.Instance.ZalogujBlad($"Przy wydruku etykiety zastępczej dla {rekordDoWykonania} wystąpił błąd.", exe);
                    ZaraportujBlad($"Przy generowaniu etykiety zastępczej wystąpił błąd.", rekordDoWykonania, exe);
                }
            }

            return false;
        }

        /// <summary>
        /// Only the Id of the stored entries is read later, by
        /// CzyPrzekroczonoLimitDlaJednegoRekordu.
        /// </summary>
        private void DodajDoKolekcjiPrzetworzonych(bool czyPozytywny, PretendentDoOperacji obsluzonyPretendent)
        {
            if (czyPozytywny)
            {
                _pozytywnePrzygotowanieListu.Add(obsluzonyPretendent.KlonujSerializujac());
                return;
            }
            _negatywnePrzygotowanieListu.Add(obsluzonyPretendent.KlonujSerializujac());
        }

        /// <summary>
        /// Counts run over all attempts since Uruchom, not just consecutive ones, and the positive
        /// limit is checked first; both use &gt;=. Example: 15 negative entries for Id 10 stop the
        /// next pass that reaches Id 10 with the second message. The check applies to any operation
        /// type, though only letter preparations add entries.
        /// </summary>
        private bool CzyPrzekroczonoLimitDlaJednegoRekordu(PretendentDoOperacji pretendent)
        {
            if (_pozytywnePrzygotowanieListu.Where(x => x.Id == pretendent.Id).ToList().Count >= MaxIloscPozytywnych)
            {
                ZaraportujLog("Wykryto zbyt dużą liczbę listów do tego samego rekordu. Automat zatrzymany.", pretendent);
                Wylacz();
                return true;
            }
            if (_negatywnePrzygotowanieListu.Where(x => x.Id == pretendent.Id).ToList().Count >= MaxNegatywnych)
            {
                ZaraportujLog("Wykryto zbyt dużą liczbę prób przygotowania listu do tego samego rekordu. Automat zatrzymany.", pretendent);
                Wylacz();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The delegate is copied to a local first, so an unsubscribe between the null check and
        /// the call cannot leave a null invocation.
        /// </summary>
        private void RaisePrzetworzonoRekord(EventArgs zdarzenie)
        {
            var handler = PrzetworzonoRekord;
            handler?.Invoke(this, zdarzenie);
        }

        /// <summary>
        /// The schedule is asked with local time, not UTC.
        /// </summary>
        private bool CzyPowinnoPracowac()
        {
            return _wyznaczanieInterwalu.CzyOkresPracujacy(DateTime.Now);
        }

        /// <summary>
        /// Blocks the worker thread for the whole interval, so a Wylacz during the sleep waits for
        /// it to end. Example: 300000 ms is logged as 00:05:00 by the "c" format.
        /// </summary>
        private void UspijWatekIPowiadom()
        {
            int milisekundy = ObliczCzasUspienia();
            var czasUspienia = TimeSpan.FromMilliseconds(milisekundy);
            ZaraportujLog($"Uśpienie na: {czasUspienia:c}");
            Thread.Sleep(milisekundy); //milisekundy
        }

        /// <summary>
        /// Removes records with operation Brak first, then, only when the source has own labels
        /// turned off, records asking for an own label, so neither kind reaches the switch.
        /// </summary>
        private void UsunNieprawidloweRekordy(ref System.Collections.Generic.List<PretendentDoOperacji> pretendenci)
        {
            System.Collections.Generic.List<PretendentDoOperacji> bezOperacji =
                pretendenci.Where(x => x.Operacja == RodzajOperacjiDoWykonania.Brak).ToList();
            if (bezOperacji.Any())
            {
                Loger.Instance.ZalogujInformacje($"Pretendenci bez przypisanej operacji: {bezOperacji.Count}");
                foreach (PretendentDoOperacji pretendent in bezOperacji)
                {
                    pretendenci.Remove(pretendent);
                }
                ZaraportujLog($"Zignorowano {bezOperacji.Count} pretendentów bez przypisanej operacji.");
            }

            if (!_zrodloAutomatu.CzyWlaczoneEtykietyWlasne())
            {//sklep ma opcje ustawiania własnej etykiety pojedynczo, ale funkcjonalnosc jest wyłączona
                System.Collections.Generic.List<PretendentDoOperacji> wlasnaEtykieta =
                    pretendenci.Where(x => x.Operacja == RodzajOperacjiDoWykonania.EtykietaWlasna).ToList();
                if (wlasnaEtykieta.Any())
                {
                    Loger.Instance.ZalogujInformacje($"Pretendenci z operacją wydruku etykiet własnej do usunięcia: {wlasnaEtykieta.Count}");
                    foreach (PretendentDoOperacji pretendent in wlasnaEtykieta)
                    {
                        pretendenci.Remove(pretendent);
                    }
                    ZaraportujLog($"Zignorowano {wlasnaEtykieta.Count} pretendentów z operacją wydruku własnej etykiety - funkcja wyłączona");
                }

            }
        }

        /// <summary>
        /// The value feeds both the logged TimeSpan and Thread.Sleep, so it must be zero or more
        /// for a bounded sleep.
        /// </summary>
        private int ObliczCzasUspienia()
        {
            return _wyznaczanieInterwalu.WyznaczOczekiwanie(DateTime.Now);
        }

        /// <summary>
        /// An expired license returns false. If the last online verification was before today, the
        /// method re-verifies, refreshes the available features and returns true without asking
        /// CzyCmdAuto on this pass; otherwise CzyCmdAuto decides. Exceptions from verification are
        /// not caught here, so they end DoWork and reach WorkerCompleted as e.Error.
        /// </summary>
        private bool SprawdzCzyLicencjaPozwalaNaUruchomienie()
        {
            if (_licencja.DataDo < DateTime.Now)
            {
                return false; //brak wazności
            }

            if (_licencja.DataWeryfikacjiOnLine < DateTime.Today)
            {
                _licencja.WeryfikujLicencje();
                _parametry.OdswiezDostepneFunkcjonalnosci();
            }
            else if (!_parametry.CzyCmdAuto())
            {
                return false;
            }

            return true;
        }

        #region Logowanie

        /// <summary>
        /// A null status is treated as a fault: it is reported and the automaton stops.
        /// </summary>
        private void ZaraportujLog(StatusOperacji status)
        {
            if (status == null)
            {
                ZaraportujLog("Próba zalogowania pustego statusu.");
                Wylacz();
                return;
            }

            Loger.Instance.ZalogujInformacje(status.GetPodsumowanie());
            RaisePrzetworzonoRekord(new AutomatEventArgs(DateTime.Now, status));
        }

        /// <summary>
        /// A null record stops the automaton; otherwise the event carries the record's Id, number
        /// and reference, built with CzyWykonana false.
        /// </summary>
        private void ZaraportujLog(string wiadomosc, PretendentDoOperacji pretendent)
        {

            if (pretendent == null)
            {
                ZaraportujLog("Próba zalogowania informacji bez pretendenta (null).");
                Wylacz();
                return;
            }

            Loger.Instance.ZalogujInformacje($"{wiadomosc}. Pretendent: {pretendent}");
            RaisePrzetworzonoRekord(AutomatEventArgsFactory.LogZPretendentem(wiadomosc, pretendent));
        }

        private void ZaraportujLog(string wiadomosc)
        {
            Loger.Instance.ZalogujInformacje(wiadomosc);
            RaisePrzetworzonoRekord(AutomatEventArgsFactory.Log(wiadomosc));
        }

        /// <summary>
        /// Example: message "X" with exception "A" whose inner exception is "B" gives the comment
        /// "X; A :: B". Only the event is raised here, so callers log the exception themselves, and
        /// doWykonania must be non-null.
        /// </summary>
        private void ZaraportujBlad(string wiadomosc, PretendentDoOperacji doWykonania, Exception ex)
        {
            var zdarzenie = new StatusOperacji { Referencja = doWykonania.Referencja, IdObiektu = doWykonania.Id, NumerObiektu = doWykonania.Numer, CzyWykonana = false };
            zdarzenie.Komentarz = wiadomosc + "; " + ex.Message;
            if (ex.InnerException != null)
            {
                zdarzenie.Komentarz += " :: " + ex.InnerException.Message;
            }
            RaisePrzetworzonoRekord(new AutomatEventArgs(DateTime.Now, zdarzenie));
        }

        #endregion

        /// <summary>
        /// Each call replaces _worker with a fresh BackgroundWorker and clears both attempt lists,
        /// so the per-Id limits start from zero.
        /// </summary>
        public void Uruchom()
        {
            Loger.Instance.ZalogujWaznaInformacje("Włączanie automatu. Uruchamianie BackgroundWorkera");
            _worker = new BackgroundWorker();
            _worker.DoWork += WorkerDoWork;
            _worker.RunWorkerCompleted += WorkerCompleted;
            _worker.ProgressChanged += WorkerProgresChanged;
            _worker.WorkerSupportsCancellation = true;
            _worker.WorkerReportsProgress = true;

            _worker.RunWorkerAsync();
            CzyWlaczony = true;
            _pozytywnePrzygotowanieListu.Clear();
            _negatywnePrzygotowanieListu.Clear();
        }

        /// <summary>
        /// Progress arguments are forwarded to subscribers unchanged.
        /// </summary>
        private void WorkerProgresChanged(object sender, ProgressChangedEventArgs e)
        {
            RaisePrzetworzonoRekord(e);
        }

        /// <summary>
        /// Runs when DoWork returns or throws; a thrown exception arrives in e.Error, and
        /// CzyWlaczony is reset only after the final message has been raised.
        /// </summary>
        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string komunikat = "Wyłączanie automatu. Zakończono działanie  BackgroundWorkera";
            if (e.Error != null)
            {
                Loger.Instance.ZalogujBlad(e.Error);
                komunikat += " Błąd: $" + e.Error.GetWszysktieMessage();
            }

            ZaraportujLog(komunikat);
            CzyWlaczony = false;
        }

        /// <summary>
        /// Wyłącza się po zakończeniu bieżących operacji
        /// </summary>
        public void Wylacz()
        {
            // Before the first Uruchom this only logs. CancelAsync only sets CancellationPending,
            // which the loop notices at its next check.
            Loger.Instance.ZalogujWaznaInformacje("Wylączanie automatu");
            if (_worker == null)
            {
                return;
            }

            _worker.CancelAsync();
            ZaraportujLog("Ustawiono flagę wyłączenia procesu w tle.");
        }
    }
}
