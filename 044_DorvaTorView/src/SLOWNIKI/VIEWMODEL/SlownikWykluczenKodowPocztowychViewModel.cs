/*
 * Drives the screen that lists postal code exclusion ranges and lets the user add, edit or
 * deactivate them. WyswietlWartosci loads the list on demand from the dictionary object. Add and
 * edit open a WartoscSlownikaWykluczenKodowPocztowychViewModel dialog through the window service,
 * seeded with the active countries, and write the result straight back to the dictionary. Edit
 * mode and the selected row decide which commands are enabled, and each change to them
 * re-announces the affected commands.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.Model.COMON;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    public class SlownikWykluczenKodowPocztowychViewModel : UstawieniaViewModelBase
    {
        private SlownikWykluczenKodowPocztowych _slownik;
        private int _idUzytkownika;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IhistoriaPobieranieKrajow _slownikKrajow;

        /// <summary>
        /// WyswietloneWartosci stays null until WyswietlWartosci runs.
        /// </summary>
        public SlownikWykluczenKodowPocztowychViewModel(SlownikWykluczenKodowPocztowych slownik, int idUzytkownika, IWindowService windowService, IMessageBoxService messageService, IhistoriaPobieranieKrajow slownikKrajow, bool czyTrybEdycji)
        {
            _idUzytkownika = idUzytkownika;
            _slownik = slownik;
            _windowService = windowService;
            _messageService = messageService;
            _slownikKrajow = slownikKrajow;

            CzyTrybEdycji = czyTrybEdycji;
        }

        private bool _czyTrybEdycji;
        public bool CzyTrybEdycji
        {
            get => _czyTrybEdycji;
            set
            {
                if (_czyTrybEdycji == value) return;
                _czyTrybEdycji = value;
                // The command getters return new RelayCommand objects, so announcing them makes
                // bound controls pick up instances whose CanExecute reflects the new mode.
                OnPropertyChanged(nameof(DodajWartosc));
                OnPropertyChanged(nameof(EdytujWartosc));
                OnPropertyChanged(nameof(UsunWartosc));
                OnPropertyChanged(nameof(CzyTrybEdycji));
            }
        }

        private ObservableCollection<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> _wyswietloneWartosci;
        public ObservableCollection<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> WyswietloneWartosci
        {
            get => _wyswietloneWartosci;
            set
            {
                if (Equals(_wyswietloneWartosci, value)) return;
                _wyswietloneWartosci = value;
                OnPropertyChanged(nameof(WyswietloneWartosci));
            }
        }

        public ICommand WyswietlWartosci
        {
            get
            {
                return new RelayCommand(WyswietlWartosciExecute, () => true);
            }
        }
        public void WyswietlWartosciExecute()
        {
            // Replaces the whole collection with a fresh snapshot from the dictionary instead of
            // updating the existing one.
            WyswietloneWartosci = _slownik.Pobierz().ToObservableCollection();
        }

        public ICommand DodajWartosc
        {
            get
            {
                return new RelayCommand(DodajWartoscExecute, () => CzyTrybEdycji);
            }
        }
        public void DodajWartoscExecute()
        {
            WartoscSlownikaWykluczenKodowPocztowych c = new WartoscSlownikaWykluczenKodowPocztowych();
            // The new value starts with a placeholder name. The country list holds only countries
            // whose audit record is active, and it is fetched once before the loop.
            c.Nazwa = "wpisz nazwę...";
            var w = _slownikKrajow.PobierzKraje().Where(x => x.Audyt.CzyAktywny).ToList();
            bool czyZapis = false;
            // The dialog reopens until the user closes it without saving or the add completes
            // without throwing. After an exception the error is logged with the serialized value
            // and shown, and the same object c is handed to the next dialog, so its state carries
            // over.
            do 
            {
                WartoscSlownikaWykluczenKodowPocztowychViewModel wd = new WartoscSlownikaWykluczenKodowPocztowychViewModel(c, w);
                _windowService.ShowWindow(wd, "Dodawanie wartości");
                if (wd.CzyZapisany)
                {
                    try
                    {
                        // If Dodaj returns 0 or less the loop still ends, only without reloading
                        // the list.
                        if (_slownik.Dodaj(wd.WyswietlonaWartosc) > 0)
                        {
                            WyswietlWartosciExecute();
                        }
                        czyZapis = true;
                    }
                    catch (Exception ex)
                    {
                        Loger.Instance.ZalogujBlad("Błąd przy dodowaniu wartości do słownika wykluczeń kodów" +
                            Environment.NewLine +
                            Serializacja.SerializeObjectToString(wd.WyswietlonaWartosc), ex);
                        new BladViev(new BladVievModel(ex, ex.Message)).ShowDialog();
                    }
                }
                else
                {
                    czyZapis = true;
                }
            } while (!czyZapis);
        }

        public ICommand EdytujWartosc
        {
            get
            {
                // Enabled only in edit mode with an active row selected, so rows already
                // deactivated by UsunWartosc cannot be edited.
                return new RelayCommand(EdytujWartoscExecute, () => CzyTrybEdycji && WybranaWartosc != null && WybranaWartosc.CzyAktywna);
            }
        }
        public void EdytujWartoscExecute()
        {
            // Copies the selected row into a new object so the dialog edits the copy and the shown
            // row stays unchanged until the list is reloaded. The Id is not copied; it is passed
            // separately to Aktualizuj.
            WartoscSlownikaWykluczenKodowPocztowych c = new WartoscSlownikaWykluczenKodowPocztowych();
            c.Nazwa = WybranaWartosc.Nazwa;
            c.IdKraju = WybranaWartosc.IdKraju;
            c.Operacja = WybranaWartosc.Operacja;
            c.TrescDlaUzytkownika = WybranaWartosc.TrescDlaUzytkownika;
            c.KodOd = WybranaWartosc.KodOd;
            c.KodDo = WybranaWartosc.KodDo;
            var w = _slownikKrajow.PobierzKraje().Where(x => x.Audyt.CzyAktywny).ToList();
            bool czyZapis = false;
            do
            {
                WartoscSlownikaWykluczenKodowPocztowychViewModel wd = new WartoscSlownikaWykluczenKodowPocztowychViewModel(c, w);
                _windowService.ShowWindow(wd, "Dodawanie wartości");
                if (wd.CzyZapisany)
                {
                    try
                    {
                        // A false result ends the loop just like a success, only without
                        // reloading.
                        if (_slownik.Aktualizuj(WybranaWartosc.Id, wd.WyswietlonaWartosc))
                        {
                            WyswietlWartosciExecute();
                        }
                        czyZapis = true;
                    }
                    catch (Exception ex)
                    {
                        Loger.Instance.ZalogujBlad("Błąd przy dodowaniu wartości do słownika wykluczeń kodów" +
                            Environment.NewLine +
                            Serializacja.SerializeObjectToString(wd.WyswietlonaWartosc), ex);
                        new BladViev(new BladVievModel(ex, ex.Message)).ShowDialog();
                    }
                }
                else
                {
                    czyZapis = true;
                }
            } while (!czyZapis);
        }

        private WyswietlanaWartoscSlownikaWykluczenKodowPocztowych _wybranaWartosc;
        public WyswietlanaWartoscSlownikaWykluczenKodowPocztowych WybranaWartosc
        {
            get => _wybranaWartosc;
            set
            {
                if (Equals(_wybranaWartosc, value)) return;
                _wybranaWartosc = value;
                OnPropertyChanged(nameof(EdytujWartosc));
                OnPropertyChanged(nameof(UsunWartosc));
                OnPropertyChanged(nameof(WybranaWartosc));
            }
        }

        public ICommand UsunWartosc
        {
            get
            {
                return new RelayCommand(UsunWartoscExecute, () => CzyTrybEdycji && WybranaWartosc != null && WybranaWartosc.CzyAktywna);
            }
        }
        public void UsunWartoscExecute()
        {
            // The confirmation names the row and its range as name, country code and "KodOd -
            // KodDo"; any answer other than Yes leaves the row untouched.
            if (_messageService.Show("Czy na pewno chcesz usunąć ten zakres?" + Environment.NewLine + 
                WybranaWartosc.Nazwa + ": " + WybranaWartosc.KodKraju + " " + WybranaWartosc.KodOd + " - " + WybranaWartosc.KodDo, 
                "Usuwanie wartości", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {                
                // On success the row stays in the list but is marked inactive, which makes it fail
                // the CanExecute checks of EdytujWartosc and UsunWartosc.
                if (_slownik.Usun(WybranaWartosc.Id))
                {
                    WybranaWartosc.CzyAktywna = false;
                }
            }
        }

        /// <summary>
        /// Add, edit and delete each write through the dictionary as they happen, so this override
        /// has nothing left to persist and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
