/*
 * Lets the user scan or type barcodes into a PrzygotowanieListu object, shows the settings,
 * packagings and codes collected so far, and lets them remove entries before creating a list with
 * or without editing. Every change goes through that model object, and OdsiezStan then rebuilds
 * every displayed collection from it and picks the proposed export method that matches the model's
 * determined one. Creating a list is enabled only when that match exists. Command properties
 * return a new RelayCommand on each read, so raising PropertyChanged for a command name makes
 * bound controls fetch it again and re-check whether it can run.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZYGOTOWANIE_LISTU;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZYGOTOWANIE_LISTU
{
    public class PrzygotowanieListuViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Source of truth for all scanned data; the collections below only mirror its lists and
        /// are reassigned after each change.
        /// </summary>
        private PrzygotowanieListu _przygotowanie;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;

        /// <summary>
        /// Raw text from the barcode input box; a blank value disables the scan command.
        /// </summary>
        private string _wpisanyKodKreskowy;
        /// <summary>
        /// Short summary of the last successful scan, in the form "U: settings added, O: packagings
        /// added".
        /// </summary>
        private String _wpisanyKodKreskowyWynik;
        private MetodaEksportu _metodaStartowa;
        private ObservableCollection<MetodaEksportu> _proponowaneMetody;
        private MetodaEksportu _proponowanaMetoda;
        /// <summary>
        /// True only when OdsiezStan found a proposed method matching the model's determined
        /// method; both list commands use it as their can-execute result.
        /// </summary>
        private bool _czyMoznaTworzycList;

        private ObservableCollection<Ustawienie> _wyswietloneUstawienia;
        private Ustawienie _wybraneUstawienie;

        private ObservableCollection<Opakowanie> _wyswietloneOpakowania;
        private Opakowanie _wybraneOpakowanie;

        private ObservableCollection<KodKreskowy> wyswietloneKodyKreskowe;
        private KodKreskowy wybranyKodKreskowy;

        private bool _czyEdycjaPrzedEksportem;

        /// <summary>
        /// The model must be assigned before OdsiezStan runs, because OdsiezStan reads all its
        /// lists from it.
        /// </summary>
        public PrzygotowanieListuViewModel(PrzygotowanieListu przygotowanie
            , IWindowService windowService
            , IMessageBoxService messageService,bool czyEdycjaPrzedEksportem)
        {
            _przygotowanie = przygotowanie;
            _windowService = windowService;
            _messageService = messageService;
            CzyEdycjaPrzedEksportem = czyEdycjaPrzedEksportem;
            MetodaStartowa = przygotowanie.MetodaStartowa;
            OdsiezStan();
        }

        /// <summary>
        /// Called after construction and after every scan or removal, so the view always reflects
        /// the model's current state rather than editing the collections locally.
        /// </summary>
        private void OdsiezStan()
        {
            WyswietloneUstawienia = _przygotowanie.ZeskanowaneUstawienia.ToObservableCollection();
            WyswietloneOpakowania = _przygotowanie.ZeskanowaneOpakowania.ToObservableCollection();
            WyswietloneKodyKreskowe = _przygotowanie.ZeskanowaneKodyKreskowe.ToObservableCollection();
            ProponowaneMetody = _przygotowanie.ProponowaneMetody.ToObservableCollection();
            // Matching uses the Metoda value, not the object reference, so the selected item is
            // the instance from ProponowaneMetody that the view displays. For example, if the
            // proposals hold methods A and B and the determined method is C, the result is null
            // and list creation is disabled.
            ProponowanaMetoda = ProponowaneMetody.FirstOrDefault(x => x.Metoda == _przygotowanie.MetodaWyznaczona.Metoda);
            if (ProponowanaMetoda == null)
            {
                CzyMoznaTworzycList = false;
                return;
            }
            CzyMoznaTworzycList = true;
        }
        public String WpisanyKodKreskowy
        {
            get { return _wpisanyKodKreskowy; }
            // Raising SkanujKod here makes the scan button re-check the blank-text rule on every
            // keystroke.
            set
            {
                if (_wpisanyKodKreskowy == value)
                    return;
                _wpisanyKodKreskowy = value;
                OnPropertyChanged(()=>SkanujKod);
                OnPropertyChanged(()=>WpisanyKodKreskowy);
            }
        }
        public String WpisanyKodKreskowyWynik
        {
            get { return _wpisanyKodKreskowyWynik; }
            set
            {
                if (_wpisanyKodKreskowyWynik == value)
                    return;
                _wpisanyKodKreskowyWynik = value;
                OnPropertyChanged(()=>WpisanyKodKreskowyWynik);
            }
        }
        public MetodaEksportu MetodaStartowa
        {
            get { return _metodaStartowa; }
            set
            {
                if (Equals(_metodaStartowa, value))
                    return;
                _metodaStartowa = value;
                OnPropertyChanged(()=>MetodaStartowa);
            }
        }
        public ObservableCollection<MetodaEksportu> ProponowaneMetody
        {
            get { return _proponowaneMetody; }
            set
            {
                if (Equals(_proponowaneMetody, value))
                    return;
                _proponowaneMetody = value;
                // Raising the command names makes bound controls fetch fresh command instances and
                // re-check their can-execute state after each refresh.
                OnPropertyChanged(()=>SkanujKod);
                OnPropertyChanged(()=>UsunOpakowanie);
                OnPropertyChanged(()=>UsunUstawienie);
                OnPropertyChanged(()=>ProponowaneMetody);
            }
        }
        public MetodaEksportu ProponowanaMetoda
        {
            get { return _proponowanaMetoda; }
            set
            {
                if (Equals(_proponowanaMetoda, value))
                    return;
                _proponowanaMetoda = value;
                OnPropertyChanged(()=>SkanujKod);
                OnPropertyChanged(()=>UsunOpakowanie);
                OnPropertyChanged(()=>UsunUstawienie);
                OnPropertyChanged(()=>ProponowanaMetoda);
            }
        }
        public bool CzyMoznaTworzycList
        {
            get { return _czyMoznaTworzycList; }
            set
            {
                if (_czyMoznaTworzycList == value)
                    return;
                _czyMoznaTworzycList = value;
                // The two list commands return this flag from their can-execute checks, so they
                // must be re-queried whenever it changes.
                OnPropertyChanged(()=>ListBezEdycji);
                OnPropertyChanged(()=>ListZEdycja);
                OnPropertyChanged(()=>CzyMoznaTworzycList);
            }
        }
        public ObservableCollection<Ustawienie> WyswietloneUstawienia
        {
            get { return _wyswietloneUstawienia; }
            set
            {
                if (Equals(_wyswietloneUstawienia, value))
                    return;
                _wyswietloneUstawienia = value;
                OnPropertyChanged(()=>WyswietloneUstawienia);
            }
        }
        public Ustawienie WybraneUstawienie
        {
            get { return _wybraneUstawienie; }
            set
            {
                if (Equals(_wybraneUstawienie, value))
                    return;
                _wybraneUstawienie = value;
                // Selection drives whether the remove-setting command is enabled.
                OnPropertyChanged(()=>UsunUstawienie);
                OnPropertyChanged(()=>WybraneUstawienie);
            }
        }
        public ObservableCollection<Opakowanie> WyswietloneOpakowania
        {
            get { return _wyswietloneOpakowania; }
            set
            {
                if (Equals(_wyswietloneOpakowania, value))
                    return;
                _wyswietloneOpakowania = value;
                OnPropertyChanged(()=>WyswietloneOpakowania);
            }
        }
        public Opakowanie WybraneOpakowanie
        {
            get { return _wybraneOpakowanie; }
            set
            {
                if (Equals(_wybraneOpakowanie, value))
                    return;
                _wybraneOpakowanie = value;
                // Selection drives whether the remove-packaging command is enabled.
                OnPropertyChanged(()=>UsunOpakowanie);
                OnPropertyChanged(()=>WybraneOpakowanie);
            }
        }
        public ObservableCollection<KodKreskowy> WyswietloneKodyKreskowe
        {
            get { return wyswietloneKodyKreskowe; }
            set
            {
                if (Equals(wyswietloneKodyKreskowe, value))
                    return;
                wyswietloneKodyKreskowe = value;
                OnPropertyChanged(()=>WyswietloneKodyKreskowe);
            }
        }
        public KodKreskowy WybranyKodKreskowy
        {
            get { return wybranyKodKreskowy; }
            set
            {
                if (Equals(wybranyKodKreskowy, value))
                    return;
                wybranyKodKreskowy = value;
                OnPropertyChanged(()=>WybranyKodKreskowy);
            }
        }
        public bool CzyEdycjaPrzedEksportem
        {
            get { return _czyEdycjaPrzedEksportem; }
            set
            {
                if (_czyEdycjaPrzedEksportem == value)
                    return;
                _czyEdycjaPrzedEksportem = value;
                OnPropertyChanged(()=>CzyEdycjaPrzedEksportem);
            }
        }
        public ICommand SkanujKod
        {
            get
            {
                // A new command object is built on every read; its enabled state comes from
                // CanSkanujKodExecute at that moment.
                return new RelayCommand(SkanujKodExecute, CanSkanujKodExecute);
            }
        }
        public bool CanSkanujKodExecute()
        {
            if (String.IsNullOrWhiteSpace(WpisanyKodKreskowy))
                return false;
            return true;
        }
        /// <summary>
        /// Clears the previous summary first, so a failed lookup leaves the summary empty instead
        /// of showing stale counts. Sprawdz returns null for an undefined code, and the user then
        /// gets an error box. Otherwise the scans are added, the summary shows, for example, "U: 2,
        /// O: 0", and the view is refreshed.
        /// </summary>
        public void SkanujKodExecute()
        {
            WpisanyKodKreskowyWynik = String.Empty;
            var kody = _przygotowanie.Sprawdz(WpisanyKodKreskowy);
            if (kody != null)
            {
                var wynik = _przygotowanie.DodajSkany(kody);
                WpisanyKodKreskowyWynik = $"U: {wynik.DodanychUstawien}, O: {wynik.DodanychOpakowan}";
                OdsiezStan();
            }
            else
            {
                _messageService.Show($"Brak zdefiniowanego kodu o: {WpisanyKodKreskowy}", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            // The input is cleared on both paths, so the next scan starts blank and the scan
            // command disables itself until new text is entered.
            WpisanyKodKreskowy = String.Empty;
        }
        public ICommand UsunOpakowanie
        {
            get
            {
                return new RelayCommand(UsunOpakowanieExecute, CanUsunOpakowanieExecute);
            }
        }
        public bool CanUsunOpakowanieExecute()
        {
            if (WybraneOpakowanie == null)
                return false;
            return true;
        }
        /// <summary>
        /// Passes the packaging's definition id rather than the object; CanUsunOpakowanieExecute
        /// keeps this from running with no selection.
        /// </summary>
        public void UsunOpakowanieExecute()
        {
            _przygotowanie.UsunOpakowanie(WybraneOpakowanie.IdDefinicji);
            OdsiezStan();
        }
        public ICommand UsunUstawienie
        {
            get
            {
                return new RelayCommand(UsunUstawienieExecute, CanUsunUstawienieExecute);
            }
        }
        public bool CanUsunUstawienieExecute()
        {
            if (WybraneUstawienie == null)
                return false;
            return true;
        }
        public void UsunUstawienieExecute()
        {
            // Removes by the setting's IdUstawienia, and the refresh then replaces the displayed
            // list with the model's updated one.
            _przygotowanie.UsunUstawienie(WybraneUstawienie.IdUstawienia);
            OdsiezStan();
        }
        public ICommand ListBezEdycji
        {
            get
            {
                return new RelayCommand(ListBezEdycjiExecute, CanListBezEdycjiExecute);
            }
        }
        public bool CanListBezEdycjiExecute()
        {
            return CzyMoznaTworzycList;
        }
        /// <summary>
        /// Sets the flag to false and then starts the inherited save with a null argument, so
        /// CzyEdycjaPrzedEksportem is false while that save runs, whatever value the constructor
        /// received.
        /// </summary>
        public void ListBezEdycjiExecute()
        {
            CzyEdycjaPrzedEksportem = false;
            ZapiszExecute(null);
        }

        public ICommand ListZEdycja
        {
            get
            {
                return new RelayCommand(ListZEdycjaExecute, CanListZEdycjaExecute);
            }
        }
        public bool CanListZEdycjaExecute()
        {
            return CzyMoznaTworzycList;
        }
        /// <summary>
        /// The same as ListBezEdycjiExecute, except that the flag is true while the inherited save
        /// runs.
        /// </summary>
        public void ListZEdycjaExecute()
        {
            CzyEdycjaPrzedEksportem = true;
            ZapiszExecute(null);
        }

        /// <summary>
        /// Returns true without any checks, so this view model adds no conditions of its own to
        /// this hook.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
