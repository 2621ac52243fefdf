/*
 * Loads ListTba records from Historia for a date range and one of three filter choices, shows them
 * in WyswietloneListy, and acts on the items marked Zaznaczony. Those actions print label PDFs,
 * build and print a DPP document through DppTbaService, and fetch document numbers back onto the
 * items and into Historia. The TBA settings in _ustawienia are read once in the constructor and
 * shared by every command for the API key, courier number and print options. They change only
 * after a settings dialog reports a save. Each command getter builds a new RelayCommand, so
 * setters raise the command's name to make bindings fetch it again and re-check CanExecute.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.View.COMMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL
{
    public class ListyAktualneTbaViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These labels fill FiltrPobierania and are compared by string equality with
        /// FiltryAplikacji.TbaWybranyFiltrPobierania in PobierzListyExecute, so the same constants
        /// must serve both.
        /// </summary>
        private const string Wszystkie = "Wszystkie";
        private const string BezManifestu = "Bez manifestu";
        private const string BezStatusu = "Bez statusu";

        /// <summary>
        /// Holds the selected filter value; the combo list is kept in FiltrPobierania.
        /// </summary>
        private FiltryAplikacji _filtryAplikacji;

        private Historia _historia;

        private UstawieniaTba _ustawienia;


        private bool _czySrodowiskoTestoweTba;
        private ObservableCollection<ListTba> _wyswietloneListy;
        private ListTba _wybranyList;

        private ObservableCollection<string> _filtrPobierania;

        private DateTime _dataOd;
        private DateTime _dataDo;


        public ListyAktualneTbaViewModel(
            Historia historia,
            FiltryAplikacji filtry
        )
        {
            _historia = historia;
            FiltryAplikacji =filtry;

            // Read once here; only OtowrzUstawieniaDostepuExecute reloads the whole object and
            // OtworzUstawieniaWydrukuExecute replaces its print part.
            _ustawienia = UstawieniaTba.Odczytaj();
            FiltrPobierania = new ObservableCollection<string>()
            {
                Wszystkie, BezManifestu, BezStatusu
            };

            // Default range covers the last 30 days up to today, e.g. if today is day D the range
            // is D-30 to D.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
        }

        public FiltryAplikacji FiltryAplikacji
        {
            get => _filtryAplikacji;
            set
            {
                if (Equals(_filtryAplikacji, value)) return;
                _filtryAplikacji = value;
                // PobierzListy is raised first so the bound command is rebuilt and
                // CanPobierzListyExecute sees the new filter.
                OnPropertyChanged(VMPropName.PobierzListy);
                OnPropertyChanged(VMPropName.FiltryAplikacji);
            }
        }

        public bool CzySrodowiskoTestoweTba
        {
            get => _czySrodowiskoTestoweTba;
            set
            {
                if (_czySrodowiskoTestoweTba == value) return;
                _czySrodowiskoTestoweTba = value;
                OnPropertyChanged(VMPropName.CzySrodowiskoTestoweTba);
            }
        }

        public ObservableCollection<ListTba> WyswietloneListy
        {
            get => _wyswietloneListy;
            set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                // The three commands that act on the displayed items are re-announced whenever the
                // collection is replaced.
                OnPropertyChanged(VMPropName.DrukujListy);
                OnPropertyChanged(VMPropName.PrzygotujManifest);
                OnPropertyChanged(VMPropName.PobierzNumeryDpp);
                OnPropertyChanged(VMPropName.WyswietloneListy);
            }
        }

        public ListTba WybranyList
        {
            get => _wybranyList;
            set
            {
                if (Equals(_wybranyList, value)) return;
                _wybranyList = value;
                OnPropertyChanged(VMPropName.WybranyList);
            }
        }

        public ObservableCollection<string> FiltrPobierania
        {
            get => _filtrPobierania;
            set
            {
                if (Equals(_filtrPobierania, value)) return;
                _filtrPobierania = value;
                OnPropertyChanged(VMPropName.FiltrPobierania);
            }
        }

        public DateTime DataOd
        {
            get => _dataOd;
            set
            {
                if (DateTime.Equals(_dataOd, value)) return;
                _dataOd = value;
                // A date change re-announces PobierzListy so bindings refetch the load command.
                OnPropertyChanged(VMPropName.PobierzListy);
                OnPropertyChanged(VMPropName.DataOd);
            }
        }

        public DateTime DataDo
        {
            get => _dataDo;
            set
            {
                if (DateTime.Equals(_dataDo, value)) return;
                _dataDo = value;
                OnPropertyChanged(VMPropName.PobierzListy);
                OnPropertyChanged(VMPropName.DataDo);
            }
        }

        #region Komendy

        #region Pobiernie z bazy danych

        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(
                    PobierzListyExecute,
                    CanPobierzListyExecute
                );
            }
        }

        public bool CanPobierzListyExecute()
        {
            // Loading needs a non-blank filter choice; a null FiltryAplikacji would throw here.
            return !string.IsNullOrWhiteSpace(FiltryAplikacji.TbaWybranyFiltrPobierania);
        }

        /// <summary>
        /// Maps the filter to GetListyTba flags: Wszystkie passes false,false, BezManifestu sets
        /// the second flag, BezStatusu the third. A value matching none leaves the empty list,
        /// which clears the display.
        /// </summary>
        public void PobierzListyExecute()
        {
            var listy = new List<ListTba>();
            if (FiltryAplikacji.TbaWybranyFiltrPobierania == Wszystkie)
            {
                listy = _historia.GetListyTba(0, false, false, DataOd, DataDo);
            }
            else if (FiltryAplikacji.TbaWybranyFiltrPobierania == BezManifestu)
            {
                listy = _historia.GetListyTba(0, true, false, DataOd, DataDo);
            }
            else if (FiltryAplikacji.TbaWybranyFiltrPobierania == BezStatusu)
            {
                listy = _historia.GetListyTba(0, false, true, DataOd, DataDo);
            }

            // A new collection is assigned so the WyswietloneListy setter fires its notifications.
            WyswietloneListy = new ObservableCollection<ListTba>(listy);
        }

        #endregion

        #region Druk etykiet

        public ICommand DrukujListy
        {
            get
            {
                return new RelayCommand(
                    DrukujListyExecute,
                    CanDrukujListyExecute
                );
            }
        }

        public bool CanDrukujListyExecute()
        {
            return false;
        }

        public void DrukujListyExecute()
        {
            // ToList takes a snapshot of the selected items. Each label is fetched from
            // ListTbaServece with the API key and the configured format, then handed to Drukowanie
            // with printer and copy-saving options.
            foreach (var lp in WyswietloneListy.Where(lp => lp.Zaznaczony).ToList())
            {
                Drukowanie.WydrukujEtykietePdf(
                    ListTbaServece.PobierzWydruk(lp.NumerListu, _ustawienia.KluczApi, _ustawienia.UstawieniaWydruku.Format),
                    lp.NumerListu,
                    _ustawienia.UstawieniaWydruku.WysylajEtykieteNaDrukarke,
                    _ustawienia.UstawieniaWydruku.DrukarkaLp,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                    AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                    AdminPrefs.Instance.ProgramDoWydruku
                );
            }
        }

        #endregion

        #region Druk DPP

        public ICommand PrzygotujManifest
        {
            get
            {
                return new RelayCommand(
                    PrzygotujManifestExecute,
                    CanPrzygotujManifestExecute
                );
            }
        }

        public bool CanPrzygotujManifestExecute()
        {
            return false;
        }
        public void PrzygotujManifestExecute()
        {
            // Items with a NumerZamkniecia are counted as closed. If any are selected, the user
            // must confirm, and Cancel leaves success false so nothing is printed or synced.
            var zaznaczone = WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();
            var success = false;
            var zmkniete = zaznaczone.Where(z=>!string.IsNullOrWhiteSpace(z.NumerZamkniecia)).ToList();
            if (zmkniete != null && zmkniete.Any())
            {
                var wybor = DXMessageBox.Show((FrameworkElement)null, "Listy z numerem zamknięcia zostaną zingronowane",
                    "Przygotowanie DPP", MessageBoxButton.OKCancel, MessageBoxImage.Question,
                    MessageBoxResult.None, MessageBoxOptions.None, FloatingMode.Window);

                if (wybor == MessageBoxResult.OK)
                {
                    success = PrzygotujWydrukDpp(zaznaczone);
                }
            }
            else
            {
                success = PrzygotujWydrukDpp(zaznaczone);
            }

            // After a printed DPP, the numbers are synced for every selected item, including those
            // left out of the document.
            if (success)
                SynchronizujNumeryDpp(zaznaczone, _ustawienia.KluczApi);
        }

        /// <summary>
        /// Returns true only when DppTbaService returned a document, which is then printed once.
        /// </summary>
        private bool PrzygotujWydrukDpp(List<ListTba> zaznaczone)
        {
            bool success = false;
            // Tylko te co nie mają numeru DPP
            var dpp = DppTbaService.PrzygotujDPP(
                zaznaczone.Where(z=>string.IsNullOrWhiteSpace(z.NumerZamkniecia)).Select(z=>z.NumerListu).ToList(),
                _ustawienia.KluczApi, _ustawienia.NumerKuriera);
            if (dpp != null)
            {
                // The file name is built from the current date and time.
                var nazwaPliku = "tba_dpp_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("hhmmss");
                Drukowanie.WydrukujDpp(dpp, nazwaPliku, 
                    _ustawienia.UstawieniaWydruku.WysylajDppNaDrukarke,
                    _ustawienia.UstawieniaWydruku.DrukarkaDpp, 1,
                    AdminPrefs.Instance.ProgramDoWydruku
                );
                success = true;
            }

            return success;
        }
        #endregion

        #region Pobranie numeru DPP

        public ICommand PobierzNumeryDpp
        {
            get
            {
                return new RelayCommand(
                    PobierzNumeryDppExecute,
                    CanPobierzNumeryDppExecute
                );
            }
        }

        public bool CanPobierzNumeryDppExecute()
        {
            return false;
        }
        public void PobierzNumeryDppExecute()
        {
            // With a selection, numbers are synced and the user sees how many changed, e.g.
            // "Zaktualizowano 2 z 3 pozycji".
            var zaznaczone = WyswietloneListy.Where(z => z.Zaznaczony).ToList();

            if (zaznaczone != null && zaznaczone.Any())
            {
                var zaimportowano = SynchronizujNumeryDpp(zaznaczone, _ustawienia.KluczApi);
                DXMessageBox.Show($"Zaktualizowano {zaimportowano} z {zaznaczone.Count} pozycji", 
                    "Pobieranie numeru DPP",  MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                DXMessageBox.Show("Zaznacz listy do któych ma być pobrany numer DPP", 
                    "Pobieranie numeru DPP",  MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Compares each fetched document number with the stored NumerZamkniecia and counts only
        /// differences. Each changed item is updated in memory first; NumerZamkniecia is then read
        /// back from it when writing the Zakonczony status to Historia. Example: three items with
        /// one already matching returns 2.
        /// </summary>
        private int SynchronizujNumeryDpp(List<ListTba> listy, string kluczApi)
        {
            int zacktualizowane = 0;
            foreach (var lp in listy)
            {
                var numerDokumentu = DppTbaService.PobierzNumerDokumentu(lp.NumerListu, _ustawienia.KluczApi);
                if (numerDokumentu != lp.NumerZamkniecia)
                {
                    zacktualizowane++;
                    lp.SetZamkniecie(numerDokumentu, DateTime.Now);
                    _historia.SetStatusZamkniecia(lp.ID, StatusAplikacji.Zakonczony.ToString(),DateTime.Now, lp.NumerZamkniecia);
                }
            }

            return zacktualizowane;
        }

        #endregion

        #region Zarządzanie aplikacją

        public ICommand OtworzUstawieniaWydruku
        {
            get
            {
                return new RelayCommand(
                    OtworzUstawieniaWydrukuExecute,
                    CanOtworzUstawieniaWydrukuExecute
                );
            }
        }
        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        public void OtworzUstawieniaWydrukuExecute()
        {
            // The permission check runs before the dialog is built.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.TbaUstawieniaWydruku);
            // Otwieranie okien dialogowych wydruków
            var wm = new UstawieniaWydrukuTbaViewModel(UstawieniaTba.Odczytaj().UstawieniaWydruku);
            var win = new UstawieniaWydrukuTbaView(wm);
            win.ShowDialog();

            if (wm.CzyZapisano)
            {
                _ustawienia.UstawieniaWydruku = wm.Ustawienia;
                _ustawienia.Zapisz();
            }
        }

        public ICommand OtowrzUstawieniaDostepu
        {
            get
            {
                return new RelayCommand(
                    OtowrzUstawieniaDostepuExecute,
                    CanOtowrzUstawieniaDostepuExecute
                );
            }
        }
        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.TbaUstawieniaKonta);
            // Otwieranie okien dialogowych ustawień
            var wm = new UstawieniaDostepuTbaViewModel();
            var win = new UstawieniaDostepuTbaView(wm);
            win.ShowDialog();

            if (wm.CzyZapisano)
            {
                // After a save, the whole settings object is read again so later commands use the
                // new API key and courier number.
                _ustawienia = UstawieniaTba.Odczytaj();
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Keeps subscribed handlers out of serialization of the event's backing field.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;

            handler?.Invoke(this, eventArgs);
        }
    }
}
