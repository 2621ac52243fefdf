/*
 * Command handlers for the Subiekt nexo document panel. Most act on the selected document
 * WybranyDokument; the completion commands act on a number or custom-field text typed by the user.
 * They cover export with or without editing, post-export steps, completion, realization, printing
 * of the document or its related documents, fiscalization, saving to a PDF file, and switching
 * Sfera and automatic downloading on or off. Each ICommand property builds a new RelayCommand on
 * every read, pairing an Execute method with a Can...Execute predicate that decides whether the
 * control is enabled. Handlers pass the shared services (_subiekt, _historia, _messageService,
 * _windowService) and settings fields on to class methods such as Eksportuj,
 * UruchomProcesKompletacji and DrukujDokument. Version-gated features check
 * AdminPrefs.Instance.FunkcjeWWersjach before doing any work.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.URZADZENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.NUMERY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    #region Eksport|Realizacja|Krokoi po eksporcie |Druk dokumentów w nexo

    public partial class DokumentySubiektNexoViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel // Eksport|Realizacja|Krokoi po eksporcie
    {
        #region Eksport wybranego

        /// <summary>
        /// Komenda Eksport wybranego
        /// </summary>
        public ICommand EksportWybranego => new RelayCommand<object>(EksportWybranegoExecute, CanEksportWybranegoExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Eksport wybranego
        /// </summary>
        public bool CanEksportWybranegoExecute(object parametr) => CzyJestPolaczeneiZHistoria && WybranyDokument != null;

        /// <summary>
        /// Metoda wykonuje Eksport wybranego
        /// </summary>
        public void EksportWybranegoExecute(object parametr)
        {
            // Any exception from parsing, choosing the method or exporting is caught below, then
            // logged and shown, instead of propagating out of the command.
            try
            {
                MetodaEksportuEnum metoda;
                // The view can bind a parameter that names the export method directly. Its
                // ToString must match a MetodaEksportuEnum member name, or a number, since
                // Enum.TryParse also accepts numeric strings; for example "FedEx" parses to
                // MetodaEksportuEnum.FedEx. A null or unparsable parameter falls through to asking
                // the user.
                if (parametr != null && Enum.TryParse(parametr.ToString(), out metoda))
                {                    
                    // The second argument false requests export without editing.
                    // GetPrzygotowanielistu is evaluated with the parsed method before Eksportuj
                    // runs, so the preparation step matches the chosen method.
                    Eksportuj(
                        WybranyDokument,
                        false,
                        _historia,
                        metoda,
                        _subiekt,
                        _ustawieniaPoEksporcie,
                        _messageService,
                        _przedEksportem,
                        _setKompletacja.UruchamiajPrzedEksportem,
                        _przedEksportem.WstepnePrzygotowanieListu,
                        GetPrzygotowanielistu(metoda));
                }
                else
                {
                    // Relies on WybranyDokument being non-null, which CanEksportWybranegoExecute
                    // requires. The selection caption includes the text that GetDaneDoWyboruMetody
                    // returns for the document.
                    metoda = WyznaczenieMetodyEksportu($"Wybierz metodę eksportu dokumentu {WybranyDokument.GetDaneDoWyboruMetody()}", WybranyDokument);
                    // Brak means no method was determined. It is turned into an exception so that
                    // it follows the same log-and-show path as any other failure.
                    if (metoda != MetodaEksportuEnum.Brak)
                    {
                        Eksportuj(
                            WybranyDokument,
                            false,
                            _historia,
                            metoda,
                            _subiekt,
                            _ustawieniaPoEksporcie,
                            _messageService,
                            _przedEksportem,
                            _setKompletacja.UruchamiajPrzedEksportem,
                            _przedEksportem.WstepnePrzygotowanieListu,
                            GetPrzygotowanielistu(metoda));
                    }
                    else
                    {
                        // This exception is caught a few lines below, so it only reaches the user
                        // through the catch block.
                        throw KomunikatZOpisemExceptionFactory.SubiektNexoNieWyznaczonoMetodyEksportu();
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged first and then displayed by WyswietlenieBleduService. Both
                // happen for parse, choice and export failures alike.
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
            }
                      

        }

        #endregion

        #region Eksport wybranego z edycją

        /// <summary>
        /// Komenda Eksport wybranego z edycją
        /// </summary>
        public ICommand EksportWybranegoEdycja => new RelayCommand<object>(EksportWybranegoEdycjaExecute, CanEksportWybranegoEdycjaExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Eksport wybranego z edycją
        /// </summary>
        public bool CanEksportWybranegoEdycjaExecute(object parametr) => CzyJestPolaczeneiZHistoria && WybranyDokument != null;

        /// <summary>
        /// Metoda wykonuje Eksport wybranego z edycją
        /// </summary>
        public void EksportWybranegoEdycjaExecute(object parametr)
        {

            // Same flow as EksportWybranegoExecute. The only difference is that the second
            // argument to Eksportuj is true, which requests export with editing.
            try
            {
                MetodaEksportuEnum metoda;
                // A bound parameter skips the method selection dialog. A null or unparsable one
                // falls through to asking the user, exactly as in the plain export.
                if (parametr != null && Enum.TryParse(parametr.ToString(), out metoda))
                {                    
                    Eksportuj(
                        WybranyDokument,
                        true,
                           _historia,
                        metoda,
                        _subiekt,
                        _ustawieniaPoEksporcie,
                        _messageService,
                        _przedEksportem,
                        _setKompletacja.UruchamiajPrzedEksportem,
                        _przedEksportem.WstepnePrzygotowanieListu,
                        GetPrzygotowanielistu(metoda));
                }
                else
                {
                    // Requires a selected document, which CanEksportWybranegoEdycjaExecute
                    // guarantees when the command is invoked through the binding.
                    metoda = WyznaczenieMetodyEksportu($"Wybierz metodę eksportu dokumentu {WybranyDokument.GetDaneDoWyboruMetody()}", WybranyDokument);
                    if (metoda != MetodaEksportuEnum.Brak)
                    {
                        Eksportuj(
                            WybranyDokument,
                            true,
                               _historia,
                            metoda,
                            _subiekt,
                            _ustawieniaPoEksporcie,
                            _messageService,
                            _przedEksportem,
                            _setKompletacja.UruchamiajPrzedEksportem,
                            _przedEksportem.WstepnePrzygotowanieListu,
                            GetPrzygotowanielistu(metoda));
                    }
                    else
                    {
                        // No method was determined, so nothing is exported and the user is shown
                        // the error from the catch block.
                        throw KomunikatZOpisemExceptionFactory.SubiektNexoNieWyznaczonoMetodyEksportu();
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and shown in the same way as in the export without editing.
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
            }
        }

        #endregion

        #region WYKONAJ Krokoi po eksporcie dla wybranego

        /// <summary>
        /// Komenda Wykonaj krokoi po eksporcie dla wybranego
        /// </summary>
        public ICommand WykonajKrokiPoEksporcieDlaWybranego => new RelayCommand(WykonajKrokiPoEksporcieDlaWybranegoExecute, CanWykonajKrokiPoEksporcieDlaWybranegoExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Wykonaj krokoi po eksporcie dla wybranego
        /// </summary>
        public bool CanWykonajKrokiPoEksporcieDlaWybranegoExecute() => NieprzetworzoneNadania.CzyMozliwePrzetworzenie(WybranyDokument);

        /// <summary>
        /// Metoda wykonuje Wykonaj krokoi po eksporcie dla wybranego
        /// </summary>
        public void WykonajKrokiPoEksporcieDlaWybranegoExecute()
        {
            // A new NieprzetworzoneNadania is built on each run from the message service and the
            // history. It returns the history entries of the selected document that still need
            // post-export steps.
            var lista = new NieprzetworzoneNadania(_messageService, _historia).PobierzListyDoPrzetworzenia(WybranyDokument);

            // With no pending entries the method stops here, before custom fields are loaded.
            if (!lista.Any()) return;

            // Custom fields are loaded once, before the loop, so every iteration works on the same
            // loaded document.
            PobierzPolaWlasne(WybranyDokument);

            // Each pending entry is processed separately with the same document, settings and the
            // user currently logged in. _historia is passed twice: once as the history store and
            // once as the last argument.
            foreach (var historia in lista)
            {
                WykonajKrokiPoEksporcie(
                    WybranyDokument,
                    historia,
                    _ustawieniaPoEksporcie,
                    _historia,
                    _subiekt,
                    _messageService,
                    _windowService,
                    AdminPrefs.Instance.GetUzytkownikaZalogowanego(),
                    _historia);
            }           
        }

        #endregion

        #region Kompletacja wybranego dokumentu

        /// <summary>
        /// Komenda kompletacja wybranego dokumentu
        /// </summary>
        public ICommand KompletujWybranyDokument => new RelayCommand(KompletujWybranyDokumentExecute, CanKompletujWybranyDokumentExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać kompletacja wybranego dokumentu
        /// </summary>
        public bool CanKompletujWybranyDokumentExecute() => WybranyDokument != null;

        /// <summary>
        /// Metoda wykonuje kompletacja wybranego dokumentu
        /// </summary>
        public void KompletujWybranyDokumentExecute()
        {
            // Starts completion of the selected document. The Can predicate guarantees the
            // selection is not null.
            UruchomProcesKompletacji(WybranyDokument);
        }

        #endregion

        #region Realizacja wybranego dokumentu

        /// <summary>
        /// Komenda Realizacja wybranego dokumentu
        /// </summary>
        public ICommand RealizujWybranyDokument => new RelayCommand(RealizujWybranyDokumentExecute, CanRealizujWybranyDokumentExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Realizacja wybranego dokumentu
        /// </summary>
        public bool CanRealizujWybranyDokumentExecute() => WybranyDokument?.CzyZkNiezrealizowane() ?? false;

        /// <summary>
        /// Metoda wykonuje Realizacja wybranego dokumentu
        /// </summary>
        public void RealizujWybranyDokumentExecute()
        {
            // Enabled only when CzyZkNiezrealizowane returns true for the selection; a null
            // selection yields false through ?? false. The connection and realization settings are
            // passed through unchanged.
            RealizujZamowienie(WybranyDokument, _setPolaczenia, _setRealizacji);
        }

        #endregion

        #region Kompletacja dokumentu po wskazanym numerze dokumentu

        /// <summary>
        /// Komenda Kompletacja dokumentu po numerze dokumentu
        /// </summary>
        public ICommand KompletujDokumentPoNumerzeDokumentu => new RelayCommand<object>(KompletujDokumentPoNumerzeDokumentuExecute, CanKompletujDokumentPoNumerzeDokumentuExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Kompletacja dokumentu po numerze dokumentu
        /// </summary>
        public bool CanKompletujDokumentPoNumerzeDokumentuExecute(object numerDokumentu) => numerDokumentu != null && numerDokumentu.ToString()!=string.Empty;

        /// <summary>
        /// Metoda wykonuje Kompletacja dokumentu po numerze dokumentu
        /// </summary>
        public void KompletujDokumentPoNumerzeDokumentuExecute(object numerDokumentu)
        {
            // The cast assumes the command parameter is a string. A non-null parameter of any
            // other type throws InvalidCastException here.
            var numer = (string)numerDokumentu;
            // Whitespace-only text passes the Can predicate, which rejects only an empty string.
            // It is then ignored here without any message.
            if (!string.IsNullOrWhiteSpace(numer))
            {
                // Search is by number only, across the document types configured for import. The
                // creation-date range runs from DateTime.MinValue to DateTime.MaxValue, so the
                // date never narrows the result.
                ParametryWyszukiwaniaSubiektNexo parametry = new ParametryWyszukiwaniaSubiektNexo();
                parametry.TypyDokumentow = _parametryImportu.PobieraneDokumenty;
                parametry.NumerDokumentu = numer;
                var wynik = _subiekt.PobierzDokumenty(RodzajDatySubiektNexo.Utworzenia, DateTime.MinValue, DateTime.MaxValue, parametry, _parametryImportu.WyswietlajPolaWlasne, _parametryImportu.WyborAdresu);

                // Exactly one match starts completion. Several matches only warn with the count,
                // for example "Znaleziono 2 dokumentów o numerze: ..." for two documents sharing a
                // number.
                if (wynik.Any())
                {
                    if (wynik.Count == 1)
                    {
                        UruchomProcesKompletacji(wynik[0]);
                    }
                    else
                    {
                        _messageService.Show($"Znaleziono {wynik.Count} dokumentów o numerze: {numer}", "Kompletacja", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }

                    // In both cases the grid is replaced with the found documents, so it then
                    // shows only the matches for this number.
                    WyswietloneDokumenty = wynik.ToObservableCollection();

                    return;
                }
                else
                {
                    // Reached only when the search returned an empty list.
                    _messageService.Show($"Nie znaleziono dokumentu o numerze: {numer}", "Kompletacja", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        #endregion

        #region Kompletacja dokumentu po wskazanym numerze listu

        /// <summary>
        /// Komenda Kompletacja dokumentu po numerze listu
        /// </summary>
        public ICommand KompletujDokumentPoNumerzeListu => new RelayCommand<object>(KompletujDokumentPoNumerzeListuExecute, CanKompletujDokumentPoNumerzeListuExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Kompletacja dokumentu po numerze listu
        /// </summary>
        public bool CanKompletujDokumentPoNumerzeListuExecute(object numerDokumentu) => numerDokumentu != null && numerDokumentu.ToString() != string.Empty;

        /// <summary>
        /// Metoda wykonuje Kompletacja dokumentu po numerze listu
        /// </summary>
        public void KompletujDokumentPoNumerzeListuExecute(object numerDokumentu)
        {
            // Same cast as in completion by document number. A parameter of any other type throws
            // InvalidCastException here.
            var numer = (string)numerDokumentu;
            if (!string.IsNullOrWhiteSpace(numer))
            {
                // First the text is tried as a list number exactly as typed. A true result ends
                // the command.
                if (WyszukajKompletujDokumentPoNumerzeListu(numer)) return;

                // If the raw text found nothing, RozpoznawanieNumerow.Rozpoznaj extracts candidate
                // list numbers from it. Each candidate is then tried in order.
                var r = RozpoznawanieNumerow.Rozpoznaj(numer);
                if (r.Any())
                {
                    // Stops at the first candidate for which the search returns true. If every
                    // candidate fails, the method ends without any message.
                    foreach (var n in r)
                    {
                        if (WyszukajKompletujDokumentPoNumerzeListu(n.NumerListu))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // Shown only when no list number was recognized in the text at all.
                    _messageService.Show($"Nie znaleziono dokumentu z numerem: {numer}, ani nie rozpoznano wpisanego tekstu jako numer listu", "Kompletacja", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        #endregion

        #region Kompletacja po wybranym polu własnym

        /// <summary>
        /// Komenda Kompletacja dokumentu po zawartości pola własnego
        /// </summary>
        public ICommand KompletujDokumentPoZawartosciPolaWlasnego => new RelayCommand(KompletujDokumentPoZawartosciPolaWlasnegoExecute, CanKompletujDokumentPoZawartosciPolaWlasnegoExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Kompletacja dokumentu po zawartości pola własnego
        /// </summary>
        public bool CanKompletujDokumentPoZawartosciPolaWlasnegoExecute() => !string.IsNullOrWhiteSpace(ZawartoscPolaWlasnegoDoKompletacji);

        /// <summary>
        /// Metoda wykonuje Kompletacja dokumentu po zawartości pola własnego
        /// </summary>
        public void KompletujDokumentPoZawartosciPolaWlasnegoExecute()
        {
            // The input is cleared after KompletacjaDokumentuPoPoluWlasnym returns, which disables
            // this command again until new text is entered.
            KompletacjaDokumentuPoPoluWlasnym();
            ZawartoscPolaWlasnegoDoKompletacji = string.Empty;
        }

        #endregion

        #region DRUKOWANIE

        #region Drukowanie wybranego dokumentu

        /// <summary>
        /// Komenda Drukuj wybrany dokument
        /// </summary>
        public ICommand DrukujWybranyDokument => new RelayCommand(DrukujWybranyDokumentExecute, CanDrukujWybranyDokumentExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Drukuj wybrany dokument
        /// </summary>
        public bool CanDrukujWybranyDokumentExecute() => WybranyDokument != null;

        /// <summary>
        /// Metoda wykonuje Drukuj wybrany dokument
        /// </summary>
        public void DrukujWybranyDokumentExecute()
        {
            // Printing is done by the document ID of the current selection.
            DrukujDokument(WybranyDokument.ID);
        }

        #endregion

        #region Wydruk wszystkich dokumentów powiązanych z wybranym

        /// <summary>
        /// Command Wydruk dokumentów powiązanych z wybranym dokumentem
        /// </summary>
        public ICommand DrukujDokumentyPowiazane => new RelayCommand(
            DrukujDokumentyPowiazaneExecute,
            () => WybranyDokument != null);


        /// <summary>
        /// Prints one document related to the selected one. Related documents are fetched and
        /// narrowed by the print settings. A single remaining document is printed directly; with
        /// several, the user picks one in a window.
        /// </summary>
        public void DrukujDokumentyPowiazaneExecute()
        {
            // Without this version flag the user gets a message and nothing is fetched.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWydrukDokumentowPowiazanych)
            {
                _messageService.Show("Wydruk dokumentów powiązanych jest możliwy w wersji PRO",
                    "Wersja",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Related documents are fetched by the ID of the selected document.
            var lista = _subiekt.PobierzDokumentyPowiazane(WybranyDokument.ID);

            // CzyWszystkie keeps only the types Subiekt reports as printable, compared by the
            // string form of Symbol.
            if (_ustawieniaWydrukuDokumentowPoziazanych.CzyWszystkie)
            {
                List<string> obsługiwane = _subiekt.PobierzTypyDrukowanychDokumentow();

                lista = lista.Where(x => obsługiwane.Contains(x.Symbol.ToString())).ToList();
            }

            // CzyTylkoDozwolone then keeps only the configured allowed types. Both filters can
            // apply in turn, and with neither set the list stays unfiltered.
            if (_ustawieniaWydrukuDokumentowPoziazanych.CzyTylkoDozwolone)
            {
                lista = lista.Where(x => _ustawieniaWydrukuDokumentowPoziazanych.DozwoloneTypyDokumentow.Contains(x.Symbol.ToString())).ToList();
            }

            if (lista.Any())
            {
                // One remaining document is printed without asking.
                if (lista.Count == 1)
                {
                    DrukujDokument(lista[0].Id);
                }
                else
                {
                    // The choice is read from the view model after ShowWindow returns. Printing
                    // happens only when CzyZapisany is true.
                    WyborDokumentuNexoViewModel vm = new WyborDokumentuNexoViewModel(lista);
                    _windowService.ShowWindow(vm, "Wybierz dokument do wydruku");
                    if (vm.CzyZapisany)
                    {
                        DrukujDokument(vm.Wybrany.Id);
                    }
                }
            }
            else
            {
                // Shown when nothing was related or every related document was filtered out.
                _messageService.Show("Nie znaleziono żadnych dokumentów do wydruku",
                    "Wydruk",
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
            }
        }

        #endregion

        #region Fiskalizowanie wybranych dokumentów STD

        /// <summary>
        /// Komenda Fiskalizuj dokument
        /// </summary>
        public ICommand FiskalizujDokument => new RelayCommand(FiskalizujDokumentExecute, CanFiskalizujDokumentExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Fiskalizuj dokument
        /// </summary>
        public bool CanFiskalizujDokumentExecute() => WybranyDokument != null && (WybranyDokument.Symbol == SymbolDokumentu.FS || WybranyDokument.Symbol == SymbolDokumentu.PR);

        /// <summary>
        /// Metoda wykonuje Fiskalizuj dokument
        /// </summary>
        public void FiskalizujDokumentExecute()
        {
            // Devices come from the Subiekt database. A null or empty result stops the command
            // with a message.
            var urzadzenia = _subiekt.PobierzUrzadzenia();
            if (urzadzenia == null || !urzadzenia.Any())
            {
                _messageService.Show("Nie znaleziono urządzeń w bazie Subiekta nexo", "Fiskalizacja", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Devices are offered by name, and the chosen name is mapped back with FirstOrDefault.
            // If two devices share a name, the first one is used.
            List<string> wartosci = urzadzenia.Select(x => x.Nazwa).ToList();
            var vm = new WybierzWartoscViewModel("Wybierz urządzenie na którym nastąpi fiskalizacja", wartosci);
            var l = new WybierzWartoscView(vm);
            // The modal dialog blocks until closed. Fiscalization proceeds only when CzyWybrana
            // reports that a value was chosen.
            l.ShowDialog();
            if (vm.CzyWybrana)
            {
                var wybrane = urzadzenia.FirstOrDefault(x => x.Nazwa == vm.WybranaWartosc);

                // Fiscalization goes through _sfera, so Sfera is started first when it is not
                // already running.
                if (!CzyWlaczonaSfera)
                {
                    UruchomSfere();
                }

                // Passes the document ID and the chosen device ID to Sfera.
                _sfera.FiskalizujDokument(WybranyDokument.ID, wybrane.Id);
            }
        }

        #endregion

        #region Eksportowanie wybranego dokumentu do pliku

        /// <summary>
        /// Command Eksportuj wybrany dokument do pliku
        /// </summary>
        public ICommand EksportujWybranyDokumentDoPliku => new RelayCommand(EksportujWybranyDokumentDoPlikuExecute, CanEksportujWybranyDokumentDoPlikuExecute);

        /// <summary>
        /// Saving to a file needs only a selected document.
        /// </summary>
        public bool CanEksportujWybranyDokumentDoPlikuExecute() => WybranyDokument != null;


        /// <summary>
        /// Saves the selected document to a file chosen by the user, after the version check.
        /// </summary>
        public void EksportujWybranyDokumentDoPlikuExecute()
        {
            // Checks the SubiektNexoZapisDokumentuDoPliku flag and passes the flag's name as text.
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoZapisDokumentuDoPliku, "SubiektNexoZapisDokumentuDoPliku");

            var wybranoPlik = new OknoZapisuPliku();
            // The default name is the full internal number with every "/" replaced by "_", since
            // "/" cannot appear in a file name. For example "ZK 7/A/1" becomes "ZK 7_A_1.pdf".
            wybranoPlik.FileName = $"{WybranyDokument.NumerWewnetrznyPelny.Replace("/", "_")}.pdf";
            // Any result other than DialogResult.OK cancels without saving.
            if (System.Windows.Forms.DialogResult.OK != wybranoPlik.ShowDialog())
            {
                return;
            }

            EksportujDokumentDoPliku(WybranyDokument, wybranoPlik.FileName);
        }

        #endregion

        #endregion

        #region SFERA

        /// <summary>
        /// Komenda Przełaczenie stanu kontrolki Sfery
        /// </summary>
        public ICommand PrzelaczStanSfery => new RelayCommand(PrzelaczStanSferyExecute, CanPrzelaczStanSferyExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Zamienia stan sfery
        /// </summary>
        public bool CanPrzelaczStanSferyExecute() => true;

        /// <summary>
        /// Metoda wykonuje Przełaczenie stanu kontrolki Sfery
        /// </summary>
        public void PrzelaczStanSferyExecute()
        {
            // When the version lacks this feature, BrakWWersji.Info informs the user and Sfera is
            // left as it is.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoRezerwacjaSfery)
            {
                BrakWWersji.Info(_messageService);
                return;
            }
            else
            {
                // Switches between the two states according to CzyWlaczonaSfera: running Sfera is
                // closed, stopped Sfera is started.
                if (CzyWlaczonaSfera)
                {
                    ZamknijSfere();
                }
                else
                {
                    UruchomSfere();
                }
            }
        }

        /// <summary>
        /// Komenda Przełącza stan komponentu Automatyczne pobieranie
        /// </summary>
        public ICommand PrzelaczAutomatycznePobieranie => new RelayCommand(PrzelaczAutomatycznePobieranieExecute, () => true);

        /// <summary>
        /// Metoda wykonuje Przełącza stan komponentu Automatyczne pobieranie
        /// </summary>
        public void PrzelaczAutomatycznePobieranieExecute()
        {
            // When the version lacks the feature, the flag is forced to false and a message is
            // shown, so automatic downloading cannot stay on.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoAutomatycznePobieranieDokumentow)
            {
                FiltryAplikacji.SubiektNexoAutomatyczneOdswiezanie = false;
                _messageService.Show("Funkcja automatycznego pobierania dokumentów nie jest dostępna w tej wersji programu",
                  "Automatyczne pobieranie",
                  MessageBoxButton.OK,
                  MessageBoxImage.Hand);
            }
            else
            {
                // When the flag is off, downloading is started and then the flag is set. When it
                // is on, the timer is stopped and the flag is cleared.
                if (!FiltryAplikacji.SubiektNexoAutomatyczneOdswiezanie)
                {
                    WlaczAutomatycznePobieranieDokumentow();
                    FiltryAplikacji.SubiektNexoAutomatyczneOdswiezanie = true;
                }
                else
                {
                    // The timer may be null when downloading was never started in this instance.
                    // When present, it is disabled, stopped and disposed before the flag is
                    // cleared.
                    if (_automatycznePobieranieDokumentowTimer != null)
                    {
                        _automatycznePobieranieDokumentowTimer.Enabled = false;
                        _automatycznePobieranieDokumentowTimer.Stop();
                        _automatycznePobieranieDokumentowTimer.Dispose();
                    }
                    FiltryAplikacji.SubiektNexoAutomatyczneOdswiezanie = false;
                }
            }
        }
        #endregion
    }

    #endregion
}
