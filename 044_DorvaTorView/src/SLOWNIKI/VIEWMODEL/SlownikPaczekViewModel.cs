/*
 * Lists the entries of one parcel dictionary and lets the user view, add and edit them in modal
 * dialogs. Each add or edit is sent straight to the history service in _historia. The displayed
 * collection changes only after that call succeeds, so PrzedZapisem has nothing left to write.
 * Command properties build a fresh RelayCommand on every read, so raising PropertyChanged for a
 * command name makes bound controls fetch a new command and re-check whether it may run. The
 * parameterless constructor leaves _historia and Slownik unset; only the other constructor
 * supplies them.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.SLOWNIKI.VIEW;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    public class SlownikPaczekViewModel : UstawieniaViewModelBase
    {
        IHistoriaSlownikPaczek _historia;

        #region INPC WŁASCIWOŚCI

        /// <summary>
        /// Preview flag; Inicjalizacja does not touch it here, so the parameterless constructor
        /// leaves it false and add and edit stay enabled.
        /// </summary>
        private bool _czyTrybPodgladu;

        public bool CzyTrybPodgladu
        {
            get { return _czyTrybPodgladu; }
            set
            {
                // Notifying the add and edit command names makes bound buttons re-query CanExecute
                // after the mode changes.
                if (_czyTrybPodgladu == value)
                    return;
                _czyTrybPodgladu = value;
                OnPropertyChanged(nameof(DodajWartosc));
                OnPropertyChanged(nameof(EdytujWartosc));
                OnPropertyChanged(nameof(CzyTrybPodgladu));
            }
        }

        private SlownikPaczek _slownik;
        public SlownikPaczek Slownik
        {
            get
            {
                return _slownik;
            }
            set
            {
                if (Equals(_slownik, value))
                    return;
                _slownik = value;
                OnPropertyChanged(nameof(Slownik));
            }
        }

        /// <summary>
        /// Working list shown to the user, built as a separate collection, so adding or replacing
        /// items here leaves Slownik.Wartosci as it was.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<WartoscSlownikaPaczek> _wyswietloneWartosci;
        public System.Collections.ObjectModel.ObservableCollection<WartoscSlownikaPaczek> WyswietloneWartosci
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
                OnPropertyChanged(nameof(WyswietloneWartosci));
            }
        }

        private WartoscSlownikaPaczek _wybranaWartosc;
        public WartoscSlownikaPaczek WybranaWartosc
        {
            get
            {
                return _wybranaWartosc;
            }
            set
            {
                // The selection decides whether preview and edit may run, so both commands are
                // re-announced when it changes.
                if (Equals(_wybranaWartosc, value))
                    return;
                _wybranaWartosc = value;
                OnPropertyChanged(nameof(PodgladWartosci));
                OnPropertyChanged(nameof(EdytujWartosc));
                OnPropertyChanged(nameof(WybranaWartosc));
            }
        }
        #endregion

        #region KONSTRUKTORY
        public SlownikPaczekViewModel()
        {
            Inicjalizacja();
        }
        /// <summary>
        /// Inicjalizacja first creates an empty list, which is then replaced by a copy of
        /// slownik.Wartosci; a null slownik throws at that last step.
        /// </summary>
        public SlownikPaczekViewModel(SlownikPaczek slownik, bool czyPodglad, IHistoriaSlownikPaczek historia)
        {
            Inicjalizacja();
            CzyTrybPodgladu = czyPodglad;
            _historia = historia;
            Slownik = slownik;
            WyswietloneWartosci = new System.Collections.ObjectModel.ObservableCollection<WartoscSlownikaPaczek>(slownik.Wartosci);
        }

        private void Inicjalizacja()
        {
            WyswietloneWartosci = new System.Collections.ObjectModel.ObservableCollection<WartoscSlownikaPaczek>();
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
        /// Creates a new entry stamped with the logged-in user's audit data, then reopens the
        /// dialog until the entry is stored or the user leaves without saving.
        /// </summary>
        public void DodajWartoscExecute()
        {
            var wartoscSlownika = new WartoscSlownikaPaczek { Audyt = new DorvaTor.ModelSTD.COMMON.DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()) };

            bool zakoncz = false;
            while (!zakoncz)
            {
                var viewModel = new WartoscSlownikaPaczekViewModel(wartoscSlownika, false);
                var view = new WartoscSlownikaPaczekView(viewModel);
                view.ShowDialog();

                // Taking the dialog's value back means a reopened dialog shows what the user
                // already typed rather than a blank entry.
                wartoscSlownika = viewModel.Wartosc;

                if (viewModel.CzyZapisane)
                {
                    try
                    {
                        // The service returns the new ID, and only a positive ID counts as
                        // success; a return of 0 raises no error but leaves zakoncz false, so the
                        // dialog opens again with the same data.
                        wartoscSlownika.ID = _historia.DodajWartoscSlownikaPaczek(wartoscSlownika);
                        if (wartoscSlownika.ID > 0)
                        {
                            WyswietloneWartosci.Add(wartoscSlownika);
                            zakoncz = true;
                        }

                    }
                    catch (System.Exception ex)
                    {
                        // On any exception the error window is shown and the loop repeats, so the
                        // user can correct the entry or cancel.
                        var vm = new DorvaTor.View.COMMON.BLEDY.BladVievModel(ex);
                        var v = new DorvaTor.View.COMMON.BLEDY.BladViev(vm);
                        v.ShowDialog();

                        zakoncz = false;
                    }
                }
                else
                    zakoncz = true;
            }

        }

        public ICommand PodgladWartosci
        {
            get
            {
                return new RelayCommand(new System.Action(PodgladWartosciExecute), new System.Func<bool>(CanPodgladWartosciExecute));
            }
        }

        public bool CanPodgladWartosciExecute()
        {
            return WybranaWartosc != null;
        }


        /// <summary>
        /// Opens the dialog on a clone with the second argument true, where add and edit pass
        /// false, so nothing done there reaches the selected entry.
        /// </summary>
        public void PodgladWartosciExecute()
        {

            var viewModel = new WartoscSlownikaPaczekViewModel((WartoscSlownikaPaczek)WybranaWartosc.Clone(), true);
            var view = new WartoscSlownikaPaczekView(viewModel);
            view.ShowDialog();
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
        /// Works on a clone so that a cancelled or failed edit leaves the listed entry unchanged.
        /// </summary>
        public void EdytujWartoscExecute()
        {
            var wartoscSlownika = (WartoscSlownikaPaczek)WybranaWartosc.Clone();

            bool zakoncz = false;
            while (!zakoncz)
            {
                var viewModel = new WartoscSlownikaPaczekViewModel(wartoscSlownika, false);
                var view = new WartoscSlownikaPaczekView(viewModel);
                view.ShowDialog();

                wartoscSlownika = viewModel.Wartosc;

                if (viewModel.CzyZapisane)
                {
                    try
                    {
                        // A false result keeps the loop going and reopens the dialog; only a true
                        // result replaces the displayed entry.
                        if (_historia.AktualizujWartoscSlownikaPaczek(wartoscSlownika))
                        {
                            zakoncz = true;

                            // The item is matched by ID, not by reference, because the edited
                            // object is a clone; the first match is replaced. If no ID matches,
                            // the list stays as it was even though the update was stored.
                            for (int i = 0; i < WyswietloneWartosci.Count; i++)
                            {
                                if (WyswietloneWartosci[i].ID == wartoscSlownika.ID)
                                {
                                    WyswietloneWartosci[i] = wartoscSlownika;
                                    break;
                                }
                            }
                        }

                    }
                    catch (System.Exception ex)
                    {
                        var vm = new DorvaTor.View.COMMON.BLEDY.BladVievModel(ex);
                        var v = new DorvaTor.View.COMMON.BLEDY.BladViev(vm);
                        v.ShowDialog();

                        zakoncz = false;
                    }
                }
                else
                    zakoncz = true;
            }

        }
        #endregion

        #region IUstawienia
        /// <summary>
        /// Returns true without further work because every change was already stored when its
        /// dialog was saved.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
        #endregion
    }
}
