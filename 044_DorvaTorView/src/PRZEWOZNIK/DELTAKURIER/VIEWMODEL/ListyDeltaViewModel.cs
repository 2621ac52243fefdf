/*
 * View model for a WPF screen that lists Delta courier shipments for one chosen account. It loads
 * that account from the current profile's settings and builds a DeltaService from the account's
 * API key. Its commands fetch shipments from history by filter and date range, print labels,
 * prepare DPP manifests, sync closure numbers back into history, and delete or manually add
 * shipments. _usluga is rebuilt only by the WybranoKonto command, the access settings dialog and
 * the constructor, so setting WybraneKonto alone keeps the old service. Property setters raise
 * change notifications for the command properties, so bound controls fetch a fresh RelayCommand
 * and re-check its CanExecute.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL
{
    /// <summary>
    /// _historia, Filtry, DataOd, DataDo, FiltrPobierania and the filter names Wszystkie,
    /// BezManifestu and BezStatusu are not declared in this non-partial class, so they come from
    /// ListyViewModelBase.
    /// </summary>
    public class ListyDeltaViewModel : DorvaTor.View.PRZEWOZNIK.COMON.VIEW.ListyViewModelBase
    {
        /// <summary>
        /// Stays null until an account is selected; printing, DPP, number sync and manual add all
        /// call it without a null check.
        /// </summary>
        private DeltaService _usluga;
        /// <summary>
        /// Courier accounts of the current profile; reloaded only after the access dialog reports a
        /// save.
        /// </summary>
        private KontaDelta _ustawienia;
        /// <summary>
        /// Print settings read once in the constructor and replaced only when the print settings
        /// dialog is saved.
        /// </summary>
        private UstawieniaWydrukuDelta _ustawieniaWydruku;

        /// <summary>
        /// Konstruktor uzywany tylko w Blendzie
        /// </summary>
        public ListyDeltaViewModel()
        {
            // Sets only default collections and dates; no history or accounts are loaded here.
            Inicjalizacja();
        }

        /// <summary>
        /// Konstruktor normalny
        /// </summary>
        public ListyDeltaViewModel(Historia historia, FiltryAplikacji filtry)
        {
            // Runs first so every collection is non-null; the FiltryAplikacji it creates is then
            // replaced by the one passed in.
            Inicjalizacja();

            _historia = historia;
            Filtry = filtry;

            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaDelta>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DeltaKurierKonta);
            DostepneKonta = _ustawienia.Konta.ToObservableCollection();
            // If no account is flagged CzyDomyslne, nothing is selected and _usluga stays null
            // until the user picks an account.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (WybraneKonto != null)
                _usluga = new DeltaService(WybraneKonto.KluczApi);

            // The three entries are the exact strings PobierzListyExecute compares
            // Filtry.DeltaWybranyFiltrPobierania against.
            FiltrPobierania = new ObservableCollection<string>()
            {
                Wszystkie,
                BezManifestu,
                BezStatusu
            };

            _ustawieniaWydruku = UstawieniaWydrukuDelta.Odczytaj();

            PrzypiszWszystkieFiltryDat();

           
        }


        /// <summary>
        /// Default date range runs from 30 days before today to today, both at midnight because
        /// DateTime.Today has no time part.
        /// </summary>
        private void Inicjalizacja()
        {
            Filtry = new FiltryAplikacji();

            FiltrPobierania = new ObservableCollection<string>();
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;

            WyswietloneListy = new ObservableCollection<ListDelta>();
            DostepneKonta = new ObservableCollection<KontoDelta>();
        }

        #region Wlasciwosci
        #region KONTA

        private ObservableCollection<KontoDelta> dostepneKonta;
        /// <summary>
        ///   Słownik - slownik klientow do wysylania listow 
        /// </summary>
        public ObservableCollection<KontoDelta> DostepneKonta
        {
            get
            {
                return dostepneKonta;
            }

            set
            {
                // ObservableCollection does not override Equals, so this skips only the same
                // instance; a new collection with equal contents still notifies.
                if (object.Equals(dostepneKonta, value))
                {
                    return;
                }

                dostepneKonta = value;

                // Raising change for a command property makes its binding read the getter again
                // and get a new RelayCommand.
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }
       
        private KontoDelta wybraneKonto;
        /// <summary>
        ///   Wybrane konto 
        /// </summary>
        public KontoDelta WybraneKonto
        {
            get
            {
                return wybraneKonto;
            }

            set
            {
                if (object.Equals(wybraneKonto, value))
                {
                    return;
                }

                wybraneKonto = value;

               
                // Every command whose CanExecute or action uses the account is renotified, so
                // buttons enable or disable as soon as an account is chosen or cleared.
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(DrukujListy));
                OnPropertyChanged(nameof(WydrukWybranegoListu));
                OnPropertyChanged(nameof(PrzygotujManifest));
                OnPropertyChanged(nameof(PobierzNumeryDpp));
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }
        #endregion
        #region LISTY
        
        private ObservableCollection<ListDelta> wyswietloneListy;
        /// <summary>
        ///   Lista przesylek
        /// </summary>
        public ObservableCollection<ListDelta> WyswietloneListy
        {
            get
            {
                return wyswietloneListy;
            }

            set
            {
                if (object.Equals(wyswietloneListy, value))
                {
                    return;
                }

                wyswietloneListy = value;

                // Commands that work on the displayed shipments are renotified whenever the
                // collection instance is swapped.
                OnPropertyChanged(nameof(DrukujListy));
                OnPropertyChanged(nameof(PrzygotujManifest));
                OnPropertyChanged(nameof(PobierzNumeryDpp));
                OnPropertyChanged(nameof(UsunList));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        private ListDelta wybranyList;
        /// <summary>
        ///   Zaznaczony rekord na liscie listow
        /// </summary>
        public ListDelta WybranyList
        {
            get
            {
                return wybranyList;
            }

            set
            {
                if (object.Equals(wybranyList, value))
                {
                    return;
                }

                wybranyList = value;

                // Only commands that act on the single highlighted row depend on this selection.
                OnPropertyChanged(nameof(WydrukWybranegoListu));
                OnPropertyChanged(nameof(UsunList));
                OnPropertyChanged(nameof(WybranyList));

            }
        }

        #endregion
        #endregion

        #region Komendy


        /// <summary>
        ///   Wybrano konto
        /// </summary>
        public ICommand WybranoKonto
        {
            get
            {
                // Each read builds a new RelayCommand; the setters' notifications rely on this to
                // refresh CanExecute.
                return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
            }
        }
        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }
        /// <summary>
        /// Shipments belong to one account, so the view is emptied before the service is rebuilt
        /// with the new account's API key.
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<ListDelta>();
            
            if (WybraneKonto != null)
                _usluga = new DeltaService(WybraneKonto.KluczApi);

        }

        /// <summary>
        ///   Polecenie pobrania przesyek
        /// </summary>
        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
            }
        }
        public bool CanPobierzListyExecute()
        {
            // Fetching is enabled only once a filter text has been chosen; the account check
            // happens inside Execute instead.
            return !String.IsNullOrWhiteSpace(Filtry.DeltaWybranyFiltrPobierania);
        }
        public void PobierzListyExecute()
        {
            // Thrown rather than shown, so the user only sees the message if the caller handles
            // KomunikatException.
            if (WybraneKonto == null)
                throw new DorvaTor.ModelSTD.WYJATKI.KomunikatException("Należy najpierw wybrać konto");

            List<ListDelta> listy = new List<ListDelta>();

            // Wszystkie passes both flags false, BezManifestu sets the first flag and BezStatusu
            // the second; a filter text matching none of them leaves the result empty.
            if (Filtry.DeltaWybranyFiltrPobierania == Wszystkie)
                listy = _historia.GetListyDelta(0, false, false, DataOd, DataDo, WybraneKonto.Id);
            else if (Filtry.DeltaWybranyFiltrPobierania == BezManifestu)
                listy = _historia.GetListyDelta(0, true, false, DataOd, DataDo, WybraneKonto.Id);
            else if (Filtry.DeltaWybranyFiltrPobierania == BezStatusu)
                listy = _historia.GetListyDelta(0, false, true, DataOd, DataDo, WybraneKonto.Id);

            // A new collection instance is assigned so the setter fires and dependent commands
            // refresh.
            WyswietloneListy = new ObservableCollection<ListDelta>(listy);
        }

        /// <summary>
        ///   Polecenie wydruku etykiet zaznaczonych listow
        /// </summary>
        public ICommand DrukujListy
        {
            get
            {
                return new RelayCommand(DrukujListyExecute, CanDrukujListyExecute);
            }
        }
        public bool CanDrukujListyExecute()
        {
            return true;
        }
        /// <summary>
        /// Works only on rows ticked with Zaznaczony, not on the highlighted row; each ticked
        /// shipment is fetched and printed separately.
        /// </summary>
        public void DrukujListyExecute()
        {
            // zanaczone listy z zaznaczonym ptaszkiem
            List<ListDelta> zaznaczone = WyswietloneListy.Where((lp) => lp.Zaznaczony == true).ToList();

            if (zaznaczone.Any())
           {
                foreach (ListDelta lp in zaznaczone)
                {
                    DrukujEtykiety( WybraneKonto, lp);
                }

           }
            else
            {
                DXMessageBox.Show("Najpierw zaznacz listy do wydruku", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            
        }

        /// <summary>
        ///   Wydruk etykiety z wybranego listu
        /// </summary>
        public ICommand WydrukWybranegoListu
        {
            get
            {
                return new RelayCommand(WydrukWybranegoListuExecute, CanWydrukWybranegoListuExecute);
            }
        }
        public bool CanWydrukWybranegoListuExecute()
        {
            return WybranyList != null;
        }
        public void WydrukWybranegoListuExecute()
        {
            // Uses the highlighted row regardless of ticks; CanExecute guarantees it is not null.
            DrukujEtykiety(WybraneKonto, WybranyList);

        }
       
        /// <summary>
        ///   Przygotowanie manifestu DPP
        /// </summary>
        public ICommand PrzygotujManifest
        {
            get
            {
                return new RelayCommand(PrzygotujManifestExecute, CanPrzygotujManifestExecute);
            }
        }
        public bool CanPrzygotujManifestExecute()
        {
            return true;
        }
        /// <summary>
        /// Prepares a DPP from the ticked rows. If any has NumerZewnetrzny, the user must confirm,
        /// and Cancel stops everything. When a document was produced, closure numbers for the same
        /// rows are read back from the service.
        /// </summary>
        public void PrzygotujManifestExecute()
        {
            List<ListDelta> listy = WyswietloneListy.Where(lp => lp.Zaznaczony == true).ToList();
            bool zingornowany = false;
            // Where never returns null, so the null test below always passes and only Any decides
            // whether the prompt appears.
            List<ListDelta> juzZingronowane = listy.Where(z => !String.IsNullOrWhiteSpace(z.NumerZewnetrzny))?.ToList();

            if (juzZingronowane != null && juzZingronowane.Any())
                {
                    if (DXMessageBox.Show((FrameworkElement)null, "Listy z numerem nadania zostaną zingronowane", "Przygotowanie DPP", MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.None, MessageBoxOptions.None, DevExpress.Xpf.Core.FloatingMode.Window) == MessageBoxResult.OK)
                    zingornowany = PrzygotujWydrukDpp(WybraneKonto, listy);
                }

            else
            {
                zingornowany = PrzygotujWydrukDpp(WybraneKonto, listy);
            }

            if (zingornowany)
            {
                SynchronizujNumeryDpp(listy, WybraneKonto.KluczApi);
            }
        }
        /// <summary>
        /// Sends only NumerListu of shipments with no NumerZamkniecia yet. A non-null byte result
        /// is printed or saved, and true is returned. A null result returns false, so no sync
        /// follows.
        /// </summary>
        private bool PrzygotujWydrukDpp(KontoDelta konto, List<ListDelta> zaznaczone)
        {
            bool zingronowany = false;
            List<string> lista = zaznaczone
                                .Where(z => String.IsNullOrWhiteSpace(z.NumerZamkniecia))
                                .Select(z => z.NumerListu)
                                .ToList();

            byte[] wynik = _usluga.PrzygotujDPP(lista, konto.NumerKuriera);

            if (wynik != null)
            {
                // hh is the 12-hour clock, so a call at 14:05:09 yields the time part 020509.
                string plikWyjsciowy = String.Format("delta_dpp_{0:yyyyMMdd}_{1:hhmmss}", DateTime.Now, DateTime.Now);
                // The 1 is the copy count; whether it goes to a printer or just to a file follows
                // WysylajDppDoDrukarki.
                Drukowanie.WydrukujDpp(wynik, plikWyjsciowy, _ustawieniaWydruku.WysylajDppDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiDpp, 1, AdminPrefs.Instance.ProgramDoWydruku);
                zingronowany = true;
            }
            
                return zingronowany;
        }

        /// <summary>
        ///   Polecenie pobrania numerow DPP
        /// </summary>
        public ICommand PobierzNumeryDpp
        {
            get
            {
                return new RelayCommand(PobierzNumeryDppExecute, CanPobierzNumeryDppExecute);
            }
        }
        public bool CanPobierzNumeryDppExecute()
        {
            return true;
        }
        public void PobierzNumeryDppExecute()
        {
            // Where never returns null; the Any check is what separates the two messages.
            List<ListDelta> listy = WyswietloneListy.Where(z => z.Zaznaczony == true)?.ToList();

            if (listy != null && listy.Any())
            {
                int zaktualizowane = SynchronizujNumeryDpp(listy, WybraneKonto.KluczApi);
                // Reports how many of the ticked rows got a different closure number, for example
                // 2 of 3 when one already matched.
                DXMessageBox.Show($"Zaktualizowano {zaktualizowane} z {listy.Count} pozycji", "Pobieranie numeru DPP", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
                DXMessageBox.Show("Zaznacz listy do któych ma być pobrany numer DPP", "Pobieranie numeru DPP", MessageBoxButton.OK, MessageBoxImage.Asterisk);

        }
        /// <summary>
        /// Calls the service once per shipment. Only a returned number that differs from the stored
        /// NumerZamkniecia updates the object and history with status PP_PMA and the current time.
        /// The count of such changes is returned.
        /// </summary>
        private int SynchronizujNumeryDpp(List<ListDelta> listy, string kluczApi)
        {
            int zaktualizowane = 0;
            foreach (ListDelta lp in listy)
            {
                string numerDokumentu = _usluga.PobierzNumerDokumentu(lp.NumerListu);

                if (numerDokumentu != lp.NumerZamkniecia)
                {
                    zaktualizowane++;
                    lp.SetZamkniecie(numerDokumentu, DateTime.Now);
                    _historia.SetStatusZamkniecia(lp.ID, ModelSTD.COMON.ENUMS.StatusAplikacji.PP_PMA.ToString(), DateTime.Now, lp.NumerZamkniecia);
                }
            }
            return zaktualizowane;
        }
       

        /// <summary>
        ///   Polecenie otwarcia okna z ustawieniami wydruku
        /// </summary>
        public ICommand OtworzUstawieniaWydruku
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);
            }
        }
        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }
        /// <summary>
        /// The dialog is modal; only a saved result replaces the settings used by later prints and
        /// DPPs.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            UstawieniaWydrukuDeltaViewModel usw = new UstawieniaWydrukuDeltaViewModel();
            new UstawieniaWydrukuDeltaView(usw).ShowDialog();

            if(usw.CzyZapisany)
                _ustawieniaWydruku = usw.Ustawienia;
        }        

        /// <summary>
        ///   Polecenie otwarcia okna z ustawieniami dostepu
        /// </summary>
        public ICommand OtowrzUstawieniaDostepu
        {
            get
            {
                return new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute);
            }
        }
        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }
        /// <summary>
        /// Opens the accounts dialog, then rebuilds the account list from current settings even
        /// when nothing was saved. The previous account is re-selected by Id, falling back to the
        /// default account.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontaDeltaViewModel vm = new KontaDeltaViewModel(this._historia);
            new KontaDeltaView(vm).ShowDialog();

            if (vm.CzyZapisany)
                _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaDelta>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DeltaKurierKonta);

            DostepneKonta = _ustawienia.Konta.ToObservableCollection();
            // Kept before reassignment so the Id comparison below can tell whether the selection
            // moved to another account.
            KontoDelta poprzednieKonto = WybraneKonto;
            // Matching by Id picks the instance from the rebuilt collection, so the combo box
            // selection refers to an item it actually holds.
            WybraneKonto = WybraneKonto != null ? DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id) : DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            // Shipments of an account that is no longer selected are cleared.
            if (WybraneKonto == null || poprzednieKonto == null || !object.Equals(WybraneKonto.Id, poprzednieKonto.Id))
                WyswietloneListy = new ObservableCollection<ListDelta>();
            
            // Rebuilt even for the same account, so an edited API key takes effect.
            if (WybraneKonto != null)
                _usluga = new DeltaService(WybraneKonto.KluczApi);
        }

        /// <summary>
        ///   Polecenie usuniecia listu
        /// </summary>
        public ICommand UsunList
        {
            get
            {
                return new RelayCommand(UsunListExecute, CanUsunListExecute);
            }
        }
        public bool CanUsunListExecute()
        {
            return WybranyList != null;
        }
        /// <summary>
        /// The permission check for deleting runs before the confirmation. The row leaves the view
        /// only when UsunList returns true, and it is removed from the existing collection rather
        /// than a new one.
        /// </summary>
        public void UsunListExecute()
        {
            DorvaTor.Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DeltaKurierUsuwanieListu);

            if(MessageBoxResult.Yes==DXMessageBox.Show("Czy na pewno chcesz usunąć list "+WybranyList.NumerListu+"?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                bool blokada = _historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
                if (blokada)
                { 
                    WyswietloneListy.Remove(WybranyList);
                }
            }

           

        }

        /// <summary>
        ///   Polecenie dodania nowego listu
        /// </summary>
        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
            }
        }
        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }
        /// <summary>
        /// Builds a new shipment from the manual data source and the selected account's sender,
        /// signature and courier number. Defaults are cash, sender pays, domestic type, one empty
        /// parcel, an empty recipient and an empty payer. It is then handed to the service with the
        /// current print settings and history.
        /// </summary>
        public void DodajListRecznyExecute()
        {
            DorvaTor.Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.DeltaKurierDodanieRecznego);
            DaneZrodla zrodlo = DaneZrodla.Reczne();
            ListDelta lp = new ListDelta()
            {
                DataNadania = DateTime.Now,
                IdPms = zrodlo.Id,
                NumerPms = zrodlo.Numer,
                Pms = zrodlo.Rodzaj,
                NazwaBazy = zrodlo.NazwaBazy,
                MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DeltaKurier,
                GuidKonta = WybraneKonto.Id,
                Nadawca = WybraneKonto.DaneNadawcy,
                DataImportu = DateTime.Now,
                FormaPlatnosci = FormaPlatnosciDelta.Gotowka,
                NumerKuriera = WybraneKonto.NumerKuriera,
                Placi = RodzajPlatnikaDelta.Nadawca,
                PodpisNadawcy = WybraneKonto.PodpisNadawcy,
                RodzajPrzesylki = RodzajPrzesylkiDelta.Krajowa,
                Odbiorca = new OdbiorcaDelta(),
                Podpaczki = new List<PodpaczkaDelta>()
                {
                new PodpaczkaDelta(),
                },
                Uslugi = new UslugiDelta(),
                Platnik = new PlatnikDelta(String.Empty, String.Empty),
            };

            _usluga.ZapiszList(lp, WybraneKonto.KluczApi, _ustawieniaWydruku, true, _historia);
            
        }

       
        /// <summary>
        /// Downloads the label for NumerListu in the configured format. It is printed or saved
        /// according to the print settings, and a copy is stored using the path and mode from
        /// AdminPrefs.
        /// </summary>
        private void DrukujEtykiety(KontoDelta konto, ListDelta zaznaczony)
        {
            Drukowanie.WydrukujEtykietePdf(_usluga.PobierzWydruk(zaznaczony.NumerListu, _ustawieniaWydruku.Format),
                zaznaczony.NumerListu, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
        }

        #endregion




        
    }
}
