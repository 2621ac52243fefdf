/*
 * Lists parcel-locker shipments (ListPaczkomat) for one selected account and runs the actions on
 * them: loading from history by date range and download filter, printing labels singly or grouped
 * by export method, generating the handover document that closes lists, adding a manual list and
 * deleting one. State is shared through WybraneKonto, WyswietloneListy, WybranyList and the cached
 * print settings _ustWydruku, which most commands read. Every command property builds a new
 * RelayCommand on each get, so setters raise PropertyChanged for the command names whose Can
 * methods depend on them; this makes bound controls fetch a fresh command. The full constructor
 * must run after Inicjalizacja so the collections and date range exist before the account is
 * picked.
 */
using DorvaTor.Model;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEW;
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Xml.Linq;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL
{
    [Serializable]
    public class ListyPaczkomatViewModel : ListyViewModelBase
    {
        #region .ctor
        public ListyPaczkomatViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Order matters: Inicjalizacja creates the collections and default dates, the services are
        /// stored, then accounts are loaded and the default one selected. Print settings and the
        /// saved date filter are applied last.
        /// </summary>
        public ListyPaczkomatViewModel(Historia historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu, IPowiadomieniaService powiadomienia)
        {
            Inicjalizacja();
            _windowService = windowService;
            _messageService = messageService;
            _historia = historia;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _powiadomienia = powiadomienia;
            Filtry = filtry;
            // The history object must be a HistoriaPp; for any other type the as-cast gives null
            // and this line throws NullReferenceException.
            Konta = (_historia as HistoriaPp).PobierzUstawienieAktualnegoProfilu<KontaPaczkomaty>(RodzajUstawienia.InPostPaczkomaty);
            // When no default account exists, GetDomyslneKonto() is null, so the ?. and ?? pass an
            // empty string to GetKonto. Whatever that returns becomes WybraneKonto and decides
            // whether account-dependent commands are enabled.
            WybraneKonto = Konta.GetKonto(Konta.GetDomyslneKonto()?.Id??string.Empty);
            // Starts the view with an empty list and no selection, as if the user had just picked
            // the account.
            WybranoKontoExecute();

            // Read once here and again only after the print settings dialog closes, so every print
            // uses this cached copy.
            _ustWydruku = UstawieniaWydrukuPaczkomaty.Odczytaj();
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            PrzypiszWszystkieFiltryDat();
            ZmienUstawienieDatyExecute(Filtry.PaczkomatyWybranyFiltrDaty);
        }

        /// <summary>
        /// Shared by both constructors. DateTime.Today has no time part, so the default range runs
        /// from midnight 30 days ago through today's midnight.
        /// </summary>
        private void Inicjalizacja()
        {
            WyswietloneListy = new ObservableCollection<ListPaczkomat>();
            CzySrodowiskoTestowe = false;
            // These two entries are the same values PobierzListyExecute compares the chosen
            // download filter against.
            FiltrPobierania = new ObservableCollection<string>()
            {
                Wszystkie,
                BezManifestu
            };
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
        }
        #endregion

        #region Pola
        private KontaPaczkomaty _konta;
        private KontoPaczkomaty _wybraneKonto;
        private ObservableCollection<ListPaczkomat> _wyswietloneListy;
        private ListPaczkomat _wybranyList;

        #endregion

        #region Właściwości
        public KontaPaczkomaty Konta
        {
            get => _konta;
            set
            {
                if (Equals(_konta, value)) return;
                _konta = value;
                OnPropertyChanged(nameof(Konta));
            }
        }

        /// <summary>
        /// Notifies each command whose CanExecute reads WybraneKonto, so buttons re-enable or
        /// disable as soon as an account is picked or cleared.
        /// </summary>
        public KontoPaczkomaty WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(WydrukujListyZbiorczo));
                OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }
        /// <summary>
        /// Assigning a new collection, not mutating the old one, is what triggers these
        /// notifications. Items added or removed in place raise only the collection's own events.
        /// </summary>
        public ObservableCollection<ListPaczkomat> WyswietloneListy
        {
            get => _wyswietloneListy;
            set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                OnPropertyChanged(nameof(WydrukujListy));
                OnPropertyChanged(nameof(WydrukujListyZbiorczo));
                OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                OnPropertyChanged(nameof(UsunList));
                OnPropertyChanged(nameof(WyswietloneListy));

            }
        }

        /// <summary>
        /// Selection drives the delete and single-label commands, which both require a non-null
        /// WybranyList.
        /// </summary>
        public ListPaczkomat WybranyList
        {
            get => _wybranyList;
            set
            {
                if (Equals(_wybranyList, value)) return;
                _wybranyList = value;
                OnPropertyChanged(nameof(UsunList));
                OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
                OnPropertyChanged(nameof(WybranyList));
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Reselecting an account throws away the loaded lists, so data from one account is never
        /// acted on under another.
        /// </summary>
        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);

        public bool CanWybranoKontoExecute()
        {
            return true;
        }

        public void WybranoKontoExecute()
        {
            // A new collection is assigned instead of calling Clear so the setter runs and the
            // command notifications fire.
            WyswietloneListy = new ObservableCollection<ListPaczkomat>();
            WybranyList = null;
        }

        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);

        public bool CanPobierzListyExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// The filter choice becomes two flags. BezManifestu gives (true, false), Wszystkie gives
        /// (false, true), and any other value gives both false. These flags go with the date range
        /// and the account id; the result replaces the displayed collection.
        /// </summary>
        public void PobierzListyExecute()
        {
            List<ListPaczkomat> listy =
                _historia.GetListyPaczkomat(0,
                    Filtry.PaczkomatyWybranyFiltrPobierania == BezManifestu,
                    Filtry.PaczkomatyWybranyFiltrPobierania == Wszystkie,
                    DataOd,
                    DataDo,
                    WybraneKonto.Id);
            WyswietloneListy = new ObservableCollection<ListPaczkomat>(listy);
        }

        public ICommand WydrukujListy => new RelayCommand(WydrukujListyExecute, CanWydrukujListyExecute);

        public bool CanWydrukujListyExecute()
        {
            return WybraneKonto != null;
        }

        public void WydrukujListyExecute()
        {
            // Only lists with Zaznaczony set are printed. With none checked, a message is shown
            // and nothing is sent to the printer.
            List<ListPaczkomat> wybraneListy = WyswietloneListy.Where(l => l.Zaznaczony).ToList();
            if (wybraneListy.Any())
            {
                WydrukService.DrukujEtykiety(wybraneListy, WybraneKonto, _ustWydruku);
            }
            else
            {
                DXMessageBox.Show("Wybierz listy do wydruku", "Drukowanie", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand WydrukujListyZbiorczo => new RelayCommand(WydrukujListyZbiorczoExecute, CanWydrukujListyZbiorczoExecute);

        public bool CanWydrukujListyZbiorczoExecute()
        {
            return WybraneKonto != null;
        }

        public void WydrukujListyZbiorczoExecute()
        {
            List<ListPaczkomat> wybraneListy = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (wybraneListy.Any())
            {
                // One grouped print call is made per distinct MetodaEksportu. For example, three
                // checked lists, two Paczkomaty and one InPostAllegro, produce two calls with 2
                // and 1 lists.
                foreach (IGrouping<MetodaEksportuEnum, ListPaczkomat> grupa in wybraneListy.GroupBy(x => x.MetodaEksportu))
                {
                    WydrukService.DrukujEtykietyZbiorczo(wybraneListy.Where(x => x.MetodaEksportu == grupa.Key).ToList(), WybraneKonto, _ustWydruku);
                }
            }
            else
            {
                DXMessageBox.Show("Wybierz listy do wydruku", "Drukowanie", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand GenerujDokumentPrzekazaniaPaczek => new RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute, CanGenerujDokumentPrzekazaniaPaczekExecute);

        public bool CanGenerujDokumentPrzekazaniaPaczekExecute()
        {
            return WyswietloneListy != null;
        }

        /// <summary>
        /// The handover document is printed first and its identifier comes back through the out
        /// parameter. Only then is each checked list closed with it; if DrukujDwp throws, no list
        /// is marked closed and no notification is sent.
        /// </summary>
        public void GenerujDokumentPrzekazaniaPaczekExecute()
        {
            List<ListPaczkomat> wybraneListy = WyswietloneListy.Where(l => l.Zaznaczony).ToList();
            if (wybraneListy.Any())
                {
                    var numery = wybraneListy.Select(z => z.NumerListu).ToList();
                    string dokument = string.Empty;
                    WydrukService.DrukujDwp(numery, WybraneKonto, _ustWydruku, out dokument);
                    // One timestamp is taken before the loop so every list in this batch records
                    // the same closing time.
                    DateTime dataZamkniecia = DateTime.Now;
                    foreach (var list in wybraneListy)
                    {
                        // Updates the in-memory list for the grid; the next line persists the same
                        // values with the Zakonczony status.
                        list.SetZamkniecie(dokument, dataZamkniecia);
                        _historia.SetStatusZamkniecia(list.ID, StatusAplikacji.Zakonczony.ToString(), dataZamkniecia, dokument);
                    }

                    var idLists = wybraneListy.Select(x => x.ID).ToList();
                    // A single notification carries the ids of all lists closed in this batch
                    // together with the logged-in user's id.
                    _powiadomienia.DodajNowePrzygotowanieManifestu(idLists, AdminPrefs.Instance.GetIdZalogowanego());
                }
                else
                {
                    DXMessageBox.Show("Wybierz listy do załącznia", "Generowanie DPP", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
        }

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);

        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        /// <summary>
        /// The permission check runs before the dialog opens. After the modal dialog closes,
        /// settings are re-read so later prints use what was saved there.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostPaczkomatyUstawieniaWydruku);
            Window edytor = new UstawieniaWydrukuView();
            edytor.ShowDialog();
            _ustWydruku = UstawieniaWydrukuPaczkomaty.Odczytaj();
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute);

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        /// <summary>
        /// Accounts are reloaded after the dialog, but WybraneKonto is not reassigned, so it keeps
        /// the object chosen before editing.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostPaczkomatyUstawieniaKonta);
            Window edytor = new KontaPaczkomatyView(_historia);
            edytor.ShowDialog();
            Konta = (_historia as HistoriaPp).PobierzUstawienieAktualnegoProfilu<KontaPaczkomaty>(RodzajUstawienia.InPostPaczkomaty);
        }

        public ICommand DodajListReczny => new RelayCommand<string>(DodajListRecznyExecute, CanDodajListRecznyExecute);

        public bool CanDodajListRecznyExecute(string metoda)
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// The command parameter selects the export method. Only "InPostAllegro" and "Paczkomaty"
        /// are accepted; any other string, including null, throws KomunikatException before a list
        /// is built.
        /// </summary>
        public void DodajListRecznyExecute(string metoda)
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostPaczkomatyDodanieRecznego);

            MetodaEksportuEnum me = MetodaEksportuEnum.Paczkomaty;
            if (metoda == "InPostAllegro") me = MetodaEksportuEnum.InPostAllegro;
            else if (metoda == "Paczkomaty") me = MetodaEksportuEnum.Paczkomaty;
            else throw new KomunikatException("Nie można dodać listu ręcznego dla metody " + metoda);

            DaneZrodla daneZrodla = DaneZrodla.Reczne();

            // ID 0 marks a list that has not been saved yet. Sender details are copied from the
            // account only when InnyNadawca is set; otherwise an empty NadawcaPaczkomat is used.
            ListPaczkomat listPaczkomat = new ListPaczkomat
            {
                ID = 0,
                IdPms = daneZrodla.Id,
                Pms = daneZrodla.Rodzaj,
                NumerPms = daneZrodla.Numer,
                NazwaBazy = daneZrodla.NazwaBazy,
                MetodaEksportu = me,
                EmailNadawcy = WybraneKonto.Email,
                GuidKonta = WybraneKonto.Id,
                Nadawca = WybraneKonto.InnyNadawca 
                    ? WybraneKonto.DaneNadawcy
                    : new NadawcaPaczkomat(),
                NadanieWPaczkomacie = WybraneKonto.NadanieWPaczkomacie,
                PaczkomatNadawcy = WybraneKonto.Paczkomat
            };
            // Saving and any further editing go through EksportService with all of this view
            // model's services. WyswietloneListy is not changed by this method.
            EksportService.ZapiszList(listPaczkomat,
                _historia,
                true,
                WybraneKonto,
                _ustWydruku,
                me,
                _windowService,
                _messageService,
                _wyszukiwarkaKontrahentow,
                _zapisywarkaDanychListu);
        }

        public ICommand UsunList => new RelayCommand(UsunListExecute, CanUsunListExecute);

        public bool CanUsunListExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Deletion needs permission and a Yes answer. The list leaves the grid only when history
        /// reports success, and WybranyList itself is not cleared here.
        /// </summary>
        public void UsunListExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.InPostPaczkomatyUsuwanieListu);

            if (MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno chcesz usunąć list?", "Usuwanie",
                MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                if (_historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                {
                    WyswietloneListy.Remove(WybranyList);
                }
            }
        }

        public ICommand WydrukujEtykieteDoZaznaczonegoListu => new RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute);

        private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            return WybranyList != null;
        }

        /// <summary>
        /// Prints the one selected row whether or not its Zaznaczony box is checked.
        /// </summary>
        private void WydrukujEtykieteDoZaznaczonegoListuExecute()
        {
            WydrukService.DrukujEtykiety(WybranyList, WybraneKonto, _ustWydruku);
        }
        #endregion

        #region Pola
        /// <summary>
        /// The class is [Serializable], and these fields hold services and cached settings that are
        /// skipped and left null on a deserialized instance.
        /// </summary>
        [NonSerialized]
        private UstawieniaWydrukuPaczkomaty _ustWydruku;
        [NonSerialized]
        private IWindowService _windowService;
        [NonSerialized]
        private IMessageBoxService _messageService;
        [NonSerialized]
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        [NonSerialized]
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        [NonSerialized]
        private IPowiadomieniaService _powiadomienia;
        #endregion
    }
}
