/*
 * Lets the user view, add, edit and delete the values of a simple dictionary, keeping all changes
 * in a local list until the settings are saved. Add and edit only open the value dialog and change
 * WyswietloneWartosci. Delete either drops a value from the list or flags it as deleted in its
 * audit data. PrzedZapisem then hands the whole list to the dictionary through ZapiszWartosci and
 * sends the dictionary to _historia in one call. Command properties return a new RelayCommand on
 * every read, so raising PropertyChanged for their names makes bindings re-check whether they may
 * run.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.SLOWNIKI.VIEW;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    public class SlownikProstyViewModel : UstawieniaViewModelBase
    {
        IHistoriaSlowniki _historia;

        #region INPC WŁASCIWOŚCI

        /// <summary>
        /// Preview flag; Inicjalizacja sets it true, so the parameterless constructor gives a
        /// read-only view.
        /// </summary>
        private bool _czyTrybPodgladu;

        public bool CzyTrybPodgladu
        {
            get { return _czyTrybPodgladu; }
            set
            {
                if (_czyTrybPodgladu == value)
                    return;
                _czyTrybPodgladu = value;
                OnPropertyChanged(nameof(DodajWartosc));
                OnPropertyChanged(nameof(EdytujWartosc));
                // The delete command is refreshed here too, since preview mode bars it as well.
                OnPropertyChanged(nameof(UsunWartosc));
                OnPropertyChanged(nameof(CzyTrybPodgladu));
            }
        }

        private DorvaTor.Model.SLOWNIKI.SlownikProsty _wyswietlonySlownik;
        public DorvaTor.Model.SLOWNIKI.SlownikProsty WyswietlonySlownik
        {
            get
            {
                return _wyswietlonySlownik;
            }
            set
            {

                if (Equals(_wyswietlonySlownik, value))
                    return;
                _wyswietlonySlownik = value;
                OnPropertyChanged(nameof(DodajWartosc));
                OnPropertyChanged(nameof(WyswietlonySlownik));
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<WartoscSlownika> _wyswietloneWartosci;
        public System.Collections.ObjectModel.ObservableCollection<WartoscSlownika> WyswietloneWartosci
        {
            get
            {
                return _wyswietloneWartosci;
            }
            set
            {
                if (Equals(_wyswietloneWartosci, value))
                    return;
                _wyswietloneWartosci = value;
                OnPropertyChanged(nameof(DodajWartosc));
                OnPropertyChanged(nameof(EdytujWartosc));
                OnPropertyChanged(nameof(UsunWartosc));
                OnPropertyChanged(nameof(WyswietloneWartosci));
            }
        }

        private WartoscSlownika _wybranaWartosc;
        public WartoscSlownika WybranaWartosc
        {
            get
            {
                return _wybranaWartosc;
            }
            set
            {
                if (Equals(_wybranaWartosc, value))
                    return;
                _wybranaWartosc = value;
                OnPropertyChanged(nameof(EdytujWartosc));
                OnPropertyChanged(nameof(UsunWartosc));
                OnPropertyChanged(nameof(WybranaWartosc));
            }
        }
        #endregion

        #region KONSTRUKTORY
        public SlownikProstyViewModel()
        {
            Inicjalizacja();
        }
        /// <summary>
        /// Inicjalizacja runs first and switches preview on, then the argument overrides it. The
        /// values list is a copy of slownik.Wartosci, so a null slownik throws.
        /// </summary>
        public SlownikProstyViewModel(DorvaTor.Model.SLOWNIKI.SlownikProsty slownik, IHistoriaSlowniki historia, bool czyTrybPodladu)
        {
            Inicjalizacja();
            CzyTrybPodgladu = czyTrybPodladu;
            _historia = historia;
            WyswietlonySlownik = slownik;
            WyswietloneWartosci = new System.Collections.ObjectModel.ObservableCollection<WartoscSlownika>(slownik.Wartosci);
        }

        private void Inicjalizacja()
        {
            CzyTrybPodgladu = true;
            WyswietloneWartosci = new System.Collections.ObjectModel.ObservableCollection<WartoscSlownika>();
        }
        #endregion

        #region Commands
        public ICommand DodajWartosc
        {
            get
            {
                return new RelayCommand(new System.Action(DodajWartoscExecute), new System.Func<bool>(CanDodajWartoscExecute));
            }
        }

        public bool CanDodajWartoscExecute()
        {
            return !CzyTrybPodgladu;
        }
       

        /// <summary>
        /// The new value is tied to the displayed dictionary through IdSlownika and is only added
        /// to the list; nothing is stored until PrzedZapisem.
        /// </summary>
        public void DodajWartoscExecute()
        {
            var wartoscSlownika = new WartoscSlownika { Audyt = new DorvaTor.ModelSTD.COMMON.DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()), IdSlownika = WyswietlonySlownik.ID };
            var viewModel = new WartoscSlownikaViewModel(wartoscSlownika, false);
            var view = new WartoscSlownikaView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisane)
            {
                WyswietloneWartosci.Add(wartoscSlownika);
            }
        }

        public ICommand EdytujWartosc
        {
            get
            {
                return new RelayCommand(new System.Action(EdytujWartoscExecute), new System.Func<bool>(CanEdytujWartoscExecute));
            }
        }

        public bool CanEdytujWartoscExecute()
        {
            return !CzyTrybPodgladu && WybranaWartosc != null;
        }


        /// <summary>
        /// Edits a clone so a dialog closed without saving leaves the selected value untouched.
        /// </summary>
        public void EdytujWartoscExecute()
        {
            var tempWartoscSlownika = (WartoscSlownika)WybranaWartosc.Clone();

            var viewModel = new WartoscSlownikaViewModel(tempWartoscSlownika, false);
            var view = new WartoscSlownikaView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisane)
            {
                tempWartoscSlownika = viewModel.Wartosc;
                // Marks the value as changed by the logged-in user, so this audit data goes with
                // it when the list is saved.
                tempWartoscSlownika.Audyt.Zmienione(AdminPrefs.Instance.GetIdZalogowanego());

                for (int i = 0; i < WyswietloneWartosci.Count; i++)
                {
                    // Reference comparison finds the exact selected object, which also works for
                    // new values that do not yet have a positive ID.
                    if (ReferenceEquals(WyswietloneWartosci[i], WybranaWartosc))
                    {

                        WyswietloneWartosci[i] = tempWartoscSlownika;
                        return;
                    }
                }
            }
        }

        public ICommand UsunWartosc
        {
            get
            {
                return new RelayCommand(new System.Action(UsunWartoscExecute), new System.Func<bool>(CanUsunWartoscExecute));
            }
        }

        public bool CanUsunWartoscExecute()
        {
            return !CzyTrybPodgladu && WybranaWartosc != null;
        }


        /// <summary>
        /// A value with a positive ID stays in the list and is only flagged as deleted, so the save
        /// can pass the deletion on. A value with ID 0 or less is removed from the list outright.
        /// </summary>
        public void UsunWartoscExecute()
        {
            if (WybranaWartosc.ID > 0)
                WybranaWartosc.Audyt.Usuniete(AdminPrefs.Instance.GetIdZalogowanego());
            else
                WyswietloneWartosci.Remove(WybranaWartosc);
        }
        #endregion

        #region IUstawienia
        public override bool PrzedZapisem()
        {

            // The list is written into the dictionary before the ID check, so the values are
            // copied even when the save is then refused.
            WyswietlonySlownik.ZapiszWartosci(WyswietloneWartosci);
            // A dictionary with ID 0 cannot be created from here, so saving it throws a
            // KomunikatException carrying a message for the user.
            if (WyswietlonySlownik.ID == 0)
                throw new KomunikatException("Nie można dodawać nowych słowników");

            WyswietlonySlownik.Audyt.Zmienione(AdminPrefs.Instance.GetIdZalogowanego());

            // An error from the history service is shown in the error window and the method
            // returns false. The exception thrown by the ID check above is not caught here and
            // reaches the caller.
            try
            {
                return _historia.AktualizujSlownikProsty(WyswietlonySlownik);
            }
            catch (System.Exception ex)
            {
                var vm = new BladVievModel(ex);
                var v = new BladViev(vm);
                v.ShowDialog();
            }

            return false;
        }
        #endregion
    }
}
