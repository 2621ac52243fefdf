/*
 * View model for the other-carrier consignment screen. The user picks an account, loads
 * consignments from Historia for the filter and date range, deletes one, adds a manual one, or
 * closes ticked ones for a manifest. Every command property builds a new RelayCommand on each
 * read. Setters therefore raise PropertyChanged for command names, so bindings fetch a fresh
 * command and re-check its CanExecute. The account-bound InnyPrzewoznikService in _usluga is
 * created only in the full constructor and in WybranoKontoExecute.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW
{
    public class ListyInnegoPrzewoznikaViewModel : ListyViewModelBase
    {
        #region PolaPrywatne        

        private Historia _historia;
        /// <summary>
        /// Accounts settings of the current profile, reloaded after the accounts window closes.
        /// </summary>
        private KontaInnegoPrzewoznika _ustawienia;
        /// <summary>
        /// Saves manual consignments for one account; null until an account is chosen.
        /// </summary>
        private InnyPrzewoznikService _usluga;
        /// <summary>
        /// Receives the ids of closed consignments; set only by the full constructor.
        /// </summary>
        private IPowiadomieniaService _powiadomienia;
        #endregion PolaPrywatne

        #region Wlasciwosci

        private bool czySrodowiskoTestowe;
        public bool CzySrodowiskoTestowe
        {
            get => czySrodowiskoTestowe;
            set
            {
                if (czySrodowiskoTestowe == value) return;
                czySrodowiskoTestowe = value;
                OnPropertyChanged(nameof(CzySrodowiskoTestowe));
            }
        }

        private ObservableCollection<KontoInnegoPrzewoznika> dostepneKonta;
        public ObservableCollection<KontoInnegoPrzewoznika> DostepneKonta
        {
            get => dostepneKonta;
            set
            {
                if (Equals(dostepneKonta, value)) return;
                dostepneKonta = value;
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        private KontoInnegoPrzewoznika wybraneKonto;
        public KontoInnegoPrzewoznika WybraneKonto
        {
            get => wybraneKonto;
            set
            {
                if (Equals(wybraneKonto, value)) return;
                wybraneKonto = value;
                // Each raised command name makes its binding read a new RelayCommand and re-check
                // CanExecute against the new account. For example, setting null disables
                // PobierzListy and DodajListReczny.
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        private ObservableCollection<ListInnegoPrzewoznika> wyswietloneListy;
        public ObservableCollection<ListInnegoPrzewoznika> WyswietloneListy
        {
            get => wyswietloneListy;
            set
            {
                if (Equals(wyswietloneListy, value)) return;
                wyswietloneListy = value;
                // UsunList and ZamknijListy are re-read because they act on the shown lists.
                OnPropertyChanged(nameof(UsunList));
                OnPropertyChanged(nameof(ZamknijListy));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        private ListInnegoPrzewoznika wybranyList;
        public ListInnegoPrzewoznika WybranyList
        {
            get => wybranyList;
            set
            {
                if (Equals(wybranyList, value)) return;
                wybranyList = value;
                OnPropertyChanged(nameof(UsunList));
                OnPropertyChanged(nameof(WybranyList));
            }
        }

        private DateTime wybranaDataZamkniecia;
        public DateTime WybranaDataZamkniecia
        {
            get => wybranaDataZamkniecia;
            set
            {
                if (DateTime.Equals(wybranaDataZamkniecia, value)) return;
                wybranaDataZamkniecia = value;
                OnPropertyChanged(nameof(ZamknijListy));
                OnPropertyChanged(nameof(WybranaDataZamkniecia));
            }
        }

        private string wybranyNumerZamkniecia;
        public string WybranyNumerZamkniecia
        {
            get => wybranyNumerZamkniecia;
            set
            {
                // Ordinal comparison, so a change in letter case alone counts as a new value.
                if (string.Equals(wybranyNumerZamkniecia, value, StringComparison.Ordinal)) return;
                wybranyNumerZamkniecia = value;
                OnPropertyChanged(nameof(ZamknijListy));
                OnPropertyChanged(nameof(WybranyNumerZamkniecia));
            }
        }

        #endregion Wlasciwosci

        #region Komendy

        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
        public bool CanWybranoKontoExecute() => WybraneKonto != null;

        public void WybranoKontoExecute()
        {
            // Clears the grid so the previous account's lists are not shown under the new one,
            // then rebinds the service to that account.
            WyswietloneListy = new ObservableCollection<ListInnegoPrzewoznika>();
            _usluga = new InnyPrzewoznikService(WybraneKonto);
        }

        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);

        private bool CanPobierzListyExecute()
        {
            // Needs a Historia with a working connection and a chosen account. With the
            // parameterless constructor _historia is null, so this returns false.
            return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybraneKonto != null;
        }

        private void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<ListInnegoPrzewoznika>();
            // Both flags come from this screen's download filter: the first asks for consignments
            // without a manifest, the second for all of them.
            var listyIz = _historia.GetListyInnegoPrzewoznika(0, Filtry.InnyPrzewoznikWybranyFiltrPobierania == BezManifestu, Filtry.InnyPrzewoznikWybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy = new ObservableCollection<ListInnegoPrzewoznika>(listyIz);
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute);

        public bool CanOtowrzUstawieniaDostepuExecute() => true;

        public void OtowrzUstawieniaDostepuExecute()
        {
            // ShowDialog blocks until the accounts window closes, so the settings read next
            // include any changes made there.
            var okno = new KontaInnegoPrzewoznikaView(_historia);
            okno.ShowDialog();
            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaInnegoPrzewoznika>(RodzajUstawienia.InnyPrzewoznikKonta);
            DostepneKonta = _ustawienia.Konta.ToObservableCollection();
            if (WybraneKonto != null)
            {
                // Reselects the account by Id from the reloaded list. If it was deleted,
                // FirstOrDefault gives null and the account-dependent commands become disabled.
                WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id);
            }
        }

        public ICommand UsunList => new RelayCommand(UsunListExecute, CanUsunListExecute);

        public bool CanUsunListExecute() => WybranyList != null;

        public void UsunListExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InnyPrzewoznikUsuwanieListu);
            if (MessageBoxResult.Yes == DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno chcesz usunąć list " + WybranyList.NumerListu + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // The row leaves the grid only when Historia reports that the deletion succeeded.
                if (_historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                {
                    WyswietloneListy.Remove(WybranyList);
                }
                else
                {
                    DevExpress.Xpf.Core.DXMessageBox.Show("Nie udało się usunąc listu", "Usuwanie", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        public ICommand ZamknijListy => new RelayCommand(ZamknijListyExecute, CanZamknijListyExecute);

        public bool CanZamknijListyExecute() => true;

        public void ZamknijListyExecute()
        {
            // Only ticked rows (Zaznaczony) are closed; with none ticked the user gets an error
            // message instead.
            var zaznaczonePms = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (zaznaczonePms.Any())
            {
                foreach (var lip in zaznaczonePms)
                {
                    var data = WybranaDataZamkniecia;
                    // A blank closing number falls back to the closing date written as yyyy-MM-dd,
                    // so every ticked list gets the same number and date.
                    var numZamkniecia = !string.IsNullOrWhiteSpace(WybranyNumerZamkniecia) ? WybranyNumerZamkniecia : data.ToString("yyyy-MM-dd");
                    lip.SetZamkniecie(numZamkniecia, data);
                    // The in-memory row and the stored record get the same number and date, and
                    // the status is stored as the name of PP_PMA.
                    _historia.SetStatusZamkniecia(lip.ID, ModelSTD.COMON.ENUMS.StatusAplikacji.PP_PMA.ToString(), data, numZamkniecia);
                }

                var idList = zaznaczonePms.Select(x => x.ID).ToList();
                // One notification covers all closed lists, sent after the loop with their ids.
                _powiadomienia.DodajNowePrzygotowanieManifestu(idList, AdminPrefs.Instance.GetIdZalogowanego());
            }
            else DevExpress.Xpf.Core.DXMessageBox.Show("Zaznacz listy", "Zamykanie listy", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);

        public bool CanDodajListRecznyExecute() => WybraneKonto != null;

        public void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InnyPrzewoznikDodanieRecznego);
            var daneZrodla = DaneZrodla.Reczne();
            // ID 0, an empty recipient and one empty subpackage give a blank consignment for the
            // chosen account. It is stamped with today's dispatch date and the current import
            // time.
            var list = new ListInnegoPrzewoznika
            {
                ID = 0,
                IdPms = daneZrodla.Id,
                Pms = daneZrodla.Rodzaj,
                NumerPms = daneZrodla.Numer,
                NazwaBazy = daneZrodla.NazwaBazy,
                GuidKonta = WybraneKonto.Id,
                MetodaEksportu = MetodaEksportuEnum.InnyPrzewoznik,
                Nadawca = WybraneKonto.DaneNadawcy,
                Odbiorca = new OdbiorcaInnegoPrzewoznika(),
                Podpaczki = new List<PodpaczkaInnegoPrzewoznika> { new PodpaczkaInnegoPrzewoznika() },
                DataNadania = DateTime.Today,
                DataImportu = DateTime.Now
            };
            // Saved through the account-bound service created by the constructor or
            // WybranoKontoExecute.
            _usluga.ZapiszList(list, MetodaEksportuEnum.InnyPrzewoznik, _historia, true);
        }

        #endregion Komendy

        #region KonstruktoryMetody

        /// <summary>
        /// Leaves _historia, Filtry and _powiadomienia unset; only the empty collections and
        /// today's closing date are prepared.
        /// </summary>
        public ListyInnegoPrzewoznikaViewModel()
        {
            Inicjalizacja();
        }

        public ListyInnegoPrzewoznikaViewModel(Historia historia, FiltryAplikacji filtry, IPowiadomieniaService powiadomienia)
        {
            // Runs first so the collections exist before the settings are loaded.
            Inicjalizacja();
            _historia = historia;
            Filtry = filtry;
            _powiadomienia = powiadomienia;
            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaInnegoPrzewoznika>(RodzajUstawienia.InnyPrzewoznikKonta);
            DostepneKonta = new ObservableCollection<KontoInnegoPrzewoznika>(_ustawienia.Konta);
            // The account flagged CzyDomyslne is preselected. With none, WybraneKonto stays null
            // and no service is created.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (WybraneKonto != null) _usluga = new InnyPrzewoznikService(WybraneKonto);
            // The download filter offers only Wszystkie.
            FiltrPobierania = new ObservableCollection<string> { Wszystkie };
            DataDo = DateTime.Today;
            // Applies the date filter saved in FiltryAplikacji after DataDo has been set to today.
            ZmienUstawienieDatyExecute(Filtry.InnyPrzewoznikWybranyFiltrDaty);
            PrzypiszWszystkieFiltryDat();
        }

        public void Inicjalizacja()
        {
            DostepneKonta = new ObservableCollection<KontoInnegoPrzewoznika>();
            WyswietloneListy = new ObservableCollection<ListInnegoPrzewoznika>();
            WybranaDataZamkniecia = DateTime.Today;
        }

        #endregion KonstruktoryMetody
    }
}
