/*
 * Part of the Subiekt nexo documents panel view model. It exports a document found by a scanned
 * original number and prepares shipping labels either one per selected document or as one combined
 * label for several documents. It also opens the settings windows for the connection, the Sfera
 * user, downloaded documents, visibility, printing, methods and processing. Each command property
 * builds a new RelayCommand on every read, and most can-execute checks depend on
 * CzyJestPolaczenieDoSubiektNexo. Export paths select documents, determine a method with
 * WyznaczenieMetodyEksportu, then call Eksportuj or EksportujPolaczony with the shared service and
 * settings fields. Settings windows update those fields only when their view model reports
 * CzyZapisany, and OdswiezUstawieniaPolaczenia replaces _setPolaczenia and _subiekt, so later
 * calls use the new connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Input;
using DorvaTor.External.Allegro;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.KOPIOWANIE;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.ATRYBUTY;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.KONFIGURACJA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.VIEWMODEL;
using ModelEnums = DorvaTor.Model.COMON.ENUMS;
using STDEnums = DorvaTor.ModelSTD.COMMON.ENUMS;
using ModelInterfaces = DorvaTor.Model.INTERFEJSY;
using VIEW = DorvaTor.SUBIEKT_NEXO.VIEW.DokumentySubiektNexoViewModel;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Exports the single document matching NumerSzukanegoOryginalu. Each early return (no
        /// number, no match, several matches, no method) shows a message and leaves the number in
        /// place. Only a completed export refreshes the list and clears the number.
        /// </summary>
        public void EksportDokumentuPoNumerzeOryginalu()
        {
            if (string.IsNullOrWhiteSpace(this.NumerSzukanegoOryginalu))
            {
                // Stops before querying, so an empty or whitespace-only number never reaches the
                // service.
                this._messageService.Show("Wprowadź najpierw numer dokumetu", "Eksport po skanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            RodzajDatySubiektNexo rodzajDaty = RodzajDatySubiektNexo.Utworzenia;
            // The date kind is parsed from the filter name stored as text in FiltryAplikacji, and
            // the TryParse return value is not checked.
            Enum.TryParse<RodzajDatySubiektNexo>(this.FiltryAplikacji.SubiektNexoWybranyRodzajDaty, out rodzajDaty);
            // Starts from the import settings only (document types and statuses), then adds the
            // scanned original number and the current document id restriction.
            ParametryWyszukiwaniaSubiektNexo parametry = GetParametryWyszukiwaniaZUstawienBezFiltrow();
            parametry.NumerOryginalu = this.NumerSzukanegoOryginalu;
            parametry.IdDokumentow = this._ograniczenieIdDokumentow;
            // Both date bounds are passed as DateTime.MinValue, together with the custom-field
            // display and address options from the import parameters.
            List<DokumentSubiektNexo> dokumenty = this._subiekt.PobierzDokumenty(rodzajDaty, DateTime.MinValue, DateTime.MinValue, parametry, this._parametryImportu.WyswietlajPolaWlasne, this._parametryImportu.WyborAdresu);
            if (dokumenty == null || dokumenty.Any() == false)
            {
                this._messageService.Show("Brak dokumentu o numerze " + this.NumerSzukanegoOryginalu + " lub dany typ dokumentu nie jest wspierany / pobierany", "Eksport po skanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // The list passes through FiltrujUzupelnijPobraniaNadania before the count check, so
            // the count below is taken after that call.
            this.FiltrujUzupelnijPobraniaNadania(dokumenty);
            // Several matches export nothing. For example, two documents sharing an original
            // number produce a message with a header line plus one line per document, showing each
            // full internal number and creation date.
            if (dokumenty.Count > 1)
            {
                StringBuilder message = new StringBuilder();
                message.AppendLine("Wykryto wiele dokumentów o podanym numerze: " + NumerSzukanegoOryginalu + ".");
                foreach (var dokument in dokumenty)
                {
                    message.AppendLine(string.Format("Numer: {0}, data utworzenia: {1}", dokument.NumerWewnetrznyPelny, dokument.NaglowekUtworzono));
                }
                this._messageService.Show(message.ToString(), "Eksport po skanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // The method is chosen from the single document's selection data, and Brak ends the
            // scan with a message instead of exporting.
            var metoda = this.WyznaczenieMetodyEksportu(dokumenty[0].GetDaneDoWyboruMetody(), dokumenty[0]);
            if (metoda == STDEnums.MetodaEksportuEnum.Brak)
            {
                this._messageService.Show("Brak wyznaczonej metody eksportu", "Eksport po skanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Scan export always runs with edit mode off. The pre-export hooks come from
            // _przedEksportem and _setKompletacja, and the label preparation comes from
            // GetPrzygotowanielistu for the chosen method.
            this.Eksportuj(dokumenty[0], false,this._historia, metoda, this._subiekt, this._ustawieniaPoEksporcie, this._messageService, this._przedEksportem, this._setKompletacja.UruchamiajPrzedEksportem, this._przedEksportem.WstepnePrzygotowanieListu, this.GetPrzygotowanielistu(metoda));

            // With this option on, the number is cleared before the list refresh instead of only
            // after it, so the refresh sees an empty NumerSzukanegoOryginalu.
            if (this._ustawieniaPoEksporcie.PobierajWszystkieDokumentyPoLiscieZeSkanu)
            {
                this.NumerSzukanegoOryginalu = string.Empty;
            }

            // The list is reloaded only when the download command could run. The number is cleared
            // afterwards in either case.
            if (this.CanPobierzDokumentyExecute())
            {
                this.PobierzDokumentyExecute();
            }
            this.NumerSzukanegoOryginalu = string.Empty;
        }

        /// <summary>
        /// Builds search parameters from the import settings alone. Document types are included
        /// only when OgraniczPobieraneDokumenty is set, and status ids only when both the status
        /// option and the version feature are on. Otherwise empty lists are passed.
        /// </summary>
        private ParametryWyszukiwaniaSubiektNexo GetParametryWyszukiwaniaZUstawienBezFiltrow()
        {
            var typyDokumentow = this._parametryImportu.OgraniczPobieraneDokumenty ? this._parametryImportu.PobieraneDokumenty : new List<string>();
            var statusy = this._parametryImportu.PobierajTylkoZeStatusami && DorvaTor.Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoFiltrowanieStatusow
                ? this._parametryImportu.PobierajTylkoZeStatusamiStatusy.Select(x => x.Id).ToList() : new List<int>();
            return new ParametryWyszukiwaniaSubiektNexo
                { TypyDokumentow = typyDokumentow, IdStatusow = statusy };
        }

        #region Widoczność pól
        /// <summary>
        /// A new command object is returned on every read, and it is always enabled.
        /// </summary>
        public ICommand OtworzKonfiguracjeUstawienWidocznosci
        {
            get { return new RelayCommand(OtworzKonfiguracjeUstawienWidocznosciExecute, CanOtworzKonfiguracjeUstawienWidocznosciExecute); }
        }

        public bool  CanOtworzKonfiguracjeUstawienWidocznosciExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the visibility window on the same UstawieniaWidocznosci object, which is written
        /// to the file store only when the window reports a save.
        /// </summary>
        public void OtworzKonfiguracjeUstawienWidocznosciExecute()
        {
            WidocznoscPolSubiektNexoViewModel vm = new WidocznoscPolSubiektNexoViewModel(this.UstawieniaWidocznosci);
            this._windowService.ShowWindow(vm, "SUBIEKT NEXO -> USTAWIENIA WIDOCZNOŚCI");
            if (vm.CzyZapisany)
            {
                this._bazaUstawienPlikowych.DoPliku(this.UstawieniaWidocznosci);
            }
        }
        #endregion

        #region Ustawienia wyszukiwanie po PW
        /// <summary>
        /// Enabled only when the version feature for label search by custom field content is on.
        /// </summary>
        public ICommand OtworzUstawieniaWyszukiwaniaPoPoluWlasnym {
            get { return new RelayCommand(OtworzUstawieniaWyszukiwaniaPoPoluWlasnymExecute, () => AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoListPoZawartosciPolaWlasnego); }
        }

        /// <summary>
        /// On save, the field is reloaded from _bazaUstawien for the current profile rather than
        /// taken from the window's view model.
        /// </summary>
        public void OtworzUstawieniaWyszukiwaniaPoPoluWlasnymExecute()
        {
            UstawieniaWyszukiwaniaWPoluSubiektNexoViewModel vm = new UstawieniaWyszukiwaniaWPoluSubiektNexoViewModel(this._bazaUstawien, this._windowService, this._messageService, this._subiekt);
            this._windowService.ShowWindow(vm, "List po PW");
            if (vm.CzyZapisany)
            {
                this._ustawieniaWyszukiwaniaWPolu = this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWyszukiwaniaWPoluSubiektNexo>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektNexoWyszukiwanieWPolu);
            }
        }

        #endregion

        #region Listy 

        /// <summary>
        /// Separate labels for each selected document, edit mode off, enabled only while connected.
        /// </summary>
        public ICommand PrzygotujListyZbiorczo
        {
            get { return new RelayCommand(() => { PrzygotujOsobneListyZbiorczo(false); }, () => (this.CzyJestPolaczenieDoSubiektNexo)); }
        }

        /// <summary>
        /// Same batch as above with edit mode on.
        /// </summary>
        public ICommand PrzygotujListyZbiorczoEdycja
        {
            get { return new RelayCommand(() => { PrzygotujOsobneListyZbiorczo(true); }, () => (this.CzyJestPolaczenieDoSubiektNexo)); }
        }

        /// <summary>
        /// Exports each selected document as its own shipment. In WyborPrzyEksporcie mode the
        /// method is chosen per document. Otherwise one method is chosen for the whole batch from a
        /// summary text such as "Eksport zbiorczy. Ilość: 3" and the first document. An error is
        /// shown, and unless it came from the last document, the user may stop the rest. Documents
        /// already exported stay exported.
        /// </summary>
        public void PrzygotujOsobneListyZbiorczo(bool czyEdycja)
        {
            List<DokumentSubiektNexo> dokumenty = this.GetZaznaczoneDokumenty();
            if (dokumenty.Any() == false)
            {
                this._messageService.Show("Najpierw zaznacz dokumenty.", "Przygotowanie listów", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            if (this.FiltryAplikacji.SubiektNexoWybranyRodzajUruchomienia == ModelEnums.RodzajUruchomieniaEksportu.WyborPrzyEksporcie)
            {
                // Per-document mode: each iteration determines its own method from that document's
                // selection data, so documents in one batch can use different methods.
                for (int offset = 0; offset < dokumenty.Count; offset++)
                {
                    try
                    {
                        var metoda = this.WyznaczenieMetodyEksportu(dokumenty[offset].GetDaneDoWyboruMetody(), dokumenty[offset]);
                        this.Eksportuj(dokumenty[offset], czyEdycja,this._historia, metoda, this._subiekt, this._ustawieniaPoEksporcie, this._messageService, this._przedEksportem, this._setKompletacja.UruchamiajPrzedEksportem, this._przedEksportem.WstepnePrzygotowanieListu, this.GetPrzygotowanielistu(metoda));
                    }
                    catch (Exception ex)
                    {
                        WyswietlenieBleduService.Wyswietl(ex);
                        // No question is asked after the last document because nothing is left.
                        // With 3 documents, a failure at offset 2 only shows the error, while a
                        // failure at offset 0 or 1 asks whether to continue.
                        if (offset < dokumenty.Count - 1)
                        {
                            if (this._messageService.Show(
                                "Podczas eksportu zbiorczego w dokumencie " + dokumenty[offset].NumerWewnetrznyPelny +
                                " wystąpił błąd. Czy chcesz kontynuować eksport dla pozostałych dokumentów?",
                                "Listy zbiorcze", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                            {
                                // Answering No skips every document after the failing one.
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // The method is chosen once for the batch. dokumenty[0] exists because the empty
                // selection returned earlier.
                var metoda = this.WyznaczenieMetodyEksportu(string.Format("Eksport zbiorczy. Ilość: {0}", dokumenty.Count), dokumenty[0]);
                // Brak aborts the whole batch before any document is exported.
                if (metoda == STDEnums.MetodaEksportuEnum.Brak)
                {
                    this._messageService.Show("Aby uruchomić eksport należy wybrać metodę eksportu", "Przygotowanie listów", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                for (int offset = 0; offset < dokumenty.Count; offset++)
                {
                    try
                    {
                        // Every document uses the same method, and a label preparation is obtained
                        // from GetPrzygotowanielistu on each iteration.
                        this.Eksportuj(dokumenty[offset], czyEdycja, this._historia, metoda, this._subiekt, this._ustawieniaPoEksporcie, this._messageService, this._przedEksportem, this._setKompletacja.UruchamiajPrzedEksportem, this._przedEksportem.WstepnePrzygotowanieListu, this.GetPrzygotowanielistu(metoda));
                    }
                    catch (Exception ex)
                    {
                        WyswietlenieBleduService.Wyswietl(ex);
                        if (offset < dokumenty.Count - 1)
                        {
                            if (this._messageService.Show(
                                    "Podczas eksportu zbiorczego w dokumencie " + dokumenty[offset].NumerWewnetrznyPelny +
                                    " wystąpił błąd. Czy chcesz kontynuować eksport dla pozostałych dokumentów?",
                                    "Listy zbiorcze", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One label covering all selected documents, edit mode off, enabled only while connected.
        /// </summary>
        public ICommand PrzygotujListDlaPolaczonynych
        {
            get { return new RelayCommand(() => { PrzygotujJedenListDlaWieluDokumentow(false); }, () => (this.CzyJestPolaczenieDoSubiektNexo)); }
        }

        /// <summary>
        /// Same combined label with edit mode on.
        /// </summary>
        public ICommand PrzygotujListDlaPolaczonynychEdycja
        {
            get { return new RelayCommand(() => { PrzygotujJedenListDlaWieluDokumentow(true); }, () => (this.CzyJestPolaczenieDoSubiektNexo)); }
        }

        /// <summary>
        /// Joins all selected documents, in selection order, into one DokumentZbiorczySubiektNexo
        /// and exports it as a single shipment through EksportujPolaczony, which also receives the
        /// window service and connection settings.
        /// </summary>
        public void PrzygotujJedenListDlaWieluDokumentow(bool czyEdycja)
        {
                List<DokumentSubiektNexo> dokumenty = this.GetZaznaczoneDokumenty();
                if (dokumenty.Any() == false)
                {
                    this._messageService.Show("Zaznacz dokumenty, aby utworzyć list zbiorczy.", "Przygotowanie listu zbiorczego", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                DokumentZbiorczySubiektNexo dokument = new DokumentZbiorczySubiektNexo(this._bazaUstawien);
                foreach (var dok in dokumenty)
                {
                    dokument.DodajDokument(dok);
                }

                // The method is chosen from the main document's shipping address as text, paired
                // with the merged document instead of any single source document.
                var metoda = this.WyznaczenieMetodyEksportu(dokument.Glowny.GetAdresDoWysylki().GetString(), dokument.Zlaczony);
                this.EksportujPolaczony(dokument, czyEdycja, this._historia, metoda, this._subiekt, this._ustawieniaPoEksporcie, this._messageService, this._windowService, this._setPolaczenia);
        }
        #endregion

        #region Konfiguracja po połączeniu

        public ICommand UstawieniaBazy
        {
            get { return new RelayCommand(this.UstawieniaBazyExecute, () => true); }
        }

        /// <summary>
        /// Reads the saved connection configuration, edits it in a modal window, and reconnects
        /// through OdswiezUstawieniaPolaczenia only if the window reports a save.
        /// </summary>
        public void UstawieniaBazyExecute()
        {
            var bazaUstawien = DorvaTor.Model.SubiektNexo.USTAWIENIA.KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();
            Baza bazaModel = new Baza(bazaUstawien);
            DorvaTor.VIEWMODEL.UstawieniaBazyVIEWModel ustawieniaBazyViewModel = new DorvaTor.VIEWMODEL.UstawieniaBazyVIEWModel(bazaModel);
            // Sets the help identifier shown by the connection settings window.
            ustawieniaBazyViewModel.UstawIdPomocy("subiekt-nexo-ust-polaczenia");
            DorvaTor.VIEW.UstawieniaBazyVIEW okno = new DorvaTor.VIEW.UstawieniaBazyVIEW(ustawieniaBazyViewModel);
            okno.ShowDialog();
            if (ustawieniaBazyViewModel.CzyZapisany)
            {
                this.OdswiezUstawieniaPolaczenia();
            }
        }

        /// <summary>
        /// Re-reads the connection settings and replaces the service before testing, so every later
        /// call uses the new configuration. If no settings are entered, the test is skipped and the
        /// connection flag keeps its previous value. When the flag ends false, the user may reopen
        /// configuration, and each saved attempt comes back here, repeating until a connection
        /// succeeds or the user declines.
        /// </summary>
        private void OdswiezUstawieniaPolaczenia()
        {
            this._setPolaczenia = DorvaTor.Model.SubiektNexo.USTAWIENIA.KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();
            this._subiekt = new SubiektNexoService(this._setPolaczenia);
            if (this._setPolaczenia.CzyWprowadzoneUstawienia)
            {
                try
                {
                    // The test result is stored before PobierzFiltryZSubiekta runs, because that
                    // method returns immediately while the flag is false.
                    this.CzyJestPolaczenieDoSubiektNexo = this._subiekt.TestujPolaczenie();
                    this.PobierzFiltryZSubiekta();
                    // Starts Sfera when CzyWlaczonaSfera is set. PobierzFiltryZSubiekta can also
                    // start it under its own automatic-reservation conditions.
                    if (this.CzyWlaczonaSfera)
                    {
                        UruchomSfere();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the test, the filter loading or the Sfera start is logged and
                    // shown, and it marks the panel disconnected, which disables the
                    // connection-bound commands.
                    Loger.Instance.ZalogujBlad(ex);
                    WyswietlenieBleduService.Wyswietl(ex);
                    this.CzyJestPolaczenieDoSubiektNexo = false;
                }

            }

            if (this.CzyJestPolaczenieDoSubiektNexo == false)
            {
                if (this._messageService.Show("Nie udało się połączyć do bazy Subiekt nexo " + Environment.NewLine +
                                 "Czy uruchomić konfigurację połączenia teraz?", "Połączenie do Subiekt nexo",
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    this.UstawieniaBazyExecute();
                }
            }
        }

        /// <summary>
        /// Fills the bound warehouse and delivery method collections, then may start Sfera and load
        /// custom field definitions. Does nothing without a connection.
        /// </summary>
        private void PobierzFiltryZSubiekta()
        {
            if (!this.CzyJestPolaczenieDoSubiektNexo)
            {
                return;
            }

            var magazyny = this._subiekt.PobierzMagazyny();
            // Warehouses are sorted by their natural order, while delivery methods keep the order
            // returned by the service.
            this.Magazyny = magazyny.OrderBy(x => x).ToObservableCollection();

            var sposobyDostawy = this._subiekt.PobierzSposobyDostawy();
            this.SposobyDostawy = sposobyDostawy.ToObservableCollection();

            // Automatic Sfera start needs both the version feature and the automatic reservation
            // flag in the connection's Sfera settings. Its errors are caught here, so they are
            // shown with troubleshooting steps but do not clear the connection flag.
            if (DorvaTor.Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoAutomatycznaRezerwacjaSfery &&  this._setPolaczenia.UstawieniaSfery.AutomatycznaRezerwacja )
            {
                try
                {
                    UruchomSfere();
                }
                catch (Exception ex)
                {
                    WyswietlenieBleduService.Wyswietl(
                        new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException(
                            "Przy automatycznym uruchamianiu Sfery wystąpiły problemy:" + Environment.NewLine + ex.Message,
                            "https://instrukcja.shipping-docs.example/subiekt-nexo-ust-sfera.html",
                            new List<string>()
                            {
                                "1. Sprawdź czy nie zmieniły się uprawnienia użytkownika Sferycznego",
                                "2. Sprawdź czy Subiekt nexo nie był zaktualizowany i czy nie trzeba skopiować bibliotek",
                                "3. Sprawdź czy masz połączenie z bazą Subiekta nexo"
                            },
                            ex));
                }

            }

            // Custom field definitions are loaded only when both the version feature and the
            // import option are on. Otherwise _definicjePolV2 keeps whatever it held before.
            if (DorvaTor.Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWyswietlaniePolWlasnych  && this._parametryImportu.WyswietlajPolaWlasne)
            {
                this._definicjePolV2 = this._subiekt.PobierzDefinicjePolWlasnychV2();
            }
        }
        #endregion

        #region Użytkownik sfery
        public ICommand UstawieniaUzytkownikaSfery
        {
            get { return new RelayCommand(UstawieniaUzytkownikaSferyExecute, () => (this.CzyJestPolaczenieDoSubiektNexo)); }
        }

        /// <summary>
        /// Lists Sfera users and builds a library copy helper rooted at the executing assembly's
        /// folder. On save, it stores the chosen user and settings in _setPolaczenia, saves them
        /// and reconnects.
        /// </summary>
        public void UstawieniaUzytkownikaSferyExecute()
        {
            var uzytkownicySfery = this._subiekt.PobierzUzytkownikow();
            IKopiowanieBibliotekSubiektNexo kopiowanie = new KopiowanieBibliotekSubiektNexo(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
            UstawieniaSferyNexoViewModel vm = new UstawieniaSferyNexoViewModel(this._setPolaczenia.UzytkownikSfery, this._setPolaczenia.UstawieniaSfery, uzytkownicySfery, kopiowanie, this._messageService);
            this._windowService.ShowWindow(vm, "SUBIEKT NEXO - SFERA");
            if (vm.CzyZapisany)
            {
                this._setPolaczenia.UzytkownikSfery = vm.WybranyUzytkownik;
                this._setPolaczenia.UstawieniaSfery = vm.Ustawienia;
                this._setPolaczenia.Zapisz();
                // Zapisz must come first because OdswiezUstawieniaPolaczenia reloads the
                // configuration with Odczytaj, which would otherwise discard the values just set.
                this.OdswiezUstawieniaPolaczenia();
            }
        }


        #endregion

        #region Pobierane dokumenty
        public ICommand PobieraneDokumenty
        {
            get { return new RelayCommand(this.PobieraneDokumentyExecute, CanPobieraneDokumentyExecute); }
        }

        public bool  CanPobieraneDokumentyExecute()
        {
            return this.CzyJestPolaczenieDoSubiektNexo;
        }

        /// <summary>
        /// Fetches the lookup lists the import settings window needs and shows it modally.
        /// Afterwards the import parameters are always re-read from their store, whether or not
        /// anything was saved.
        /// </summary>
        public void PobieraneDokumentyExecute()
        {
            var sposobyDostawy = this._subiekt.PobierzSposobyDostawy();
            List<string> typyDokumentow = this._subiekt.PobierzTypyDokumentow();
            List<FormaPlatnosciNexo> formyPlatnosci = _subiekt.PobierzFormyPlatnosciPelne();
            var statusyDokumentow = _subiekt.PobierzStatusyDokumentow();
            ParametryImportuZSubiektaNexoView pobierane = new ParametryImportuZSubiektaNexoView(new ParametryImportuZSubiektaNexoViewModel(sposobyDostawy, typyDokumentow, formyPlatnosci, statusyDokumentow, this._windowService,this._subiekt, this._messageService));
            pobierane.ShowDialog();
            this._parametryImportu = ParametryImportuZSubiektaNexo.Odczytaj();
        }

        #endregion

        #region Dokumenty poWidowane

        public ICommand UstawieniaWydrukuPowiazanych
        {
            get { return new RelayCommand(UstawieniaWydrukuPowiazanychExecute, () => true); }
        }

        public void UstawieniaWydrukuPowiazanychExecute()
        {
            // Offers the service's printable document types and, on save, reloads the
            // linked-document print setting for the current profile.
            UstawieniaWydrukuPowiazanychViewModel uwViewModel = new UstawieniaWydrukuPowiazanychViewModel(this._subiekt.PobierzTypyDrukowanychDokumentow(), this._bazaUstawien);
            this._windowService.ShowWindow(uwViewModel, "UST. WYDR. DOK. POWI");
            if (uwViewModel.CzyZapisany)
            {
                this._ustawieniaWydrukuDokumentowPoziazanych =
                    this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<DorvaTor.SUBIEKT_NEXO.MODEL.UstawieniaWydrukuPowiazanych>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektNexoWydrukPowiazanych);
            }
        }

        #endregion
        #region VIEWMODEL
        public ICommand KonfiguracjaMetod
        {
            get { return new RelayCommand(this.KonfiguracjaMetodExecute, this.CanKonfiguracjaMetodExecute); }
        }

        public bool CanKonfiguracjaMetodExecute()
        {
            return true;
        }

        /// <summary>
        /// Loads the method configuration from its file and passes it by ref, so the view model may
        /// replace the object. On save, the local variable is written back to the file, kept in
        /// _konfiguracjaMetod, and methods are refreshed.
        /// </summary>
        public void KonfiguracjaMetodExecute()
        {
            DorvaTor.Model.COMON.KonfiguracjaMetod konfiguracjaMetodModel = this._bazaUstawienPlikowych.ZPliku<DorvaTor.Model.COMON.KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);
            var zrodloWalunkowWyboruKonta = new ZrodloWarunkowSubiektNexo(_windowService, _bazaUstawien, _messageService, _subiekt);
            // Conditional carrier account selection is offered only when this version feature is
            // on.
            bool sterowanieNaPodstawieTransportu = DorvaTor.Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWarunkowyWyborKontaPrzewoznika;
            KonfiguracjaMetodViewModel konfiguracjaMetodViewModel = new KonfiguracjaMetodViewModel(DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo.SubiektNexo, DorvaTor.ModelSTD.COMON.MetodyEksportu.Instance.GetDostepneMetody(STDEnums.Zrodlo.SubiektNexo), this._historia, ref konfiguracjaMetodModel, sterowanieNaPodstawieTransportu, zrodloWalunkowWyboruKonta, this._messageService, this._windowService);
            KonfiguracjaMetodView view = new KonfiguracjaMetodView(konfiguracjaMetodViewModel);
            view.ShowDialog();
            if (konfiguracjaMetodViewModel.CzyZapisany)
            {
                this._bazaUstawienPlikowych.DoPliku(konfiguracjaMetodModel);
                this._konfiguracjaMetod = konfiguracjaMetodModel;
                this.OdswiezenieMetod();
                // Runs after OdswiezenieMetod so the module question sees the updated
                // DostepneMetodyEksportu list.
                PytanieOWlaczenieModulu.SprawdzIZapytaj(this._messageService, this.DostepneMetodyEksportu.ToList(), DorvaTor.Model.COMON.AdminPrefs.Instance);
            }
        }
        #endregion

        #region Przetwarzanie wydruków etykiet windows Forms

        /// <summary>
        /// Always enabled. The version check lives in the execute method, so the user gets a
        /// message instead of a disabled command.
        /// </summary>
        public ICommand UstawieniaPrzetwarzania2
        {
            get { return new RelayCommand(UstawieniaPrzetwarzania2Execute, CanUstawieniaPrzetwarzania2Execute); }
        }

        private bool CanUstawieniaPrzetwarzania2Execute()
        {
            return true;
        }

        /// <summary>
        /// When the version feature is off, it shows a message and opens nothing.
        /// </summary>
        private void UstawieniaPrzetwarzania2Execute()
        {
            if (!DorvaTor.Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoUstawieniaPrzetwarzania)
            {
                this._messageService.Show("Funkcja nie jest dostępna w tej wersji programu", "Wersja", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            IEdytorUstawien edytorUstawien = new EdytorUstawienNexo(this._windowService, this._messageService, this._subiekt,  this._bazaUstawien, AdminPrefs.Instance.GetIdZalogowanego());
            // The first stored setting of this kind serves as the default, or the type's default
            // value when none exists.
            var ustawienieZDomyslnaWartoscia = this._bazaUstawien.PobierzUstawienia(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektNexoMetodaNaUstawienie).FirstOrDefault();
            UstawieniaPrzetwarzaniaViewModel ustawieniaPrzetwarzania = new UstawieniaPrzetwarzaniaViewModel(this.DostepneMetodyEksportu.ToList(), this._bazaUstawien, this._windowService, this._messageService, STDEnums.Zrodlo.SubiektNexo, AdminPrefs.Instance.GetIdZalogowanego(), edytorUstawien, ustawienieZDomyslnaWartoscia, this._bazaKodowKreskowych, AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoPrzypisywanieKoduKreskowegoUstawieniu);
            this._windowService.ShowWindow(ustawieniaPrzetwarzania, "Ustawienia");

            // On save, the method-per-setting mapping for the current profile is reloaded into
            // _metodyNaUstawienieDlaZrodla.
            if (ustawieniaPrzetwarzania.CzyZapisany)
            {
                this._metodyNaUstawienieDlaZrodla =
                    this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<DorvaTor.ModelSTD.USTAWIENIA.PRZETWARZANIA.MetodyNaUstawienieDlaZrodla>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektNexoMetodaNaUstawienie);
            }
        }

        public ICommand KonfiguracjaSterowaniaSposobemDostawy
        {
            get { return new RelayCommand(KonfiguracjaSterowaniaSposobemDostawyExecute, CanKonfiguracjaSterowaniaSposobemDostawyExecute); }
        }
        public bool CanKonfiguracjaSterowaniaSposobemDostawyExecute()
        {
            return true;
        }

        /// <summary>
        /// Reads the delivery method mapping for the current profile from _historia and edits its
        /// Mapowania against the live list of delivery methods from the service.
        /// </summary>
        public void KonfiguracjaSterowaniaSposobemDostawyExecute()
        {
            var sterowanieSposobemDostawy = this._historia.PobierzUstawienieAktualnegoProfilu<DorvaTor.SUBIEKT_NEXO.MODEL.SterowanieSposobemDostawy>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektNexoSterowanieSposobemDostawy);
            var sposobyDostawy = this._subiekt.PobierzSposobyDostawy();
            MapowanieTekstuNaMetodeViewModel vm = new MapowanieTekstuNaMetodeViewModel(sterowanieSposobemDostawy.Mapowania, this.DostepneMetodyEksportu.ToList(), sposobyDostawy);
            vm.UstawIdPomocy("subiekt-nexo-ust-mapowania");
            MapowanieTekstuNaMetodeView view = new MapowanieTekstuNaMetodeView(vm);
            view.ShowDialog();
            if (vm.CzyZapisany)
            {
                // The edited mappings are assigned to the _sterowanieSposobemDostawy field, which
                // is then serialized to UTF-8 text and stored for the current profile.
                this._sterowanieSposobemDostawy.Mapowania = vm.Mapowania;
                this._historia.AktualizujUstawieniaAktualnegoProfilu(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektNexoSterowanieSposobemDostawy, ((Serializacja.SerializeObjectToStringUtf8(this._sterowanieSposobemDostawy))));
            }
        }

        /// <summary>
        /// Always enabled and runs KonfiguracjaSterowaniaUwagamiExecute.
        /// </summary>
        public ICommand KonfiguracjaSterowaniaUwagami
        {
            get { return new RelayCommand(this.KonfiguracjaSterowaniaUwagamiExecute, () => true); }
        }

        #endregion
    }
}
