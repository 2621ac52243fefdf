/*
 * Backs the library screen. It holds search parameters and four optional date bounds, loads the
 * matching library documents into a bound collection, and opens dialogs to view, add, edit or
 * delete a document or to change the library settings. The three-argument constructor reads the
 * library settings from IBazaUstawien and builds the Biblioteka model that the document commands
 * call. Setters raise PropertyChanged for the property itself and for the commands that depend on
 * it. Each command property builds a new RelayCommand on every read, so those notifications make
 * bound controls fetch a command whose CanExecute matches the current selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.BIBLIOTEKA.VIEW
{
    /// <summary>
    /// Commands that use _biblioteka or _bazaUstawien need the three-argument constructor, because
    /// the parameterless one leaves both unset.
    /// </summary>
    public class BibliotekaViewModel : INotifyPropertyChanged
    {
        private IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Replaced whenever the settings dialog is saved, so later commands run with the newly
        /// saved settings.
        /// </summary>
        private Model.BIBLIOTEKA.Biblioteka _biblioteka;
        private Model.HISTORIA.Historia _historia;

        public BibliotekaViewModel()
        {
            Inicjalizacja();
        }

        public BibliotekaViewModel(Model.HISTORIA.Historia historia, FiltryAplikacji filtry, IBazaUstawien bazaUstawien)
        {
            // Inicjalizacja runs first, so the passed filters overwrite the empty FiltryAplikacji
            // it creates.
            Inicjalizacja();
            _historia = historia;
            Filtry = filtry;
            _bazaUstawien = bazaUstawien;
            // The library settings are a single entry looked up with zeros and an empty string;
            // when none is stored, a default UstawieniaBiblioteki is used instead.
            Ustawienie ustKraje = _bazaUstawien.PobierzUstawienie(0, 0, string.Empty, RodzajUstawienia.Biblioteka);
            UstawieniaBiblioteki ust = ustKraje != null ? ustKraje.Dekoduj<UstawieniaBiblioteki>() : new UstawieniaBiblioteki();
            _biblioteka = new Model.BIBLIOTEKA.Biblioteka(ust, new Model.BIBLIOTEKA.HistoriaBiblioteki(historia));
        }

        private void Inicjalizacja()
        {
            WyswietloneDokumenty = new ObservableCollection<DokumentBiblioteki>();
            Filtry = new FiltryAplikacji();
            // The pickers default to the last 30 days up to today, but the matching enable flags
            // start false, so these dates are ignored until the user switches a bound on.
            DataOtrzymaniaOd = DateTime.Today.AddDays(-30);
            DataOtrzymaniaDo = DateTime.Today;
            DataPrzekazaniaOd = DateTime.Today.AddDays(-30);
            DataPrzekazaniaDo = DateTime.Today;
            Parametry = new ParametryWyszukiwaniaWBibliotece();
        }

        #region Properteise
        public FiltryAplikacji Filtry
        {
            get => _filtry;
            set
            {
                if (Equals(_filtry, value)) return;
                _filtry = value;
                OnPropertyChanged(nameof(Filtry));
            }
        }

        public DateTime DataOtrzymaniaOd
        {
            get => _dataOtrzymaniaOd;
            set
            {
                if (DateTime.Equals(_dataOtrzymaniaOd, value)) return;
                _dataOtrzymaniaOd = value;
                // Notifying the command name makes bindings reread PobierzDokumenty and get a
                // fresh RelayCommand after any search input changes; the other date and parameter
                // setters do the same.
                OnPropertyChanged(nameof(PobierzDokumenty));
                OnPropertyChanged(nameof(DataOtrzymaniaOd));
            }
        }

        public bool DataOtrzymaniaOdWlaczona
        {
            get => _dataOtrzymaniaOdWlaczona;
            set
            {
                if (_dataOtrzymaniaOdWlaczona == value) return;
                _dataOtrzymaniaOdWlaczona = value;
                OnPropertyChanged(nameof(PobierzDokumenty));
                OnPropertyChanged(nameof(DataOtrzymaniaOdWlaczona));
            }
        }

        public DateTime DataOtrzymaniaDo
        {
            get => _dataOtrzymaniaDo;
            set
            {
                if (DateTime.Equals(_dataOtrzymaniaDo, value)) return;
                _dataOtrzymaniaDo = value;
                OnPropertyChanged(nameof(PobierzDokumenty));
                OnPropertyChanged(nameof(DataOtrzymaniaDo));
            }
        }

        public bool DataOtrzymaniaDoWlaczona
        {
            get => _dataOtrzymaniaDoWlaczona;
            set
            {
                if (_dataOtrzymaniaDoWlaczona == value) return;
                _dataOtrzymaniaDoWlaczona = value;
                OnPropertyChanged(nameof(PobierzDokumenty));
                OnPropertyChanged(nameof(DataOtrzymaniaDoWlaczona));
            }
        }

        public DateTime DataPrzekazaniaOd
        {
            get => _dataPrzekazaniaOd;
            set
            {
                if (DateTime.Equals(_dataPrzekazaniaOd, value)) return;
                _dataPrzekazaniaOd = value;
                OnPropertyChanged(nameof(PobierzDokumenty));
                OnPropertyChanged(nameof(DataPrzekazaniaOd));
            }
        }

        public bool DataPrzekazaniaOdWlaczona
        {
            get => _dataPrzekazaniaOdWlaczona;
            set
            {
                if (_dataPrzekazaniaOdWlaczona == value) return;
                _dataPrzekazaniaOdWlaczona = value;
                OnPropertyChanged(nameof(PobierzDokumenty));
                OnPropertyChanged(nameof(DataPrzekazaniaOdWlaczona));
            }
        }

        public DateTime DataPrzekazaniaDo
        {
            get => _dataPrzekazaniaDo;
            set
            {
                if (DateTime.Equals(_dataPrzekazaniaDo, value)) return;
                _dataPrzekazaniaDo = value;
                OnPropertyChanged(nameof(PobierzDokumenty));
                OnPropertyChanged(nameof(DataPrzekazaniaDo));
            }
        }

        public bool DataPrzekazaniaDoWlaczona
        {
            get => _dataPrzekazaniaDoWlaczona;
            set
            {
                if (_dataPrzekazaniaDoWlaczona == value) return;
                _dataPrzekazaniaDoWlaczona = value;
                OnPropertyChanged(nameof(PobierzDokumenty));
                OnPropertyChanged(nameof(DataPrzekazaniaDoWlaczona));
            }
        }

        public ParametryWyszukiwaniaWBibliotece Parametry
        {
            get => _parametry;
            set
            {
                if (Equals(_parametry, value)) return;
                _parametry = value;
                OnPropertyChanged(nameof(PobierzDokumenty));
                OnPropertyChanged(nameof(Parametry));
            }
        }

        public ObservableCollection<DokumentBiblioteki> WyswietloneDokumenty
        {
            get => _wyswietloneDokumenty;
            set
            {
                if (Equals(_wyswietloneDokumenty, value)) return;
                _wyswietloneDokumenty = value;
                // A new list invalidates the delete command binding, since the removed item must
                // belong to the collection now shown.
                OnPropertyChanged(nameof(UsunDokument));
                OnPropertyChanged(nameof(WyswietloneDokumenty));
            }
        }

        public DokumentBiblioteki WybranyDokument
        {
            get => _wybranyDokument;
            set
            {
                if (Equals(_wybranyDokument, value)) return;
                _wybranyDokument = value;
                // Preview, edit and delete are enabled only while a document is selected, so each
                // selection change re-announces all three commands.
                OnPropertyChanged(nameof(PodlgadDokumentu));
                OnPropertyChanged(nameof(EdytujDokument));
                OnPropertyChanged(nameof(UsunDokument));
                OnPropertyChanged(nameof(WybranyDokument));
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// The getter returns a new RelayCommand on every read; this is why setters notify command
        /// names.
        /// </summary>
        public ICommand PobierzDokumenty => new RelayCommand(PobierzDokumentyExecute, CanPobierzDokumentyExecute);

        /// <summary>
        /// Search, settings and both add commands are always enabled; only the selection-based
        /// commands have a real condition.
        /// </summary>
        public bool CanPobierzDokumentyExecute()
        {
            return true;
        }

        public void PobierzDokumentyExecute()
        {
            // A disabled bound becomes DateTime.MinValue or DateTime.MaxValue, which leaves that
            // side of the range open. For example, with only DataOtrzymaniaDoWlaczona on, the
            // received-date range is MinValue to DataOtrzymaniaDo, and both handover bounds are
            // open. The last argument is 0 here, where preview and edit pass a document ID.
            List<DokumentBiblioteki> dokumenty = _biblioteka.PobierzDokumenty(
                Parametry,
                DataOtrzymaniaOdWlaczona ? DataOtrzymaniaOd : DateTime.MinValue,
                DataOtrzymaniaDoWlaczona ? DataOtrzymaniaDo : DateTime.MaxValue,
                DataPrzekazaniaOdWlaczona ? DataPrzekazaniaOd : DateTime.MinValue,
                DataPrzekazaniaDoWlaczona ? DataPrzekazaniaDo : DateTime.MaxValue,
                0);
            // Assigning a new collection rather than refilling the old one goes through the
            // setter, so the view and the delete command are notified.
            WyswietloneDokumenty = new ObservableCollection<DokumentBiblioteki>(dokumenty);
        }

        public ICommand OtworzUstawienia => new RelayCommand(OtworzUstawieniaExecute, CanOtworzUstawieniaExecute);

        public bool CanOtworzUstawieniaExecute()
        {
            return true;
        }

        public void OtworzUstawieniaExecute()
        {
            // The settings are read from the store again rather than reused from construction, so
            // the dialog starts from what is currently saved.
            Ustawienie ustKraje = _bazaUstawien.PobierzUstawienie(0, 0, string.Empty, RodzajUstawienia.Biblioteka);
            UstawieniaBibliotekiViewModel vm = new UstawieniaBibliotekiViewModel(ustKraje != null ? ustKraje.Dekoduj<UstawieniaBiblioteki>() : new UstawieniaBiblioteki());
            UstawieniaBibliotekiView view = new UstawieniaBibliotekiView(vm);
            view.ShowDialog();

            // Nothing is written when the dialog closes without saving.
            if (vm.CzyZapisano)
            {
                _bazaUstawien.AktualizujUstawienia(vm.Ustawienia.Konwertuj());
                // The model is rebuilt with the edited settings and a new HistoriaBiblioteki over
                // the same history; documents already displayed are not reloaded.
                _biblioteka = new Model.BIBLIOTEKA.Biblioteka(vm.Ustawienia, new Model.BIBLIOTEKA.HistoriaBiblioteki(_historia));
            }
        }

        public ICommand DodajWzorzec => new RelayCommand(DodajWzorzecExecute, CanDodajWzorzecExecute);

        public bool CanDodajWzorzecExecute()
        {
            return true;
        }

        public void DodajWzorzecExecute()
        {
            // The permission check runs before anything else is built.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.BibliotekaDodanieWzorca);
            // Differs from DodajDokumentExecute only in the permission checked and in CzyWzorzec
            // being true. It passes no files and the flag false, where the preview command passes
            // true. The audit data carries the logged-in user's ID.
            DokumentBibliotekiViewModel vm = new DokumentBibliotekiViewModel(new DokumentBiblioteki() { Audyt = new ModelSTD.COMMON.DaneAudytowe( AdminPrefs.Instance.GetIdZalogowanego()), Rodzaj = _biblioteka.PobierzDomyslnyRodzajDokumentu(), DataOtrzymania = DateTime.Today, CzyWzorzec = true }, null, false, _biblioteka);
            DokumentBibliotekiView view = new DokumentBibliotekiView(vm);
            // The displayed list is not refreshed after the dialog, so a new entry appears only
            // after the next search.
            view.ShowDialog();
        }

        public ICommand DodajDokument => new RelayCommand(DodajDokumentExecute, CanDodajDokumentexecute);

        public bool CanDodajDokumentexecute()
        {
            return true;
        }

        public void DodajDokumentExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.BibliotekaDodanieDokumentu);
            DokumentBibliotekiViewModel vm = new DokumentBibliotekiViewModel(new DokumentBiblioteki() { Audyt = new ModelSTD.COMMON.DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()), Rodzaj = _biblioteka.PobierzDomyslnyRodzajDokumentu(), DataOtrzymania = DateTime.Today }, null, false, _biblioteka);
            DokumentBibliotekiView view = new DokumentBibliotekiView(vm);
            view.ShowDialog();
        }

        public ICommand PodlgadDokumentu => new RelayCommand(PodlgadDokumentuExecute, CanPodlgadDokumentuExecute);

        public bool CanPodlgadDokumentuExecute()
        {
            return WybranyDokument != null;
        }

        public void PodlgadDokumentuExecute()
        {
            // The document is fetched again by ID with null parameters and open date ranges, so
            // the dialog gets the stored record instead of the list item.
            DokumentBiblioteki dokument = _biblioteka.PobierzDokumenty(null, DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, DateTime.MaxValue, WybranyDokument.ID).FirstOrDefault();
            List<PlikBiblioteki> pliki = _biblioteka.PobierzPlikiDokumentu(dokument.ID);
            // true here is the flag the edit command passes as false.
            DokumentBibliotekiViewModel vm = new DokumentBibliotekiViewModel(dokument, pliki, true , _biblioteka);
            DokumentBibliotekiView view = new DokumentBibliotekiView(vm);
            view.ShowDialog();
        }

        public ICommand EdytujDokument => new RelayCommand(EdytujDokumentExecute, CanEdytujDokumentExecute);

        public bool CanEdytujDokumentExecute()
        {
            return WybranyDokument != null;
        }

        public void EdytujDokumentExecute()
        {
            DokumentBiblioteki dokument = _biblioteka.PobierzDokumenty(null, DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, DateTime.MaxValue, WybranyDokument.ID).FirstOrDefault();
            // The template flag is read from the freshly loaded record, so it decides which edit
            // permission is checked.
            if (dokument.CzyWzorzec)
            {
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.BibliotekaEdycjaWzorca);
            }
            else
            {
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.BibliotekaEdycjaDokumentu);
            }
            List<PlikBiblioteki> pliki = _biblioteka.PobierzPlikiDokumentu(dokument.ID);
            DokumentBibliotekiViewModel vm = new DokumentBibliotekiViewModel(dokument, pliki, false , _biblioteka);
            DokumentBibliotekiView view = new DokumentBibliotekiView(vm);
            view.ShowDialog();
        }

        public ICommand UsunDokument => new RelayCommand(UsunDokumentExecute, CanUsunDokumentExecute);

        public bool CanUsunDokumentExecute()
        {
            return WybranyDokument != null;
        }

        public void UsunDokumentExecute()
        {
            // Delete checks the flag on the selected list item, not a reloaded record.
            if (WybranyDokument.CzyWzorzec)
            {
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.BibliotekaUsuniecieWzorca);
            }
            else
            {
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.BibliotekaUsuniecieDokumentu);
            }
            // The files are loaded only to report their count in the confirmation, e.g. a document
            // with 3 files is shown as "zawierający: 3 plików".
            List<PlikBiblioteki> pliki = _biblioteka.PobierzPlikiDokumentu(WybranyDokument.ID);
            // The && short-circuits, so UsunDokument runs only after Yes, and the item leaves the
            // list only when the model reports a successful delete.
            if (MessageBoxResult.Yes  ==
                    DevExpress.Xpf.Core.DXMessageBox.Show($"Czy na pewno chcesz usunąć dokument {WybranyDokument.Nazwa} zawierający: {pliki.Count} plików?",
                        "Usuwanie dokumentu", MessageBoxButton.YesNo, MessageBoxImage.Question) &&
                _biblioteka.UsunDokument(WybranyDokument.ID, AdminPrefs.Instance.GetIdZalogowanego()))
            {
                WyswietloneDokumenty.Remove(WybranyDokument);
            }
        }
        #endregion

        #region Fields
        private FiltryAplikacji _filtry;
        private DateTime _dataOtrzymaniaOd;
        private bool _dataOtrzymaniaOdWlaczona;
        private DateTime _dataOtrzymaniaDo;
        private bool _dataOtrzymaniaDoWlaczona;
        private DateTime _dataPrzekazaniaOd;
        private bool _dataPrzekazaniaOdWlaczona;
        private DateTime _dataPrzekazaniaDo;
        private bool _dataPrzekazaniaDoWlaczona;
        private ParametryWyszukiwaniaWBibliotece _parametry;
        private ObservableCollection<DokumentBiblioteki> _wyswietloneDokumenty;
        private DokumentBiblioteki _wybranyDokument;
        #endregion

        #region Standard
        /// <summary>
        /// Applies NonSerialized to the compiler-generated backing field of the event, so
        /// subscribed handlers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected overload taking ready-made event args; the private string overload wraps a
        /// property name in it.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
