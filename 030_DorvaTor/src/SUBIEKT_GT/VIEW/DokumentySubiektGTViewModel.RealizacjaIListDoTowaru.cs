/*
 * Handles a document list's order realization, shipment-number rewriting, post-export steps, "list
 * do towaru" shipping by barcode, notification and status commands, and the shared export helpers.
 * Single and batch realization both go through RealizujZMozliwaWysylka; the batch path first
 * filters the selection to unrealized ZK documents and asks before each continuation after a
 * failure. The barcode flow resolves a product, searches matching documents with _setListDoTowaru
 * settings, picks one with WyborDokumentuListDoTowaru and hands it to EksportujPojedynczo,
 * possibly with completion. Eksportuj clones the passed document, optionally tries merging with
 * similar ones, and then writes the clone back into WyswietloneDokumenty.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.STATUS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class DokumentySubiektGTViewModel : PanelBaseViewModel
    {
        //realizacja dokumentu
        public void RealizujZamowienieExecute(object typDocelowy)
        {
            // The timer covers the whole realization and is logged only on success; the version
            // check runs outside the try, so anything it raises is not logged or shown by this
            // method's handler.
            var benchmark = new Benchmark();
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtRealizacjaZamowienia, "SubiektGtRealizacjaZamowienia");
            try
            {
                // The snapshot is taken by XML serialization before realization and is the object
                // later put back into the displayed list by ID.
                var kopiaDokumentu = SerializacjaXml.KlonujSerializujac(WybranyDokument);
                RealizujZMozliwaWysylka(WybranyDokument, typDocelowy);
                OdswiezDokumentNaZestawieniu(kopiaDokumentu);
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }

        }
        public ICommand RealizujZamowienieZbiorczo
        {
            get
            {
                return new RelayCommand<object>(RealizujZamowienieZbiorczoExecute, _ => true);
            }
        }
        /// <summary>
        /// Realizes every checked, still unrealized order, one at a time, so one failure does not
        /// stop the others unless the user declines to continue.
        /// </summary>
        public void RealizujZamowienieZbiorczoExecute(object typDocelowy)
        {
            var benchmark = new Benchmark();
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtRealizacjaZbiorczaZamowien, "SubiektGtRealizacjaZbiorczaZamowien");
            // Both the product-version check and the user-permission check run before anything is
            // read from the selection.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtRealizacjaZbiorcza);
            // Checked rows on the visible list take priority; only when none are checked is the
            // global selection used.
            var zaznaczone = GetZaznaczoneDokumenty();
            if (!zaznaczone.Any())
            {
                _messageService.ShowError("Wybierz dokumenty, któe mają być zrealizowane");
                return;
            }

            // Only documents reporting CzyZkNiezrealizowane take part; the question shows both
            // counts, e.g. 10 selected and 7 unrealized ZK, so the user sees how many are skipped.
            var poFiltrach = zaznaczone.Where(x => x.CzyZkNiezrealizowane()).ToList();
            var pytanie = $"Zaznaczono {zaznaczone.Count} dokumentów. Niezrealizowanych ZK: {poFiltrach.Count}. Czy rozpocząć realizację? ";
            // The default button is No, so confirming by Enter alone does not start the batch.
            if (_messageService.Show(pytanie, "Realizacja zbiorcza", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }
            for (var i = 0; i < poFiltrach.Count; i++)
            {
                var dokument = poFiltrach[i];
                try
                {
                    // Each document is realized on its own try block; an exception is logged and
                    // shown, then the loop decides whether to go on.
                    RealizujZMozliwaWysylka(dokument, typDocelowy);
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(ex);
                    WyswietlenieBleduService.Wyswietl(ex);

                    // Remaining count after the failed item: with 5 documents and a failure at
                    // index 1, 5 - 2 = 3 are left and the user is asked about them.
                    var pozostała = poFiltrach.Count - (i + 1);
                    if (pozostała == 0)
                    {
                        // A failure on the last document just leaves the loop, so the completion
                        // message and timing are still shown.
                        break;
                    }
                    if (_messageService.Show($"Pozostało {pozostała} dokumentów do zrealizowania. Czy kontynuować?", "Realizacja zbiorcza", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    {
                        // Declining ends the method at once, without the completion message and
                        // without logging the timing.
                        return;
                    }
                }

            }
            _messageService.Show($"Zakończono realizację dokumentów", "Realizacja zbiorcza", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }

        #region ZAPIS NUMERU LISTU

        public ICommand ZapiszNumerListuZbiorczo
        {
            get
            {
                return new RelayCommand(ZapiszNumerListuZbiorczoExecute, () => true);
            }
        }
        public void ZapiszNumerListuZbiorczoExecute()
        {
            // A null or empty visible list means nothing can be checked, so the user is told to
            // tick documents and nothing is written.
            if (WyswietloneDokumenty == null || !WyswietloneDokumenty.Any())
            {
                _messageService.Show("Zaznacz (checkboxem) dokumenty do których chcesz zapisać numer listu", "Zapis nr LP",
                                                                           MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Only checkbox-ticked rows count here; unlike realization, the global selection is
            // not used as a fallback.
            var documents = WyswietloneDokumenty.Where(x => x.Zaznaczony).ToList();
            if (documents.Any())
            {
                foreach (var dokument in documents)
                {
                    // Each document is processed independently; a document without a numbered
                    // shipment is only logged, so the final message asks the user to verify
                    // results.
                    ZapiszPonownieNumerListu(dokument);
                }
                _messageService.Show($"Zakończono zapisywanie numerów listów dla zaznaczonych dokumentów. Sprawdź w dokumentach czy numery zostały zapisane.",
                                        "Zapis nr LP", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                _messageService.Show("Musisz zaznaczyć (checkboxami) dokumenty w których ma być zapisany numer listu.",
                                                                           "Subiekt GT - zapis nr lp", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
        }
        /// <summary>
        /// Writes the document's newest shipment number from the history into the document again,
        /// the same way as after an export (remarks, subtitle or custom field, as set).
        /// </summary>
        private void ZapiszPonownieNumerListu(DokumentSubiektGT dokument)
        {
            // Reads history records for this one document ID in the current Subiekt database,
            // keeps those with a shipment number, and picks the one with the latest export date.
            var nadanie = _historia.GetRekordyHistoryczne(new List<long>() { dokument.ID }, Zrodlo.SubiektGT, _subiekt.GetBazaDanych())
                .Where(x => !string.IsNullOrWhiteSpace(x.NumerListu))
                .OrderByDescending(x => x.DataEksportu)
                .FirstOrDefault();
            if (nadanie == null)
            {
                // No numbered shipment in history is not an error; it is logged as information and
                // the document is left unchanged.
                Loger.Instance.ZalogujInformacje(string.Format("Brak listu z numerem dla dokumentu {0} - {1}", dokument.NumerPelny, dokument.ID));
                return;
            }
            // The chosen history record is handed to the same step used after an export to place
            // the number into the document.
            SprawdzWsawNumerNadawczy(dokument, nadanie);
        }
        #endregion
        #region RÓŻNE KROKI

        public ICommand WykonajKrokiPoEksporcieDlaWybranego
        {
            get
            {
                return new RelayCommand(WykonajKrokiPoEksporcieDlaWybranegoExecute, CanWykonajKrokiPoEksporcieDlaWybranegoExecute);
            }
        }

        /// <summary>
        /// The command is enabled only while NieprzetworzoneNadania reports that the selected
        /// document can be processed.
        /// </summary>
        public bool CanWykonajKrokiPoEksporcieDlaWybranegoExecute()
        {
            return NieprzetworzoneNadania.CzyMozliwePrzetworzenie(WybranyDokument);
        }

        public void WykonajKrokiPoEksporcieDlaWybranegoExecute()
        {
            // Collects the history records of the selected document whose after-export steps have
            // not been done; the message service lets this step interact with the user.
            var listy = new NieprzetworzoneNadania(_messageService, _historia).PobierzListyDoPrzetworzenia(WybranyDokument);
            if (!listy.Any())
            {
                return;
            }

            foreach (var rekord in listy)
            {
                // Steps are run once per pending record, in the order returned.
                WykonajKrokiPoEksporciePojedynczo(WybranyDokument, rekord);
            }
            // After all steps, the selected document's shipment data is reloaded from history so
            // the list shows the new state.
            UzupelnijNadaniamiHistorycznymi(new List<DokumentSubiektGT>() { WybranyDokument });
        }

        #endregion


        #region LIST DO TOWARU

        public ICommand UstawieniaListDoTowaru
        {
            get
            {
                return new RelayCommand(UstawieniaListDoTowaruExecute, () => true);
            }
        }

        public void UstawieniaListDoTowaruExecute()
        {
            // The settings window saves through the history store; the cached settings are
            // reloaded only when it reports a save, so cancelling keeps the current values.
            var viewModel = new UstawieniaListDoTowaruSubiektGtViewModel(_historia);
            _windowService.ShowWindow(viewModel, "SGT - list do towaru");
            if (viewModel.CzyZapisany)
            {
                _setListDoTowaru = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaListDoTowaruSubiektGt>(RodzajUstawienia.SubiektGtListDoTowaru);
            }
        }

        public ICommand UruchomListDoTowaru
        {
            get
            {
                return new RelayCommand(UruchomListDoTowaruExecute, CanUruchomListDoTowaruExecute);
            }
        }

        public bool CanUruchomListDoTowaruExecute()
        {
            return !string.IsNullOrWhiteSpace(ListDoTowaruKodKreskowy);
        }

        public void UruchomListDoTowaruExecute()
        {
            // The button is disabled for an empty code, but the method checks again and reports a
            // message when called anyway.
            if (string.IsNullOrWhiteSpace(ListDoTowaruKodKreskowy))
            {
                ListDoTowaruWiadomosc = "Brak podanego kodu";
                return;
            }

            // Clearing the message first means a successful run leaves no stale text from an
            // earlier attempt.
            ListDoTowaruWiadomosc = string.Empty;
            // A barcode can match several products, so a list of IDs comes back; zero, one and
            // many each take a separate path.
            var idTowaru = _subiekt.PobierzIdTowaru(ListDoTowaruKodKreskowy);
            if (idTowaru.Count == 0)
            {
                ListDoTowaruWiadomosc = "Nie znaleziono towarów z tym kodem";
                return;
            }

            if (idTowaru.Count > 1)
            {
                // With several matches the user chooses the product in a window; closing it
                // without saving ends the flow with no message.
                var towary = _subiekt.PobierzTowary2(idTowaru);
                var wybierz = new TowarDoWyboruSubiektGtViewModel(towary);
                _windowService.ShowWindow(wybierz, "Wybór towaru");
                if (wybierz.CzyZapisany)
                {
                    UruchomListDoTowaruDlaTowaru(wybierz.WybranyTowar.Id);
                }
                else
                {
                    return;
                }
            }
            else if (idTowaru.Count == 1)
            {
                UruchomListDoTowaruDlaTowaru(idTowaru[0]);
            }

        }

        /// <summary>
        /// Finds documents containing the product, narrows them by settings, picks one and exports
        /// it, setting ListDoTowaruWiadomosc whenever it stops early.
        /// </summary>
        private void UruchomListDoTowaruDlaTowaru(int idTowaru)
        {
            // The search is limited to the product and, through _ograniczenieIdDokumentow, to the
            // restricted set of document IDs.
            var param = new ParametryWyszukiwaniaDokumentu()
            {
                IdTowaru = idTowaru,
                IdDokumentow = _ograniczenieIdDokumentow
            };

            // Search start is today minus PobierajOdDni days, e.g. 7 gives a week back from
            // midnight today; the end is DateTime.MaxValue, so there is no upper date limit.
            var odKiedy = DateTime.Today.AddDays(-1 * _setListDoTowaru.PobierajOdDni);
            // The general settings are cloned so that overriding the active statuses for this
            // search does not alter _set used by the rest of the view model.
            var set = Serializacja.KlonujSerializujac(_set);
            set.AktywneStatusyDokumentu = _setListDoTowaru.AktywneStatusyDokumentu;
            var dokumenty = _subiekt.WyszukajDokumenty(param, odKiedy, DateTime.MaxValue, set, _kraje);
            if (dokumenty.Count == 0)
            {
                ListDoTowaruWiadomosc = "Brak dokumentu z towarem";
                return;
            }
            // History shipments are filled in before filtering because the BezLP filter below
            // depends on each document's state.
            UzupelnijNadaniamiHistorycznymi(dokumenty);

            // Custom dictionary fields are filled only when both the product-version flag and the
            // user setting allow it.
            if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtUzupelniajPolaWlasneSlownikoweWartosciami &&
                _set.UzupelniajPolaWlasneSlownikoweWartosciami &&
                dokumenty.Any())
            {
                var uzupelnienie = dokumenty.Select(x => (IDokumentZPolamiSlownikowymiDoUzupelnienia)x).ToList();
                var uzupelnianieSlownikow = new UzupelnianieWartosciPolSlwonikowych();
                uzupelnianieSlownikow.Uzupelnij(uzupelnienie, _polaSlownikoweSql);
            }

            if (_setListDoTowaru.WykluczDokumentyZListem)
            {
                // With WykluczDokumentyZListem set, only documents in state BezLP remain, so
                // documents already holding a shipment number are not chosen again.
                dokumenty = dokumenty.Where(x => x.Stan == Model.COMON.ENUMS.StanPobranegoDokumentu.BezLP).ToList();
            }

            var wyborDokumentu = new WyborDokumentuListDoTowaru();
            // The two flags select how the document is chosen, by quantity or by date and
            // quantity; a null result means none qualified.
            var doListu = wyborDokumentu.Wytypuj(_setListDoTowaru.WybierajPoIlosci, _setListDoTowaru.WybierajPoDacieIIlosci, dokumenty);
            if (doListu == null)
            {
                ListDoTowaruWiadomosc = $"Brak dokumentu z towarem";
                return;
            }

            // An empty prompt text is passed; a result of Brak means no carrier could be set and
            // nothing is exported.
            var metoda = WyznaczenieMetodyEksportu(string.Empty, doListu);
            if (metoda == MetodaEksportuEnum.Brak)
            {
                ListDoTowaruWiadomosc = $"Nie ustalono przewoźnika";
                return;
            }

            // Completion starts off and each of the two rules below can only switch it on, never
            // back off.
            var uruchomKomplet = false;
            // First rule: the whole document holds more than one item of goods, e.g. IloscTowaru 2
            // turns completion on.
            if (_setListDoTowaru.UruchamiajKompletacjeGdyTowarowWiecejNizJeden && doListu.IloscTowaru > 1)
            {
                uruchomKomplet = true;
            }

            if (_setListDoTowaru.UruchamiajKompletacjeGdyKompletowanychTowarowWiecejNizJeden)
            {
                // Second rule counts only positions whose goods type is listed for completion: two
                // such lines of 1 each sum to 2 and trigger it, while one line of 1 plus other
                // goods does not.
                var pozycje = _subiekt.PobierzPozycjeDokumentu(doListu.ID, doListu.CzyHandlowy);
                decimal ilosc = 0;
                foreach (var poz in pozycje)
                {
                    if (_setKompletacja.RodzajeTowarowDoKompletacji.Contains((RodzajTowaruSubiektGt)poz.IdRodzajuTowaru))
                    {
                        ilosc += poz.Ilosc;
                    }
                }

                if (ilosc > 1)
                {
                    uruchomKomplet = true;
                }
            }

            // The chosen document is exported alone, without the edit step, with the completion
            // flag from above and the realization setting for the pre-shipment step.
            EksportujPojedynczo(metoda, new List<DokumentSubiektGT>() { doListu }, false, uruchomKomplet, _ustawieniaRealizacjiZamowienia.UruchamiajPrzedPrzygotowaniemListu);
        }

        #endregion


        #region POWIADOMIENIA
        public ICommand WyslijPowiadomienieBezDokumentu
        {
            get
            {
                // Sends a notification for the selected document; the two flags choose whether to
                // attach the selected document or the final document, here neither.
                return new RelayCommand(() => { WyslijPowiadomienieDoDokumentu(WybranyDokument, false, false); }, () => WybranyDokument != null);
            }
        }

        public ICommand WyslijPowiadomienieZDokumentemWybranym
        {
            get
            {
                return new RelayCommand(() => { WyslijPowiadomienieDoDokumentu(WybranyDokument, true, false); }, () => WybranyDokument != null);
            }
        }

        public ICommand WyslijPowiadomienieZDokumentemKoncowym
        {
            get
            {
                // Attaching the final document is possible only when the selected document has a
                // NumerKoncowy.
                return new RelayCommand(() => { WyslijPowiadomienieDoDokumentu(WybranyDokument, false, true); }, () => !string.IsNullOrWhiteSpace(WybranyDokument?.NumerKoncowy));
            }
        }

        public ICommand WyslaniePowiadomienDoDokumentowZbiorczoBezDokumentu
        {
            get
            {
                // Batch variants carry the same flag pairs and are always enabled; selection
                // handling is left to WyslijPowiadomienieDoDokumentow.
                return new RelayCommand(() => { WyslijPowiadomienieDoDokumentow(false, false); }, () => true);
            }
        }

        public ICommand WyslaniePowiadomienDoDokumentowZbiorczoZDokumentem
        {
            get
            {
                return new RelayCommand(() => { WyslijPowiadomienieDoDokumentow(true, false); },() => true);
            }
        }

        public ICommand WyslaniePowiadomienDoDokumentowZbiorczoZDokumentemKoncowym
        {
            get
            {
                return new RelayCommand(() => { WyslijPowiadomienieDoDokumentow(false, true); }, () => true);
            }
        }

        #endregion

        #region STATUSY

        public ICommand WyswietlBledyPrzenoszeniaStatusow
        {
            get
            {
                return new RelayCommand(WyswietlBledyPrzenoszeniaStatusowExecute, () => true);
            }
        }
        public void WyswietlBledyPrzenoszeniaStatusowExecute()
        {
            // Opens the handled-status history for Subiekt GT status transfer, preset to show only
            // errors from the last 7 days.
            var viewModel = new PrzegladanieObsluzonychStatusowViewModel(_historiaCore, MechanizmObslugiStatusu.SubiektGtPrzeniesienieStatusu, _messageService);
            viewModel.TylkoBledy = true;
            viewModel.LiczbaDni = 7;
            _windowService.ShowWindow(viewModel, "Obsłużone statusy");
        }
        #endregion

        #region UTILS

        private List<DokumentSubiektGT> GetZaznaczoneDokumenty()
        {
            // Reads WyswietloneDokumenty without a null check, so callers need the visible list
            // set; the global selection is copied so the returned list can be used independently.
            var zaznaczone = WyswietloneDokumenty.Where(x => x.Zaznaczony).ToList();
            var globalnieZaznaczone = ZaznaczoneDokumenty.ToList();
            if (!zaznaczone.Any())
            {
                return globalnieZaznaczone;
            }

            return zaznaczone;
        }
        #endregion

        #region PRIVATE

        private void UzupelnijNadaniamiHistorycznymi(DokumentSubiektGT dokument)
        {
            UzupelnijNadaniamiHistorycznymi(new List<DokumentSubiektGT>() { dokument });
        }
        private void UzupelnijNadaniamiHistorycznymi(List<DokumentSubiektGT> dokumenty)
        {
            var bechmark = new Benchmark();
            // Documents are passed as DokumentBase so the shared filler can work with documents
            // from any source; Zrodlo and the database name the records to read.
            UzupelnianieNadan.UzupelnijNadaniamiHistorycznymi(dokumenty.Select(x => (DokumentBase)x).ToList(),
                    _historia, Zrodlo.SubiektGT, _subiekt.GetBazaDanych());
            Loger.Instance.ZalogujWydajnoscMetody(bechmark.Stop());

        }
        private void OdswiezDokumentNaZestawieniu(DokumentSubiektGT kopiaDokumentu)
        {
            if (WyswietloneDokumenty == null || !WyswietloneDokumenty.Any())
            {
                return;
            }

            // The count and bounds are re-checked on each pass, so an index that no longer exists
            // ends the method instead of throwing.
            for (int i = 0; i < WyswietloneDokumenty.Count; i++)
            {
                if (WyswietloneDokumenty == null || WyswietloneDokumenty.Count <= i)
                {
                    return;
                }

                // Rows are matched by ID; only the first match is replaced, so duplicate IDs
                // further down stay as they were.
                if (WyswietloneDokumenty[i].ID == kopiaDokumentu.ID)
                {
                    WyswietloneDokumenty[i] = kopiaDokumentu;
                    break;
                }
            }
        }

        /// <summary>
        /// Runs the export chosen as the after-completion action; WykonajAkcjeDomyslna is first
        /// replaced by the completion settings' default.
        /// </summary>
        private void WykonajKrokiPoKompletacjI(AkcjaPoZakonczeniuKompletacji akcja, DokumentSubiektGT dokument)
        {
            var bechmark = new Benchmark();
            if (akcja == AkcjaPoZakonczeniuKompletacji.WykonajAkcjeDomyslna)
            {
                akcja = _setKompletacja.DomyslnaAkcjaPoKompletacji;
            }

            // Only the two shipment actions export, the second with the edit step; any other
            // action only logs timing.
            if (akcja == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy)
            {
                var metoda = WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + dokument.NumerPelny, dokument);
                Eksportuj(metoda, dokument, false, false);
            }
            else if (akcja == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja)
            {
                MetodaEksportuEnum metoda = WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + dokument.NumerPelny, dokument);
                Eksportuj(metoda, dokument, true, false);
            }

            Loger.Instance.ZalogujWydajnoscMetody(bechmark.Stop());
        }

        public void Eksportuj(MetodaEksportuEnum metoda, DokumentSubiektGT dokumentPrzekazany, 
                            bool zEdycja, bool zKompletacja)
        {
            var bechmark = new Benchmark();

            //pobranie danych
            var dokument = SerializacjaXml.KlonujSerializujac(dokumentPrzekazany);

            if (_ustawieniaLaczeniaDokumentow.SzukajPodobnychPrzyTworzeniuListu)
            {
                // When similar documents are searched for, a false result means no merged export
                // happened, so the document is exported on its own instead.
                if (!SprawdzPodobneIEksportuj(dokument, metoda, zEdycja))
                {
                    EksportujPojedynczo(metoda, new List<DokumentSubiektGT>() { dokument }, zEdycja, zKompletacja, _ustawieniaRealizacjiZamowienia.UruchamiajPrzedPrzygotowaniemListu);
                }

            }
            else
            {
                EksportujPojedynczo(metoda, new List<DokumentSubiektGT>() { dokument }, zEdycja, zKompletacja, _ustawieniaRealizacjiZamowienia.UruchamiajPrzedPrzygotowaniemListu);
            }

            // The clone replaces the matching row, so the list shows the document state after
            // export.
            OdswiezDokumentNaZestawieniu(dokument);
            Loger.Instance.ZalogujWydajnoscMetody(bechmark.Stop());
        }
        #endregion

    }
}
