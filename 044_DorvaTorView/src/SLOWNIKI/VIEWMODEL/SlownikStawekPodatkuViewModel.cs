/*
 * Shows the rates of a tax-rate dictionary and lets the user view, add and edit them in modal
 * dialogs. Each add and edit is stored at once through _historia, and the displayed list changes
 * only after the service reports success, so PrzedZapisem has nothing left to write. A failed
 * store shows the error window and reopens the rate dialog with the user's input kept. This
 * repeats until the store succeeds or the dialog is closed without saving. Command properties
 * build a new RelayCommand on every read, so raising PropertyChanged for their names makes
 * bindings re-query whether they may run.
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
    public class SlownikStawekPodatkuViewModel : UstawieniaViewModelBase
    {
        IHistoriaStawkiPodatkow _historia;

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
                OnPropertyChanged(nameof(DodajStawke));
                OnPropertyChanged(nameof(EdytujStawke));
                OnPropertyChanged(nameof(CzyTrybPodgladu));
            }
        }

        private SlownikStawekPodatku _slownik;
        public SlownikStawekPodatku Slownik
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
        /// Separate copy of Slownik.Stawki; adding or replacing rates here leaves that source
        /// collection unchanged.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Model.SLOWNIKI.StawkaPodatku> _wyswietloneStawki;
        public System.Collections.ObjectModel.ObservableCollection<Model.SLOWNIKI.StawkaPodatku> WyswietloneStawki
        {
            get
            {
                return _wyswietloneStawki;
            }
            set
            {
                if (Equals(_wyswietloneStawki, value))
                    return;
                _wyswietloneStawki = value;
                OnPropertyChanged(nameof(DodajStawke));
                OnPropertyChanged(nameof(EdytujStawke));
                OnPropertyChanged(nameof(WyswietloneStawki));
            }
        }

        private Model.SLOWNIKI.StawkaPodatku _wybranaStawka;
        public Model.SLOWNIKI.StawkaPodatku WybranaStawka
        {
            get
            {
                return _wybranaStawka;
            }
            set
            {
                // The selection decides whether edit and preview may run, so both commands are
                // re-announced.
                if (Equals(_wybranaStawka, value))
                    return;
                _wybranaStawka = value;
                OnPropertyChanged(nameof(EdytujStawke));
                OnPropertyChanged(nameof(PodgladStawki));
                OnPropertyChanged(nameof(WybranaStawka));
            }
        }
        #endregion

        #region KONSTRUKTORY
        public SlownikStawekPodatkuViewModel()
        {
            Inicjalizacja();
        }
        /// <summary>
        /// The rates list is copied from Slownik.Stawki only after Slownik is assigned, so a null
        /// dictionary throws at that step.
        /// </summary>
        public SlownikStawekPodatkuViewModel(SlownikStawekPodatku slownik, IHistoriaStawkiPodatkow historia, bool czyPodglad)
        {
            Inicjalizacja();
            _historia = historia;

            CzyTrybPodgladu = czyPodglad;
            Slownik = slownik;
            WyswietloneStawki = new System.Collections.ObjectModel.ObservableCollection<Model.SLOWNIKI.StawkaPodatku>(Slownik.Stawki);
        }

        private void Inicjalizacja()
        {
            CzyTrybPodgladu = true;
            WyswietloneStawki = new ObservableCollection<Model.SLOWNIKI.StawkaPodatku>();
        }
        #endregion

        #region Commands
        public ICommand DodajStawke
        {
            get
            {
                return new RelayCommand(new System.Action(DodajStawkeExecute), new System.Func<bool>(CanDodajStawkeExecute));
            }
        }

        public bool CanDodajStawkeExecute()
        {
            return !CzyTrybPodgladu;
        }

        public void DodajStawkeExecute()
        {
            // A new rate starts with ID 0 and the logged-in user's audit data.
            var stawka = new StawkaPodatku() { ID = 0, Audyt = new ModelSTD.COMMON.DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()) };

            bool zakoncz = false;
            while (!zakoncz)
            {
                var viewModel = new StawkaPodatkuViewModel(stawka, false);
                var view = new StawkaPodatkuView(viewModel);
                view.ShowDialog();

                // The dialog's rate is read back only when it was saved, so a retry reopens the
                // dialog with the user's last input. Closing without saving ends the loop at once.
                if (viewModel.CzyZapisana)
                {
                    stawka = viewModel.Stawka;


                    try
                    {
                        // Only a positive ID returned by the service counts as success; a returned
                        // 0 raises no error but keeps zakoncz false, so the dialog reopens with
                        // the same rate.
                        stawka.ID = _historia.DodajStawkeVAT(stawka);
                        if (stawka.ID > 0)
                        {
                            WyswietloneStawki.Add(stawka);
                            zakoncz = true;
                        }

                    }
                    catch (System.Exception ex)
                    {
                        // Any exception is shown in the error window and the loop continues, so
                        // the user can correct the rate or cancel.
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

        public ICommand EdytujStawke
        {
            get
            {
                return new RelayCommand(new System.Action(EdytujStawkeExecute), new System.Func<bool>(CanEdytujStawkeExecute));
            }
        }

        public bool CanEdytujStawkeExecute()
        {
            return !CzyTrybPodgladu && WybranaStawka != null;
        }

        /// <summary>
        /// Edits a clone, so the listed rate stays unchanged if the user cancels or the update
        /// fails.
        /// </summary>
        public void EdytujStawkeExecute()
        {
            var stawka = (StawkaPodatku)WybranaStawka.Clone();

            bool zakoncz = false;
            while (!zakoncz)
            {

                var viewModel = new StawkaPodatkuViewModel(stawka, false);
                var view = new StawkaPodatkuView(viewModel);
                view.ShowDialog();

                if (viewModel.CzyZapisana)
                {
                    stawka = viewModel.Stawka;

                    try
                    {

                        // A false result from the service reopens the dialog; only true updates
                        // the list and ends the loop.
                        if (_historia.AktualizujStawkeVAT(stawka))
                        {
                            // Matched by ID because the edited rate is a clone of the listed one,
                            // and the first match is replaced. If none matches, the list is left
                            // as it was even though the update was stored.
                            for (int i = 0; i < WyswietloneStawki.Count; i++)
                            {
                                if (WyswietloneStawki[i].ID == stawka.ID)
                                {
                                    WyswietloneStawki[i] = stawka;
                                    break;
                                }
                            }
                            zakoncz = true;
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

        public ICommand PodgladStawki
        {
            get
            {
                return new RelayCommand(new System.Action(PodgladStawkiExecute), new System.Func<bool>(CanPodgladStawkiExecute));
            }
        }

        public bool CanPodgladStawkiExecute()
        {
            return WybranaStawka != null;
        }

        /// <summary>
        /// Opens the dialog on a clone with the second argument true, where add and edit pass
        /// false, so nothing done there reaches the selected rate.
        /// </summary>
        public void PodgladStawkiExecute()
        {

            var viewModel = new StawkaPodatkuViewModel((StawkaPodatku)WybranaStawka.Clone(), true);
            var view = new StawkaPodatkuView(viewModel);
            view.ShowDialog();
        }
        #endregion

        #region IUstawienia
        /// <summary>
        /// Returns true without further work because every add and edit was stored as soon as its
        /// dialog was saved.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
        #endregion
    }
}
