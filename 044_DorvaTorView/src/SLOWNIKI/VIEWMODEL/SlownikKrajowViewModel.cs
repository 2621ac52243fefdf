/*
 * View model for a list of countries from a dictionary, with commands to add, preview and edit one
 * entry. Add and edit open a KrajView dialog in a loop. The dialog works on a separate object, and
 * if the user saves, that object goes to the history object. A failed save reopens the dialog with
 * the entered data, while a cancel ends the loop. On success the shown list gains the new entry or
 * has the old one replaced. Preview mode blocks add and edit, and setters raise change notices for
 * the command properties so bound controls re-query them.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.SLOWNIKI.VIEW;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    public class SlownikKrajowViewModel : UstawieniaViewModelBase
    {
        private IHistoriaKraje _historia;

        private SlownikKrajow _slownik;
        private ObservableCollection<Kraj> _wyswietloneKraje;
        private Kraj _wybranyKraj;
        private bool _czyTrybPodgladu;

        /// <summary>
        /// Only the empty list is created here; Slownik and the history stay unset.
        /// </summary>
        public SlownikKrajowViewModel()
        {
            Inicjalizacja();
        }
        public SlownikKrajowViewModel(SlownikKrajow slownik, IHistoriaKraje historia, bool czyPodglad)
        {
            Inicjalizacja();
            Slownik = slownik;
            // The list is copied from Slownik.Kraje into a new collection, so later additions and
            // replacements change this copy, not Slownik.Kraje.
            WyswietloneKraje = new ObservableCollection<Kraj>(Slownik.Kraje);
            CzyTrybPodgladu = czyPodglad;
            _historia = historia;
        }

        private void Inicjalizacja()
        {
            WyswietloneKraje = new ObservableCollection<Kraj>();
        }

        public SlownikKrajow Slownik
        {
            get { return _slownik; }
            set
            {
                if (Equals(_slownik, value)) return;
                _slownik = value;
                RaisePropertyChanged(nameof(Slownik));
            }
        }

        public ObservableCollection<Kraj> WyswietloneKraje
        {
            get { return _wyswietloneKraje; }
            set
            {
                if (Equals(_wyswietloneKraje, value)) return;
                _wyswietloneKraje = value;
                // Each command getter builds a new RelayCommand, so raising its name makes
                // bindings fetch a fresh command and re-run its can-execute check.
                RaisePropertyChanged(nameof(DodajKraj));
                RaisePropertyChanged(nameof(EdytujKraj));
                RaisePropertyChanged(nameof(WyswietloneKraje));
            }
        }

        public Kraj WybranyKraj
        {
            get { return _wybranyKraj; }
            set
            {
                if (Equals(_wybranyKraj, value)) return;
                _wybranyKraj = value;
                // Selection drives the preview and edit checks, both of which need a non-null
                // WybranyKraj.
                RaisePropertyChanged(nameof(PodgladKraju));
                RaisePropertyChanged(nameof(EdytujKraj));
                RaisePropertyChanged(nameof(WybranyKraj));
            }
        }

        public bool CzyTrybPodgladu
        {
            get { return _czyTrybPodgladu; }
            set
            {
                if (_czyTrybPodgladu == value) return;
                _czyTrybPodgladu = value;
                RaisePropertyChanged(nameof(DodajKraj));
                RaisePropertyChanged(nameof(EdytujKraj));
                RaisePropertyChanged(nameof(CzyTrybPodgladu));
            }
        }

        #region DodajKraj
        public ICommand DodajKraj
        {
            get { return new RelayCommand(DodajKrajExecute, CanDodajKrajExecute); }
        }
        public bool CanDodajKrajExecute()
        {
            return !CzyTrybPodgladu;
        }
        public void DodajKrajExecute()
        {
            // A new entry starts with ID 0 and audit data for the logged-in user.
            var _tempKraj = new Kraj() { ID = 0, Audyt = new DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()) };
            var skonczono = false;
            do
            {
                var viewModel = new KrajViewModel(_tempKraj, false);
                new KrajView(viewModel).ShowDialog();

                // Keeping the dialog's object means a retry reopens with what the user already
                // typed.
                _tempKraj = viewModel.WyswietlonyKraj;

                if (viewModel.CzyZapisane)
                {
                    // The history returns the new ID, and only a value above 0 counts as success;
                    // for example, 0 or -1 leaves skonczono false and reopens the dialog.
                    _tempKraj.ID = _historia.DodajKraj(_tempKraj);
                    if (_tempKraj.ID > 0)
                    {
                        WyswietloneKraje.Add(_tempKraj);
                        skonczono = true;
                    }
                    else skonczono = false;
                }
                else skonczono = true;
            } while (skonczono == false);
        }
        #endregion

        #region PodgladKraju
        public ICommand PodgladKraju
        {
            get { return new RelayCommand(PodgladKrajuExecute, CanPodgladKrajuExecute); }
        }
        public bool CanPodgladKrajuExecute()
        {
            return WybranyKraj != null;
        }
        public void PodgladKrajuExecute()
        {
            // Preview gets a clone and passes true to the view model, so the listed item cannot be
            // changed through this dialog.
            new KrajView(new KrajViewModel((Kraj)WybranyKraj.Clone(), true)) { }.ShowDialog();
        }
        #endregion

        #region EdytujKraj
        public ICommand EdytujKraj
        {
            get { return new RelayCommand(EdytujKrajExecute, CanEdytujKrajExecute); }
        }
        public bool CanEdytujKrajExecute()
        {
            return !CzyTrybPodgladu && WybranyKraj != null;
        }
        public void EdytujKrajExecute()
        {
            // Editing a clone leaves the listed item untouched if the user cancels or the update
            // fails.
            var _tempKraj = (Kraj)WybranyKraj.Clone();
            var skonczono = false;
            do
            {
                var viewModel = new KrajViewModel(_tempKraj, false);
                new KrajView(viewModel).ShowDialog();

                _tempKraj = viewModel.WyswietlonyKraj;

                if (viewModel.CzyZapisane)
                {
                    try
                    {
                        if (_historia.AktualizujKraj(_tempKraj) == true)
                        {
                            skonczono = true;

                            // The saved object replaces the entry with the same ID through the
                            // indexer, which raises a replace notice; if no ID matches, the list
                            // stays as it is.
                            for (int i = 0; i < WyswietloneKraje.Count; i++)
                            {
                                if (WyswietloneKraje[i].ID == _tempKraj.ID)
                                {
                                    WyswietloneKraje[i] = _tempKraj;
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // After the error dialog, skonczono is still false, so the edit dialog
                        // reopens with the user's changes.
                        new BladViev(new BladVievModel(ex)).ShowDialog();
                    }
                }
                else skonczono = true;
            } while (skonczono == false);
        }
        #endregion

        /// <summary>
        /// Returns false on every call.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return false;
        }
    }
}
