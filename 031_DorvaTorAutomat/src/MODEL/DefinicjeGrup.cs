/*
 * Holds the saved list of task-group definitions in DefinicjeGrup, and runs one group's tasks in
 * GrupaZadan, either on demand or on a schedule. UruchomWedlugHarmonogramu builds a one-shot
 * timer, and WyznaczNastepneIOdliczaj computes the next run time from the schedule's date and hour
 * window and arms that timer. When the timer fires, CzasWykonaniaZadania either re-arms it for the
 * rest of a wait too long for one timer interval, or runs WykonajZadania and then schedules the
 * next run while the schedule flag is still set. Each task run records an event through
 * IZapisZdarzenia.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Automat.MODEL.OPERACJE;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Automat.MODEL
{
    [Serializable]
    public class DefinicjeGrup
    {
        /// <summary>
        /// A new instance starts with an empty list rather than null, so callers can add groups or
        /// enumerate Grupy without a null check.
        /// </summary>
        public DefinicjeGrup()
        {
            Grupy = new List<DefinicjaGrupyZadan>();
        }

        public List<DefinicjaGrupyZadan> Grupy { get; set; }
    }

    public class GrupaZadan : INotifyPropertyChanged
    {
        /// <summary>
        /// The timer exists only after UruchomWedlugHarmonogramu has run. CzyOczekiwanie reads it
        /// null-safely, but ZatrzymajHarmonogram and the elapsed handler need it to have been
        /// created first.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// This flag is true when the wait until NastepneWykonanie is longer than int.MaxValue
        /// milliseconds (about 24.8 days). In that case the timer covers only part of the wait and
        /// must be re-armed when it elapses.
        /// </summary>
        private bool _czyOdliczanieCzesciowe;
        private ZadanieFactory _zadaniaFactory;
        private IZapisZdarzenia _zapisZdarzenia;

        public GrupaZadan(DefinicjaGrupyZadan definicjaGrupy, ZadanieFactory zadaniaFactory, IZapisZdarzenia zapisZdarzenia)
        {
            Definicja = definicjaGrupy;
            _zadaniaFactory = zadaniaFactory;
            _zapisZdarzenia = zapisZdarzenia;
        }

        #region wlasnosci

        private DefinicjaGrupyZadan _definicja;

        public DefinicjaGrupyZadan Definicja
        {
            get { return _definicja; }
            set
            {
                // Every setter here compares before assigning, so PropertyChanged fires only on a
                // real change. Each one uses a cached PropertyChangedEventArgs from
                // EventArgsCache.
                if (Equals(_definicja, value)) return;
                _definicja = value;
                OnPropertyChanged(EventArgsCache.Definicja);
            }
        }

        private DateTime _ostatnieWykonanie;

        public DateTime OstatnieWykonanie
        {
            get { return _ostatnieWykonanie; }
            set
            {
                if (Equals(_ostatnieWykonanie, value)) return;
                _ostatnieWykonanie = value;
                OnPropertyChanged(EventArgsCache.OstatnieWykonanie);
            }
        }

        private List<Zadanie> _zadania;

        public List<Zadanie> Zadania
        {
            get { return _zadania; }
            set
            {
                if (Equals(_zadania, value)) return;
                _zadania = value;
                OnPropertyChanged(EventArgsCache.Zadania);
            }
        }

        private bool _czyUruchomionyHarmonogram;

        public bool CzyUruchomionyHarmonogram
        {
            get { return _czyUruchomionyHarmonogram; }
            // The setter is private, so the schedule state changes only through starting or
            // stopping the schedule.
            private set
            {
                if (_czyUruchomionyHarmonogram == value) return;
                _czyUruchomionyHarmonogram = value;
                OnPropertyChanged(EventArgsCache.CzyUruchomionyHarmonogram);
            }
        }

        /// <summary>
        /// Start sets Enabled to true and Stop sets it to false, so this value is true only while a
        /// countdown is armed. No PropertyChanged is raised for it.
        /// </summary>
        public bool CzyOczekiwanie => _timer?.Enabled ?? false;

        private bool _czyPrzetwarzanie;

        public bool CzyPrzetwarzanie
        {
            get { return _czyPrzetwarzanie; }
            private set
            {
                if (_czyPrzetwarzanie == value) return;
                _czyPrzetwarzanie = value;
                OnPropertyChanged(EventArgsCache.CzyPrzetwarzanie);
            }
        }

        private DateTime _nastepneWykonanie;

        public DateTime NastepneWykonanie
        {
            get { return _nastepneWykonanie; }
            private set
            {
                if (Equals(_nastepneWykonanie, value)) return;
                _nastepneWykonanie = value;
                OnPropertyChanged(EventArgsCache.NastepneWykonanie);
            }
        }

        #endregion

        /// <summary>
        /// AutoReset false makes the timer fire once per arming. The handler re-arms it only after
        /// the tasks finish, so scheduled runs of one group cannot overlap. The interval set here
        /// is replaced by WyznaczNastepneIOdliczaj whenever the next run lies in the future.
        /// </summary>
        public void UruchomWedlugHarmonogramu()
        {
            _timer = new System.Timers.Timer();
            // Interwal is in seconds: 60 becomes 60000 ms. The value is capped because
            // System.Timers.Timer rejects intervals above int.MaxValue.
            _timer.Interval = Math.Min(Definicja.Harmonogram.Interwal*1000d, int.MaxValue);
            _timer.AutoReset = false;
            _timer.Elapsed += CzasWykonaniaZadania;
            CzyUruchomionyHarmonogram = true;
            WyznaczNastepneIOdliczaj();
        }

        /// <summary>
        /// Clearing CzyUruchomionyHarmonogram also stops a run already in progress on the timer
        /// thread from scheduling another one. DateTime.MinValue marks that there is no next run.
        /// </summary>
        public void ZatrzymajHarmonogram()
        {
            _timer.Enabled = false;
            _timer.Stop();
            CzyUruchomionyHarmonogram = false;
            CzyPrzetwarzanie = false;
            NastepneWykonanie = DateTime.MinValue;
        }

        /// <summary>
        /// No SynchronizingObject is set, so this runs on a thread-pool thread, and the
        /// PropertyChanged events raised here come from that thread.
        /// </summary>
        private void CzasWykonaniaZadania(object sender, System.Timers.ElapsedEventArgs e)
        {
            _timer.Stop();
            _timer.Enabled = false;
            // Example: the next run is 30 days away. The first arming uses int.MaxValue ms. On
            // that elapse about 5.2 days remain, so the flag clears and the timer is re-armed for
            // the remainder. The next elapse falls through and runs the tasks. If less than 1 ms
            // remains, the tasks run at once.
            if (_czyOdliczanieCzesciowe)
            {
                var pozostalo = (NastepneWykonanie - DateTime.Now).TotalMilliseconds;
                _czyOdliczanieCzesciowe = pozostalo > int.MaxValue;
                if (pozostalo >= 1)
                {
                    _timer.Interval = Math.Min(pozostalo, int.MaxValue);
                    _timer.Start();
                    return;
                }
            }
            // Exceptions are logged and not rethrown, so CzyPrzetwarzanie is reset and the
            // schedule continues even after a failed run.
            CzyPrzetwarzanie = true;
            try
            {
                WykonajZadania();
            }
            catch (Exception exe)
            {
                Loger.Instance.ZalogujBlad(exe);
            }

            CzyPrzetwarzanie = false;
            if (CzyUruchomionyHarmonogram)
                WyznaczNastepneIOdliczaj();
        }

        /// <summary>
        /// Passing false makes the candidate time now plus Interwal. If the result is already in
        /// the past, including DateTime.MinValue for a finished schedule, the timer stays stopped
        /// while CzyUruchomionyHarmonogram remains true. Example: Interwal 3600, at 10:00 inside an
        /// 08:00–16:00 window, gives 11:00 and an interval of 3,600,000 ms.
        /// </summary>
        private void WyznaczNastepneIOdliczaj()
        {
            NastepneWykonanie = WyznaczNastepneWykonanie(false);
            if (NastepneWykonanie>=DateTime.Now)
            {
                var roznica = (NastepneWykonanie - DateTime.Now);
                var interval = roznica.TotalMilliseconds;
                _czyOdliczanieCzesciowe = interval > int.MaxValue;
                _timer.Interval = Math.Min(interval, int.MaxValue);
                _timer.Start();
            }
        }
        

        /// <summary>
        /// One GUID, in 32-hex-digit "N" format, tags every event of this run. Tasks run in
        /// definition order and one after another. A task that throws, including while the factory
        /// creates it, becomes an error result and the remaining tasks still run.
        /// </summary>
        public void WykonajZadania()
        {
            var guidGrupy = Guid.NewGuid().ToString("N");
            var bennchmarkCalosc = new Benchmark();
            foreach (var zadanieDefinicja in Definicja.Zadania)
            {
                var beanchamarkZadania = new Benchmark();

                WynikZadania wynikZadania;
                try
                {
                    wynikZadania = _zadaniaFactory.GetZadanie(zadanieDefinicja.Rodzaj, zadanieDefinicja.Ustawienia).Wykonaj(guidGrupy);
                }
                catch (Exception exe)
                {
                    Loger.Instance.ZalogujBlad(guidGrupy, exe);
                    wynikZadania = WynikZadania.Blad(exe.Message);
                }

                if (Loger.Instance.CzyWydajnoscOperacji)
                    Loger.Instance.ZalogujWydajnoscOperacji(zadanieDefinicja.Rodzaj.ToString(), -1, (int)beanchamarkZadania.Stop().TotalMilliseconds);

                var informacja = new InformacjaOZdarzeniu();
                informacja.GuidWykonania = guidGrupy;
                informacja.Data = DateTime.Now;
                informacja.GuidGrupy = Definicja.Guid;
                informacja.NazwaGrupy = Definicja.Nazwa;
                informacja.GuidZadania = zadanieDefinicja.GuidZadania;
                informacja.GuidUstawienia = zadanieDefinicja.GuidUstawienia;
                informacja.RodzajZadania = zadanieDefinicja.Rodzaj;
                informacja.CzySukces = wynikZadania.CzySukces;
                informacja.Wiadomosc = wynikZadania.Informacja;
                _zapisZdarzenia.DodajZdarzenie(informacja);

                // This sits inside the loop, so when the flag is on, the whole-run benchmark is
                // stopped and logged after every task, each time with the total task count.
                if (Loger.Instance.CzyWydajnoscMetody)
                    Loger.Instance.ZalogujWydajnoscMetody(bennchmarkCalosc.Stop(), Definicja.Zadania.Count);
            }
        }

        /// <summary>
        /// Checks the candidate time in this order: before the start date gives the start date;
        /// after the end date gives MinValue; before today's from-hour gives that hour; after
        /// today's to-hour gives the next day's from-hour, unless that passes the end date.
        /// Otherwise the candidate itself is returned. Example: Interwal 1800 at 15:50 with a
        /// window of 08:00–16:00 gives a candidate of 16:20, so the result is tomorrow at 08:00.
        /// </summary>
        private DateTime WyznaczNastepneWykonanie(bool czyUruchomienie)
        {
            DateTime teraz = DateTime.Now;
            DateTime teraz2 = czyUruchomienie ? teraz : teraz.AddSeconds(Definicja.Harmonogram.Interwal);
            var dataPoczatkowa = Definicja.Harmonogram.GetDataPoczatkowa();
            var dataKoncowa = Definicja.Harmonogram.GetDataKoncowa();

            if (teraz2 < dataPoczatkowa) return dataPoczatkowa;
            if (teraz2 > dataKoncowa) return DateTime.MinValue;

            var godzinaOd = new DateTime(teraz2.Year, teraz2.Month, teraz2.Day, Definicja.Harmonogram.GodzinaOd.WezGodzine(), Definicja.Harmonogram.GodzinaOd.WezMinuty(), 0);
            if (teraz2 < godzinaOd) return godzinaOd;

            var godzinaDo = new DateTime(teraz2.Year, teraz2.Month, teraz2.Day, Definicja.Harmonogram.GodzinaDo.WezGodzine(), Definicja.Harmonogram.GodzinaDo.WezMinuty(), 0);
            if (teraz2 > godzinaDo)
            {
                var nastepny = godzinaOd.AddDays(1);
                if (nastepny > dataKoncowa) return DateTime.MinValue;
                return nastepny;
            }
                
            return teraz2;
        }
        
        


        #region interfejs INotifyPropertyChanged

        /// <summary>
        /// The field target keeps the subscriber list out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate to a local first means a concurrent unsubscribe cannot null it
        /// between the check and the call.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
