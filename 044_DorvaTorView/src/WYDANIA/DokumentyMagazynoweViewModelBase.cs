/*
 * Shared logic behind the warehouse document screens. Derived view models call its protected
 * helpers to import documents from every configured source and prepare them for display. The same
 * helpers hand documents to an operator, change their state, delete them, group their lines and
 * open windows for carriers, verification, groups and settings. All helpers work through injected
 * stores and services held in readonly fields. The source aggregate is the one mutable piece of
 * state: it is loaded in the constructor and replaced after source configuration. Deletions, state
 * changes and sync marking ask for confirmation first and stop on anything other than Yes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.ATRYBUTY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.USTAWIENIA;
using DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.MAGAZYN.NOSNIKI;
using DorvaTor.View.UPRAWNIENIA;
using DorvaTor.View.USTAWIENIA;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Abstract base whose constructor requires every dependency and builds the document module
    /// from them, so derived view models get working helpers as soon as they are constructed.
    /// </summary>
    public abstract class DokumentyMagazynoweViewModelBase : ViewModelBase, INotifyPropertyChanged
    {
        #region Komendy

        /// <summary>
        /// The getter builds a new command on every read. The command is always executable and
        /// opens the logged-in users window, fed by the document store and the user-by-id lookup.
        /// </summary>
        public ICommand PokazZalogowanychUzytkownikow => new RelayCommand(PokazZalogowanychUzytkownikowExecute, () => true);

        private void PokazZalogowanychUzytkownikowExecute()
        {
            var okno = new ZalogowaneKolektoryViewModel(BazaWydania, MessageService, UzytkownicyPoid);
            WindowService.ShowWindow(okno, "Zalogowani");
        }
        /// <summary>
        /// Enabled only when a document is bound as the command parameter, so a null selection
        /// disables it.
        /// </summary>
        public ICommand PokazWeryfikacjeDokumentu => new RelayCommand<DaneDokumentu>(PokazWeryfikacjeDokumentuExecute, CanPokazWeryfikacjeDokumentuExecute);

        private bool CanPokazWeryfikacjeDokumentuExecute(DaneDokumentu dokument)
        {
            return dokument != null;
        }
        private void PokazWeryfikacjeDokumentuExecute(DaneDokumentu dokument)
        {
            // Covers a direct invocation that skips the can-execute check, showing an error
            // instead of failing on dokument.Id.
            if (dokument == null)
            {
                MessageService.ShowError("Nie ustawiono danych dokumentu do wyszukania weryfikacji");
                return;
            }

            // Lines are fetched for this single document id so the verification window receives
            // the header together with its positions.
            var pozycje = BazaWydania.PobierzPozycjeDokumentowMagazynowych(new List<long> { dokument.Id });
            var okno = new WeryfikacjeViewModel(BazaWydania, MessageService, WindowService);
            okno.UstawObiekt(new WeryfikowanyDokument(dokument,pozycje));
            WindowService.ShowWindow(okno, "Weryfikacje " + dokument.NumerDokumentuZrodla);

        }

      
        #endregion

        #region Zmienne
        protected readonly IBazaUstawien BazaUstawien;
        protected readonly IBazaUstawienPlikowych BazaUstawienPlikowych;
        protected readonly IWindowService WindowService;
        protected readonly IMessageBoxService MessageService;
        protected readonly IBazaDokumentowMagazynowych BazaWydania;
        protected readonly IHistoriaNosniki BazaNosniki;
        /// <summary>
        /// Not readonly because OtworzZarzadzanieZrodlami replaces it after sources are
        /// reconfigured. Imports, display preparation and the stock window read whatever value is
        /// current.
        /// </summary>
        protected AgregatZrodelDokumentowMagazynowych AgregatZrodel;
        protected readonly IBazaKodowKreskowych BazaKodowKreskowych;
        /// <summary>
        /// Private; in this class it is only passed to the module built in the constructor.
        /// </summary>
        private readonly DorvaTor.ModelSTD.SLOWNIKI.IPobieranieSlownikaCore _slowniki;
        /// <summary>
        /// Created once in the constructor from the injected stores and the aggregate current at
        /// that moment. Issuing to an operator and bulk state changes go through it.
        /// </summary>
        protected readonly DorvaTor.ModelSTD.WYDANIA.ModulDokumentowMagazynowych Modul;
        protected readonly DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY.IUzytkownicyPoKodzie UzytkownicyPoKodzie;
        protected readonly DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY.IUzytkownicyPoId UzytkownicyPoid;
        protected readonly IZarzadzanieZrodlamiDokumentow ZarzadzanieZrodlami;
        protected readonly IDefinicjeWydrukowRepository DefinicjeWydrukkow;
        protected readonly IEdycjaDefinicjiWydrukuRepository EdycjaDefinicjiWydruku;
        #endregion

        #region Konstruktor

        /// <summary>
        /// Every dependency is required, and a null one throws ArgumentNullException naming that
        /// parameter. The aggregate is read before Modul is created because the module takes it as
        /// an argument.
        /// </summary>
        public DokumentyMagazynoweViewModelBase(IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych, IWindowService windowService, IMessageBoxService messageService, IBazaDokumentowMagazynowych bazaWydania, IHistoriaNosniki bazaNosniki, IBazaKodowKreskowych bazaKodowKreskowych, DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY.IUzytkownicyPoKodzie uzytkownicyPoKodzie, DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY.IUzytkownicyPoId uzytkownicyPoid, IZarzadzanieZrodlamiDokumentow zarzadzanieZrodlami, DorvaTor.ModelSTD.SLOWNIKI.IPobieranieSlownikaCore slowniki, IDefinicjeWydrukowRepository definicjeWydrukkow, IEdycjaDefinicjiWydrukuRepository edycjaDefinicjiWydruku)
        {
            BazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            BazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            WindowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            MessageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            BazaWydania = bazaWydania ?? throw new ArgumentNullException(nameof(bazaWydania));
            BazaNosniki = bazaNosniki ?? throw new ArgumentNullException(nameof(bazaNosniki));
            BazaKodowKreskowych = bazaKodowKreskowych ?? throw new ArgumentNullException(nameof(bazaKodowKreskowych));
            UzytkownicyPoKodzie = uzytkownicyPoKodzie ?? throw new ArgumentNullException(nameof(uzytkownicyPoKodzie));
            UzytkownicyPoid = uzytkownicyPoid ?? throw new ArgumentNullException(nameof(uzytkownicyPoid));
            ZarzadzanieZrodlami = zarzadzanieZrodlami ?? throw new ArgumentNullException(nameof(zarzadzanieZrodlami));
            _slowniki = slowniki ?? throw new ArgumentNullException(nameof(slowniki));
            DefinicjeWydrukkow = definicjeWydrukkow ?? throw new ArgumentNullException(nameof(definicjeWydrukkow));
            EdycjaDefinicjiWydruku = edycjaDefinicjiWydruku ?? throw new ArgumentNullException(nameof(edycjaDefinicjiWydruku));
            // Read through the parameter, which was already null-checked above.
            AgregatZrodel = zarzadzanieZrodlami.GetAgregat();
            Modul = new DorvaTor.ModelSTD.WYDANIA.ModulDokumentowMagazynowych(bazaUstawien, bazaWydania, bazaNosniki, AgregatZrodel, uzytkownicyPoid,slowniki);
        }

        #endregion
        /// <summary>
        /// Funkcja wyświetlający okno ze zdefiniowanymi źródłami, po zamknięciu aktualizuje aktualny agregat
        /// </summary>
        protected void OtworzZarzadzanieZrodlami()
        {
            // Configuration runs first and the aggregate is re-read afterwards, so changed sources
            // take effect here. A null aggregate throws instead of leaving the field empty.
            ZarzadzanieZrodlami.KonfigurujZrodla();
            AgregatZrodel = ZarzadzanieZrodlami.GetAgregat() ?? throw new Exception("Brak zwróconego agregatu po zarządzaniu ustawieniami źródeł.");
        }
        /// <summary>
        /// Funkcja otwierająca okno z ustawieniami typów nośników
        /// </summary>
        protected void OtworzKonfiguracjeTypowNosnika()
        {
            var okno = new TypyNosnikaViewModel(BazaNosniki, WindowService, MessageService);
            WindowService.ShowWindow(okno, "Typy nośników");
        }
        /// <summary>
        /// Funkcja służąca do zarządzania dostępnymi nośnikami
        /// </summary>
        protected void OtworzKonfiguracjeNosnikow()
        {
            var okno = new ZarzadzanieNosnikamiViewModel(BazaNosniki, WindowService, MessageService,BazaKodowKreskowych);
            WindowService.ShowWindow(okno, "Zarządzanie nośnikami");
        }
        /// <summary>
        /// Funkcja wyśweitlająca dowolny obiekt ekranie w formie property grid z możliwością zapisania zmian
        /// </summary>
        /// <param name="obiekt">Obiekt do edycji</param>
        /// <param name="tytulOkna">Tytuł okna edycji</param>
        /// <param name="czyZapisane">Czy zmiany w obiekcie zostały zapisane</param>
        /// <returns>Obiekt po edycji</returns>
       protected object WyswietlJakoPropertyGrid(object obiekt,string tytulOkna,out bool czyZapisane)
       {
           // Assigned first because an out parameter must be set on every path, including a
           // cancelled dialog.
           czyZapisane = false;
            // The dialog edits an XML-serialised clone, so cancelling leaves the caller's object
            // untouched. The object must therefore survive that serialisation.
            var kopiaObiektu = DorvaTor.ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(obiekt);
            var okno = new UstawieniaWlasciwosciViewModel(kopiaObiektu,MessageService);
            var pokaz = new UstawieniaWlasciwosciView(okno);
            pokaz.Title = tytulOkna;
            // ShowDialog blocks until the window closes, so CzyZapisany is read only after the
            // user has finished.
            pokaz.ShowDialog();
            if (okno.CzyZapisany)
            {
                czyZapisane = true;
                // Returns the edited copy, not the original, so callers must use the return value
                // to see changes.
                return okno.Ustawienia;
            }

            // On cancel the very instance passed in comes back unchanged.
            return obiekt;
       }
        /// <summary>
        /// Uruchamia podgląd nośnika do wybranego dokumentu
        /// </summary>
        /// <param name="dokument">Dokument do wyszukania przypisanego nośnika</param>
        protected void UruchomPodgladNosnikaDoDokumentu(DaneDokumentu dokument)
        {
            // The document must not be null. Three outcomes follow: no carriers shows information,
            // more than one shows an error, and exactly one opens its preview. For example, two
            // carriers report a count of 2.
            var nosnik = BazaNosniki.PobierzNosnikiZZawartosciaDokumentu(dokument.Id);
            if (nosnik == null|| !nosnik.Any())
            {
                MessageService.ShowInformation(
                    $"Nie znaleziono nośników przypisanych do dokumentu: {dokument.NumerDokumentuZrodla}");
                return;
            }

            if (nosnik.Count != 1)
            {
                MessageService.ShowError(
                    $"Nieprawidłowa liczba nośników: {nosnik.Count} dla dokumentu: {dokument.NumerDokumentuZrodla}");
                return;
            }

            // The count is exactly one here, so index 0 is the only carrier.
            UruchomPodgladNosnika(nosnik[0].Nosnik.IdNosnika);
        }
        /// <summary>
        /// Uruchamia podgląd nośnika dla wybranego identyfikatora nośnika
        /// </summary>
        /// <param name="idNosnika">Identyfikator nośnika do podglądu</param>
        protected void UruchomPodgladNosnika(int idNosnika)
        {
            var okno = new PodgladNosnikaViewModel(MessageService,WindowService,  BazaNosniki,BazaWydania, idNosnika);
            WindowService.ShowWindow(okno, "Podgląd nośnika");
        }
        /// <summary>
        /// Funkcja czyszcząca zawartość nośnika
        /// </summary>
        /// <param name="idNosnika">Identyfikator nośnika do wyczyszczenia</param>
        protected void WyczyscNosnik(int idNosnika)
        {
            var obsluga = new ObslugaDokumentowNosnika(BazaNosniki, MessageService);
            // The clearing is attributed to the logged-in user id taken from AdminPrefs.
            obsluga.UruchomCzyszczenieNosnika(idNosnika, AdminPrefs.Instance.GetIdZalogowanego());

        }

       

        /// <summary>
        /// Funkcja służąca do uzupełnienia pobranych dokumentów o dane do wyświetlenia
        /// </summary>
        /// <param name="pobrane">Otrzymana lista</param>
        /// <param name="scenariusze">Lista scenariuszy do uzupełnienia </param>
        protected List<WyswietlonyDokumentMagazynowy> UzupelnijWyswietlaneDokumenty(List<DaneDokumentu> pobrane,List<WartoscSlownikaNazwa> scenariusze)
        {
            // Null or empty input returns a fresh empty list without any lookups, so callers can
            // bind the result directly.
            if (pobrane == null|| !pobrane.Any())
            {
                return new List<WyswietlonyDokumentMagazynowy>();
            }

            var wyswietlane = new List<WyswietlonyDokumentMagazynowy>();
            // Carriers, users and sync states are fetched once for the whole batch. The loop below
            // only matches them in memory.
            var ids = pobrane.Select(x => x.Id).ToList();
            var nosniki = BazaNosniki.PobierzNosnikiPrzypisaneDoWydan(ids);
            // Distinct drops repeated operator ids. For example, documents assigned to operators
            // 5, 5 and 7 query users 5 and 7.
            var operatorzy = pobrane.Select(x => x.IdPrzypisanegoOperatora).Distinct().ToList();
            var uzytkownicy = UzytkownicyPoid.PobierzDaneUzytkownikow(operatorzy);
            var synchronizacje = BazaWydania.PobierzStanSynchronizacji(ids);
#region Konfiguracja wyswietlanych obiektow

            foreach (var pobrany in pobrane)
            {
                var nowe = new WyswietlonyDokumentMagazynowy(pobrany);
                // An id of zero or less means no assigned operator and leaves the field null. An
                // id missing from the fetched users also yields null.
                nowe.PrzypisanyOperator = pobrany.IdPrzypisanegoOperatora > 0 ?uzytkownicy.FirstOrDefault(x => x.ID == pobrany.IdPrzypisanegoOperatora): null;
                // The source reference is resolved from the aggregate current at call time.
                nowe.ReferencjaZrodla = AgregatZrodel.GetReferencja(pobrany.IdZrodla);
                // Documents absent from the carrier dictionary, or mapped to a null or empty list,
                // keep NazwyNosnikow unset.
                if (nosniki.Keys.Contains(pobrany.Id))
                {
                    var nos = nosniki[pobrany.Id];
                    if (nos!=null&& nos.Any())
                    {
                        var nazwy = nos.Select(x => x.Nazwa).ToList();
                        // Carrier names are joined into one string, with ", " passed as the
                        // separator.
                        nowe.NazwyNosnikow = Laczenie.ZlaczStringi(nazwy, ", ");
                    }

                   
                }

                // Without a scenario list the field stays unset. With one, an unknown
                // IdScenariusza gives null.
                if (scenariusze!=null&& scenariusze.Any())
                {
                    nowe.Scenariusz = scenariusze.FirstOrDefault(x => x.ID == pobrany.IdScenariusza);
                }

                // The first sync state whose document id matches is used, and no match leaves
                // null.
                nowe.Synchronizacja =
                    synchronizacje.FirstOrDefault(x => x.IdDokumentu == nowe.Dokument.Id);
               
                wyswietlane.Add(nowe);
            }

#endregion

            return wyswietlane;
        }
        /// <summary>
        /// Funkcja służąca do wydawania dokumentów na operatora uruchamiająca pobranie danych operatora
        /// </summary>
        /// <param name="idDokumentow">Identyfikatory dokumentów do wydania</param>
        /// <param name="ustawienia">Ustawienia aktualnego profilu</param>
        protected void WydajDokumentyNaOperatora(List<long> idDokumentow,UstawieniaWydaniaNaOperatora ustawienia)
        {
            // A null result means the user cancelled or no operator was available, and nothing is
            // issued.
            var operatoronanka = PokazWyborOperatora(ustawienia);
            if (operatoronanka == null)
            {
                return;
            }

            try
            {
                // The chosen operator's id is passed together with the logged-in user id.
                Modul.WydajNaOperatora(idDokumentow, operatoronanka.ID,AdminPrefs.Instance.GetIdZalogowanego());
            }
            catch (Exception e)
            {
                // Errors are logged and shown but not rethrown, so the method returns normally
                // either way.
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
            }
        }
        /// <summary>
        /// Funkcja wyświetlająca proces wyboru operatora
        /// </summary>
        /// <param name="ustawienia">Ustawienia aktualnego profilu</param>
        protected DorvaTor.ModelSTD.UZYTKOWNICY.DaneUzytkownika PokazWyborOperatora(UstawieniaWydaniaNaOperatora ustawienia)
        {
            // Barcode scanning wins when both options are set. Manual choice is tried only when
            // scanning is off, and with neither option set the method throws.
            if (ustawienia.SkanujKodEan)
            {
                var pobierz = new UzytkownikAutoryzacjaPoKodzie(WindowService, UzytkownicyPoKodzie);
                return pobierz.Autoryzuj();
            }

            if (ustawienia.WybierajRecznie)
            {
                // Manual choice is limited to one permission group, so a group id of zero or less
                // throws before any users are listed.
                if (ustawienia.IdGrupyUprawnien <= 0)
                {
                    throw new Exception("Wymagane jest podanie identyfikatora grupy uprawnień w ustawieniach wydawania. ");
                }
                var uzytkownicy = UzytkownicyPoid.PobierzDaneUzytkownikowZGrupy(ustawienia.IdGrupyUprawnien);
                // An empty group shows an error and returns null, which WydajDokumentyNaOperatora
                // treats like a cancellation.
                if (uzytkownicy==null|| !uzytkownicy.Any())
                {
                    MessageService.ShowError($"Brak użytkowników przypisanych do grupy uprawnień o id: {ustawienia.IdGrupyUprawnien}");
                    return null;
                }
                // Each user becomes a choice labelled with first name, a space, surname, a line
                // break, then login.
                var obiektyDoWyboru = uzytkownicy.Select(x=>new ObiektDoWyboru()
                {
                    Obiekt = x,
                    NazwaWyswietlana = x.Imie +" "+x.Nazwisko+Environment.NewLine+x.Login
                }).Cast<IObiektDoWyboru>().ToList();
                var okno = new WybierzObiektViewModel("Wybierz operatora",obiektyDoWyboru);
                WindowService.ShowWindow(okno, "Wybór operatora");
                if (!okno.CzyZapisany)
                {
                    return null;
                }

                // The selected object is one of the ObiektDoWyboru built above, whose Obiekt holds
                // a DaneUzytkownika, so both casts match what was put in.
                return (DorvaTor.ModelSTD.UZYTKOWNICY.DaneUzytkownika)((ObiektDoWyboru)okno.WybranyObiekt).Obiekt;
            }
            throw new Exception("Nie wybrano żadnego sposobu wyboru operatora w ustawieniach wydawania");

        }
        /// <summary>
        /// Funkcja służąca do zmiany stanu pojedynczego dokumentu
        /// </summary>
        /// <param name="idDokumentu">Identyfikator dokumentu do zmiany</param>
        /// <returns>Informacja czy zmiana została uruchomiona</returns>
        protected bool ZmienStanDokumentu(long idDokumentu)
        {
            // Wraps the single id in a list and reuses the bulk path, including its dialogs.
            return ZmienStanDokumentow(new List<long> {idDokumentu});
        }
        /// <summary>
        /// Funkcja służąca do zmiany stanu dokumentów
        /// </summary>
        /// <param name="idDokumentow">Lista dokumentów do zmiany stanu </param>
        /// <returns>Czy uruchomiono zmianę</returns>
        protected bool ZmienStanDokumentow(List<long> idDokumentow)
        {
            // A null or empty selection shows an error and returns false without touching the
            // store.
            if (idDokumentow==null|| !idDokumentow.Any())
            {
                MessageService.ShowError("Nie wybrano dokumentów do zmiany stanu.");
                return false;
            }

            // The dialog is driven by the first distinct state and the first distinct document
            // kind among the fetched documents. With mixed states, only the first one met decides
            // the warning and the allowed targets. If no documents come back, First throws.
            var dokumenty = BazaWydania.PobierzDokumentyMagazynowe(idDokumentow);
            var rozne = dokumenty.Select(x => x.Stan).Distinct().ToList();
            var sprawdzenie = rozne.First();
            // These states mean a collector may be working on the document, so an extra Yes is
            // required before continuing.
            if (sprawdzenie == StanDokumentu.WydaneNaOperatora || sprawdzenie == StanDokumentu.Kompletowane || sprawdzenie == StanDokumentu.Pakowane)
            {
                if (MessageService.ShowQuestion("Dokumenty ze statusem wydania na operatora mogą być w tej chwili przetwarzane  na kolektorze. Czy na pewno chcesz zmienić stan?") != System.Windows.MessageBoxResult.Yes)
                {
                    return false;
                }
            }
            var rodzaj = dokumenty.Select(x => x.Rodzaj).Distinct().First();
            // Allowed targets depend on both current state and kind. If none are available, the
            // method shows an error and returns false.
            var mozliwe = StanDokumentuHelpers.GetMozliweStany(sprawdzenie, rodzaj);
            if (mozliwe == null || !mozliwe.Any())
            {
                MessageService.ShowError("Brak możliwych statusów do zmiany dla dokumentow");
                return false;
            }

            // The user picks from the allowed states with the first one preselected. The choice
            // arrives as Enum in the out variable and is cast back to StanDokumentu.
            if (!MessageService.ShowWlasny("Wybierz status na jaki chcesz zmienić", "Zmiana statusu", string.Empty,
                mozliwe.Cast<Enum>().ToList(), mozliwe.First(), out var poczekalnia))
            {
                return false;
            }

            try
            {
                // One call applies the chosen state to every selected id and records the logged-in
                // user. The method returns true only when that call completes without an
                // exception.
                Modul.ZmienStanDokumentowZbiorczo(idDokumentow, (StanDokumentu)poczekalnia, 0,AdminPrefs.Instance.GetIdZalogowanego());
                return true;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
                return false;
            }
        }
        /// <summary>
        /// Ogólna funkcja służąca importowaniu dokumentów z źródeł
        /// </summary>
        /// <param name="rodzaj">Typ dokumentu do importowania</param>
        /// <returns>Zaimportowane dokumenty</returns>
        protected List<DaneDokumentu> Importuj(RodzajDokumentu rodzaj)
        {
            // Ids from all sources are collected. A source that throws has its error shown and the
            // loop moves on, so one failing source does not block the others.
            var idList = new List<long>();
            foreach (var zrodlo in AgregatZrodel.Zrodla)
            {
                var importDokumentow = new PobieranieDokumentowMagazynowychService(BazaWydania, zrodlo,BazaUstawien);
                try
                {
                    var zaimportowane = importDokumentow.ImportujDokumenty(rodzaj);
                    if (zaimportowane.Any())
                    {
                        idList.AddRange(zaimportowane);
                    }
                }
                catch (Exception e)
                {
                    WyswietlenieBleduService.Wyswietl(e);
                }
            }

            // With nothing imported, no database read is made and an empty list is returned.
            if (!idList.Any())
            {
                return new List<DaneDokumentu>();
            }
            // Documents are re-read by id so callers get the stored records rather than the bare
            // import ids.
            return BazaWydania.PobierzDokumentyMagazynowe(idList);
        }
        /// <summary>
        /// Funkcja służąca do usuwania pojedynczego dokumentu
        /// </summary>
        /// <param name="dokument">Dokument do usunięcia</param>
        /// <returns>Inormacja czy usuwanie zostało uruchomione</returns>
        protected bool UsunDokument(DaneDokumentu dokument)
        {
            // Unlike the list variant, a null argument throws instead of showing a message.
            if (dokument == null)
            {
                throw new ArgumentNullException(nameof(dokument));
            }
            // Two confirmations are possible: one for deletion itself, and a second only when the
            // document is on a carrier. Declining either returns false without deleting.
            if (MessageService.ShowQuestion($"Czy usunąć wybrany dokument {dokument.NumerDokumentuZrodla} ze statusem {dokument.Stan.GetOpisAlboWartosc()}?", "Usuwanie") != System.Windows.MessageBoxResult.Yes)
            {
                return false;
            }
            var nosniki = BazaNosniki.PobierzNosnikiPrzypisaneDoWydan(new List<long> { dokument.Id });
            if (nosniki != null && nosniki.Any())
            {
                if (MessageService.ShowQuestion($"Dokument {dokument.NumerDokumentuZrodla} jest przypisany do nośnika. Czy na pewno chcesz go usunąć?", "Usuwanie", System.Windows.MessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
                {
                    return false;
                }
            }

            // True is returned only after the delete call has been made.
            BazaWydania.UsunDokumentMagazynowy(dokument.Id);
            return true;

        }
        /// <summary>
        /// Funkcja służąca do usuwania dokumentów
        /// </summary>
        /// <param name="idDokumentow">Identyfikatory dokumentów do usunięcia</param>
        protected bool UsunDokumenty(List<long> idDokumentow)
        {
            if (idDokumentow==null|| !idDokumentow.Any())
            {
                MessageService.ShowError("Zaznacz wydania, które mają być usunięte.,");
                return false;
            }

            // The question shows how many ids were selected; for example, three selected documents
            // show 3.
            if (MessageService.ShowQuestion($"Czy na pewno chcesz usunąć wydania: {idDokumentow.Count}", "Usuwanie") != System.Windows.MessageBoxResult.Yes)
            {
                return false;
            }
            // Any carrier assignment among the selected ids triggers a single shared question for
            // the whole batch.
            var nosniki = BazaNosniki.PobierzNosnikiPrzypisaneDoWydan(idDokumentow);
            if (nosniki != null && nosniki.Any())
            {
                if (MessageService.ShowQuestion("Niektóre dokumenty są przypisane do nośników. Czy na pewno chcesz je usunąć?", "Usuwanie", System.Windows.MessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
                {
                    return false;
                }
            }

            BazaWydania.UsunDokumentyMagazynowe(idDokumentow);
            return true;
        }
        /// <summary>
        /// Funkcja służąca do grupowania pozycji w jeden indeks
        /// </summary>
        /// <param name="pozycje">Pozycje do pogrupowania </param>
        protected List<ZgrupowanaPozycjaDokumentuMagazynowego> ZgrupujPozycje(List<PozycjaDokumentuMagazynowego> pozycje)
        {
            // Null or empty input returns a fresh empty list.
            if (pozycje==null|| !pozycje.Any())
            {
                return new List<ZgrupowanaPozycjaDokumentuMagazynowego>();
            }
            var wyjscie = new List<ZgrupowanaPozycjaDokumentuMagazynowego>();
            // Lines merge when both source product id and base unit match, and groups keep the
            // order of first appearance. For example, A/szt, B/kg, A/szt give two groups, and the
            // second A line joins the first group through Dodaj. The search is linear for each
            // line.
            foreach (var pozycja in pozycje)
            {
                var grupowana = wyjscie.FirstOrDefault(x =>
                    x.IdTowaruZrodla == pozycja.IdTowaruZrodla &&
                    x.JednostkaMiaryPodstawowa == pozycja.JednostkaMiaryPodstawowa);
                if (grupowana == null)
                {
                    // The first line with a new key seeds its group.
                    var nowa = new ZgrupowanaPozycjaDokumentuMagazynowego( pozycja);
                    wyjscie.Add(nowa);
                }
                else
                {
                    grupowana.Dodaj(pozycja);
                }
            }

            return wyjscie;
        }

       
        /// <summary>
        /// Funkcja otwierająca definiowanie grup
        /// </summary>
        /// <param name="rodzaj">Rodzaj ustawień</param>
        protected void KonfiguracjaGrupWarunkow(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia rodzaj)
        {
            // The conditions source is built for the given settings kind, so each kind has its own
            // group definitions.
            var okno = new DefiniowanieGrupWarunkowViewModel(
                new DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ZrodloWarunkowWydania(WindowService, BazaUstawien,
                    MessageService, rodzaj), MessageService, WindowService);
            WindowService.ShowWindow(okno, "Definicje grup");
        }
        /// <summary>
        /// Wyświetlanie grup do których należy dokument
        /// </summary>
        protected void PokazGrupyDokumentu(DaneDokumentu dokument)
        {
            // The document must not be null. The document and its lines form the attribute source
            // that the group conditions are evaluated against.
            var pozycje = BazaWydania.PobierzPozycjeDokumentowMagazynowych(new List<long> {dokument.Id});
            var zrodlo = new ZrodloAtrybutuMagazyn(dokument, pozycje);
            // Group definitions come from the current profile's settings, so the result can differ
            // between profiles.
            var definicjeGrup = BazaUstawien.PobierzUstawienieAktualnegoProfilu<GrupyWarunkowWydaniaUstawienia>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DefinicjeGrupWydania);
            var grupy = definicjeGrup.Grupy;
            var spelnione = new AtrybutyWarunkoweMagazynService();
            // Only the groups whose conditions this document satisfies are kept.
            var zawodne = spelnione.FiltrujSpelnione(grupy, zrodlo);
            if (!zawodne.Any())
            {
                MessageService.ShowInformation("Dokument nie należy do żadnej ze zdefiniowanych  grup.");
                return;
            }

            var nazwy = zawodne.Select(x => x.NazwaGrupy).ToList();
            // The message shows the count and then each group name on its own line; for example, 2
            // followed by two names.
            MessageService.ShowInformation("Dokument należy do grup: "+zawodne.Count+Environment.NewLine +Laczenie.ZlaczStringiEnter(nazwy));
        }
        /// <summary>
        /// Funkcja ustawia wydanie do synchronizacji
        /// </summary>
        protected void UstawDokumentDoSynchronziacji(DaneDokumentu dokument)
        {
            // Anything other than Yes leaves the document unchanged.
            if (MessageService.ShowQuestion("Czy ustawić status dokumentu "+dokument.NumerDokumentuZrodla+ " do synchronizacji?") !=
                System.Windows.MessageBoxResult.Yes)
            {
                return;
            }

            // The change is attributed to the logged-in user id from AdminPrefs.
            BazaWydania.UstawWydanieDoSynchronizacji(dokument.Id, AdminPrefs.Instance.GetIdZalogowanego());
        }

        /// <summary>
        /// Wyświetlenie okna stanów magazynowych
        /// </summary>
        protected void WyswietlStanyTowaru()
        {
            // The stock window receives the aggregate current at call time.
            var okno = new StanyTowaruViewModel(BazaWydania, MessageService, AgregatZrodel);
            WindowService.ShowWindow(okno, "Stany towaru");
        }

        /// <summary>
        /// Loads the current profile's API parameters and edits a clone in the property grid. Only
        /// on save is the edited object written back, as an XML string under the same settings
        /// kind. The following notice tells the user the API must be restarted.
        /// </summary>
        protected void WyswietlParametryApi()
        {
            ParametryApi ustawienie = BazaUstawien.PobierzUstawienieAktualnegoProfilu<ParametryApi>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorParametryApi);
            bool czyZapisane;
            var zapisanie = WyswietlJakoPropertyGrid(ustawienie, "Parametry API", out czyZapisane);
            if (czyZapisane)
            {
                BazaUstawien.AktualizujUstawieniaAktualnegoProfilu(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorParametryApi,SerializacjaXml.SerializeObjectToString(zapisanie));
                MessageService.ShowInformation("Aby ustawienia zostały użyte na serwerze należy zrestartować API.");
            }
        }
        protected void WyswietlParametryKolektora()
        {
            var ustawienia = BazaUstawien.PobierzUstawienieAktualnegoProfilu<ParametryKolektora>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorParametry);
            bool zmienione;
            // Editing and saving are done by the EdytujJakoPropertyGrid extension, which receives
            // the settings kind and the store. Its out flag drives the relogin notice.
            this.EdytujJakoPropertyGrid<ParametryKolektora>(
               "Parametry kolektora", 
                    DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.KolektorParametry,
                BazaUstawien, MessageService,
                out zmienione);
            if (zmienione)
            {
                MessageService.ShowInformation("Aby ustawienia były dostępne na kolektorze użytkownik musi się przelogować.");
            }
        }

        protected void WyswietlUstawieniaDrukarek()
        {
            var ustawienia = BazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWydrukuEtykiet>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.WydaniaUstawieniaDrukarek);
            bool zmienione;
            // Same flow as the collector parameters, but for label printer settings, followed by a
            // program restart notice when they change.
            this.EdytujJakoPropertyGrid<UstawieniaWydrukuEtykiet>(
                "Ustawienia drukarek",
                DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.WydaniaUstawieniaDrukarek,
                BazaUstawien, MessageService,
                out zmienione);
            if (zmienione)
            {
                MessageService.ShowInformation("Aby ustawienia były dostępne należy zrestartować program.");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call lets this run safely with no subscribers.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> wlasciwosc)
        {
            // The lambda body must be a member access; for example, () => Nazwa raises "Nazwa".
            // Any other expression makes the cast throw InvalidCastException.
            OnPropertyChanged(new PropertyChangedEventArgs(((MemberExpression)wlasciwosc.Body).Member.Name));
        }

        protected void TriggerPropertyChanged<T>(Expression<Func<T>> wlasciwosc)
        {
            // Goes through the same expression path, so the same member-access rule applies.
            OnPropertyChanged(wlasciwosc);
        }
    }
}
