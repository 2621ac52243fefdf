/*
 * Loads documents through _subiekt.PobierzDokumenty into WyswietloneDokumenty, narrowing them by a
 * date range from FiltryAplikacji, by status, type and number settings, and by an optional list of
 * document IDs held in _ograniczenieIdDokumentow. Each fetched list passes through
 * FiltrujUzupelnijPobraniaNadania, which drops documents by delivery method, warehouse and
 * final-advance rules, then fills prices, historic shipments and e-mail or phone values in place.
 * The carrier-barcode and warehouse-list commands fill _ograniczenieIdDokumentow and must run
 * before the fetch that uses it; their Wyswietl variants call both steps in that order.
 * EksportDokumentPoNumerze fetches by the scanned number, exports only when exactly one document
 * remains, then reloads the list.
 */
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using DorvaTor.SUBIEKT_NEXO.KONWERTERY;
using DorvaTor.View.COMMON;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using System.Collections.ObjectModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.Model.Baza;
using System.Text.RegularExpressions;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Holds the documents ticked in the grid; PobierzDokumentyExecute replaces it with a new
        /// empty collection after every fetch.
        /// </summary>
        private ObservableCollection<DokumentSubiektNexo> _zaznaczoneDokumenty;
        public ObservableCollection<DokumentSubiektNexo> ZaznaczoneDokumenty
        {
            get { return _zaznaczoneDokumenty; }
            set
            {
                // Assigning the same instance is a no-op; a new collection, even an empty one, is
                // a different object and so still raises every notification below.
                if (object.Equals(_zaznaczoneDokumenty, value)) return;
                _zaznaczoneDokumenty = value;
                // These bulk-action properties depend on the selection, so the view is told to
                // re-read them whenever the collection object is swapped.
                OnPropertyChanged(() => PrzygotujListyZbiorczo);
                OnPropertyChanged(() => PrzygotujListyZbiorczoEdycja);
                OnPropertyChanged(() => PrzygotujListDlaPolaczonynych);
                OnPropertyChanged(() => PrzygotujListDlaPolaczonynychEdycja);
                OnPropertyChanged(() => WyslaniePowiadomienDoDokumentowZbiorczoBezDokumentu);
                OnPropertyChanged(() => WyslaniePowiadomienDoDokumentowZbiorczoZDokumentem);
                OnPropertyChanged(() => WyslaniePowiadomienDoDokumentowZbiorczoZDokumentemKoncowym);
                OnPropertyChanged(() => ZaznaczoneDokumenty);
            }
        }

        #region Przenoszenie statusow
        /// <summary>
        /// Each of the four properties in this region raises change notification only when its
        /// value actually changes.
        /// </summary>
        private bool _przenoszenieStatusowAktywne;
        public bool PrzenoszenieStatusowAktywne
        {
            get { return _przenoszenieStatusowAktywne; }
            set
            {
                if (_przenoszenieStatusowAktywne == value) return;
                _przenoszenieStatusowAktywne = value;
                OnPropertyChanged(() => PrzenoszenieStatusowAktywne);
            }
        }

        private bool _przenoszenieStatusowWlaczone;
        public bool PrzenoszenieStatusowWlaczone
        {
            get { return _przenoszenieStatusowWlaczone; }
            set
            {
                if (_przenoszenieStatusowWlaczone == value) return;
                _przenoszenieStatusowWlaczone = value;
                OnPropertyChanged(() => PrzenoszenieStatusowWlaczone);
            }
        }

        private int _przenoszenieStatusowIlePrzetworzono;
        public int PrzenoszenieStatusowIlePrzetworzono
        {
            get { return _przenoszenieStatusowIlePrzetworzono; }
            set
            {
                if (_przenoszenieStatusowIlePrzetworzono == value) return;
                _przenoszenieStatusowIlePrzetworzono = value;
                OnPropertyChanged(() => PrzenoszenieStatusowIlePrzetworzono);
            }
        }

        private int _przenoszenieStatusowIleBledow;
        public int PrzenoszenieStatusowIleBledow
        {
            get { return _przenoszenieStatusowIleBledow; }
            set
            {
                if (_przenoszenieStatusowIleBledow == value) return;
                _przenoszenieStatusowIleBledow = value;
                OnPropertyChanged(() => PrzenoszenieStatusowIleBledow);
            }
        }
        #endregion

        #region PobierzDokumenty
        /// <summary>
        /// Each read builds a new RelayCommand; it is enabled only while
        /// CzyJestPolaczenieDoSubiektNexo is true.
        /// </summary>
        public ICommand PobierzDokumenty
        {
            get { return new RelayCommand(PobierzDokumentyExecute, CanPobierzDokumentyExecute); }
        }

        public Boolean CanPobierzDokumentyExecute()
        {
            return CzyJestPolaczenieDoSubiektNexo;
        }

        public void PobierzDokumentyExecute()
        {
            // MaxValue remains only if FiltryAplikacji.SubiektNexoFiltrDaty matches none of the
            // cases below; WSZYSTKIE sets MinValue instead.
            DateTime minData = DateTime.MaxValue;

            switch(FiltryAplikacji.SubiektNexoFiltrDaty)
            {
                // DateTime.Today is midnight of the current day, so DZISIAJ gives today at 00:00
                // and OD_3_DNI gives 00:00 three days back; the time part of every case is zero.
                case DZISIAJ:
                    minData = DateTime.Today;
                    break;
                case OD_WCZORAJ:
                    minData = DateTime.Today.AddDays(-1);
                    break;
                case OD_3_DNI:
                    minData = DateTime.Today.AddDays(-3);
                    break;
                case OD_7_DNI:
                    minData = DateTime.Today.AddDays(-7);
                    break;
                case OD_30_DNI:
                    minData = DateTime.Today.AddDays(-30);
                    break;
                case OD_60_DNI:
                    minData = DateTime.Today.AddDays(-60);
                    break;
                case WSZYSTKIE:
                    minData = DateTime.MinValue;
                    break;
            }

            // The chosen date kind is stored as its label ("Sprzedaży" has no enum name), so it is read
            // back through the label converter; an unknown label means Utworzenia.
            var od = RodzajDatySubiektNexo.Utworzenia;
            var wybranyRodzajDaty = new RodzajDatySubiektNexoDoStringKonwerter().ConvertBack(FiltryAplikacji.SubiektNexoWybranyRodzajDaty, typeof(RodzajDatySubiektNexo), null, null);
            if (wybranyRodzajDaty is RodzajDatySubiektNexo rodzajDaty) od = rodzajDaty;

            // Status IDs are sent only when status filtering is on in the import settings and the
            // version feature flag allows it; otherwise an empty list goes out. Document types
            // come from PobieraneDokumenty here regardless of OgraniczPobieraneDokumenty.
            var filtr = new ParametryWyszukiwaniaSubiektNexo();
            filtr.TypyDokumentow = _parametryImportu.PobieraneDokumenty;
            filtr.IdStatusow = (_parametryImportu.PobierajTylkoZeStatusami && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoFiltrowanieStatusow) ? _parametryImportu.PobierajTylkoZeStatusamiStatusy.Select(x => x.Id).ToList() : new List<int>();
            filtr.NumerDokumentu = this.NumerSzukanegoDokumentu;
            filtr.NumerOryginalu = this.NumerSzukanegoOryginalu;
            // The ID restriction is whatever the carrier or warehouse-list command last stored; it
            // persists across plain fetches until one of those commands replaces it.
            filtr.IdDokumentow = _ograniczenieIdDokumentow; 


            // The second date argument is always DateTime.MinValue here; custom fields and the
            // address choice come from the import settings.
            List<DokumentSubiektNexo> doks = _subiekt.PobierzDokumenty(od, minData, DateTime.MinValue, filtr, _parametryImportu.WyswietlajPolaWlasne, _parametryImportu.WyborAdresu);
            // Filtering and enrichment act on this same list before it is shown; an exception
            // thrown there leaves WyswietloneDokumenty and the selection unchanged.
            FiltrujUzupelnijPobraniaNadania(doks);

            // Displayed and selected collections are rebuilt as new objects, which also clears any
            // ticked documents.
            WyswietloneDokumenty = new ObservableCollection<DokumentSubiektNexo>(doks);
            ZaznaczoneDokumenty = new ObservableCollection<DokumentSubiektNexo>();

            // Contains uses the collection's equality check; a current document missing from the
            // refreshed list is dropped, so after this step WybranyDokument is either null or one
            // of the displayed documents.
            if (WybranyDokument is not null && WyswietloneDokumenty.Contains(WybranyDokument) == false)
            {
                WybranyDokument = null;
            }
        }
        #endregion

        #region PobierzInformacjeONosniku

        public ICommand PobierzInformacjeONosnikuWyswietl
        {
            get { return new RelayCommand(PobierzInformacjeONosnikuWyswietlExecute, CanPobierzInformacjeONosnikuWyswietlExecute); }
        }
        private bool CanPobierzInformacjeONosnikuWyswietlExecute()
        {
            return true;
        }
        /// <summary>
        /// Clears the grid, reads the carrier's document IDs, and shows documents only when that
        /// list is non-empty; an empty or null ID list leaves the grid empty. Any exception is
        /// logged and shown instead of propagating.
        /// </summary>
        private void PobierzInformacjeONosnikuWyswietlExecute()
        {
            try
            {
                // Clearing in place keeps the existing collection instance; a null collection is
                // created fresh.
                if(WyswietloneDokumenty is not null)
                {
                    WyswietloneDokumenty.Clear();
                }
                else
                {
                    WyswietloneDokumenty = new ObservableCollection<DokumentSubiektNexo>();
                }


                if (CanPobierzInformacjeONosnikuExecute()) PobierzInformacjeONosnikuExecute(); 

                // Documents are fetched only when the carrier supplied at least one ID; the
                // connection check is repeated because the Execute method is called directly, not
                // through the command.
                if (_ograniczenieIdDokumentow?.Any() == true)
                {
                    if (CanPobierzDokumentyExecute())
                    {
                        PobierzDokumentyExecute();

                        var idPobranychDokumentow = WyswietloneDokumenty.Select(x => x.ID).ToList();

                        // Other filters (dates, status, delivery method, warehouse) can drop
                        // carrier documents, so the ID lists are compared after filtering; a
                        // mismatch shows an error and stops before
                        // SprawdzCzyWszystkieZNosnikaMajaListy runs, while the partial list stays
                        // displayed.
                        if (IntUtils.CzyTakieSame(_ograniczenieIdDokumentow, idPobranychDokumentow) == false)
                        {
                            _messageService.ShowError("Lista dokumentów z nośnika nie jest zgodna z listą pobranych dokumentów. Sprawdź czy nie zastosowano dodatkowego filtra ograniczającego pobieranie dokumentów.");
                            return;
                        }

                        SprawdzCzyWszystkieZNosnikaMajaListy();
                    }
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand PobierzInformacjeONosniku
        {
            get { return new RelayCommand(PobierzInformacjeONosnikuExecute, CanPobierzInformacjeONosnikuExecute); }
        }

        private bool CanPobierzInformacjeONosnikuExecute()
        {
            return true;
        }

        /// <summary>
        /// Resets the restriction and counter first, so a blank barcode ends with an empty list
        /// instead of a previous carrier's IDs.
        /// </summary>
        private void PobierzInformacjeONosnikuExecute()
        {
            _ograniczenieIdDokumentow = new List<Int32>();
            KodKreskowyNosnikaLiczbaPobranych = 0;

            if (string.IsNullOrWhiteSpace(KodKreskowyNosnika)) return;

            // The factory receives the history core and message service; the ID list it returns
            // may be null, and the count then falls back to 0 through ?. and ??.
            var p = ObslugaDokumentowNosnikaFactory.Get(_historiaCore, _messageService);
            var idPobranychDokumentow = p.PobierzIdDokumentow(KodKreskowyNosnika);

            _ograniczenieIdDokumentow = idPobranychDokumentow;

            KodKreskowyNosnikaLiczbaPobranych = _ograniczenieIdDokumentow?.Count ?? 0;

            // Only a non-null empty result clears the barcode; a null result keeps it in the
            // field.
            if (idPobranychDokumentow is not null && idPobranychDokumentow.Any() == false)
            {
                KodKreskowyNosnika = string.Empty;
            }
        }

        #endregion
        #region WyczyscNosnik
        /// <summary>
        /// Enabled only for a non-blank barcode; the field is cleared only when UruchomCzyszczenie
        /// reports success, so a failed clear leaves the code in place for another try.
        /// </summary>
        public ICommand WyczyscNosnik
        {
            get { return new RelayCommand(WyczyscNosnikExecute, CanWyczyscNosnikExecute); }
        }

        public Boolean CanWyczyscNosnikExecute()
        {
            return string.IsNullOrWhiteSpace(KodKreskowyNosnika) == false;
        }

        public void WyczyscNosnikExecute()
        {
            var p = ObslugaDokumentowNosnikaFactory.Get(_historiaCore, _messageService);
            // The logged-in user's ID from AdminPrefs is passed along with the barcode.
            var success = p.UruchomCzyszczenie(KodKreskowyNosnika, AdminPrefs.Instance.GetIdZalogowanego());
            if (success) KodKreskowyNosnika = string.Empty;
        }

        #endregion
        #region PobierzInformacjeOLiscieMagazynowej
        public ICommand PobierzInformacjeOLiscieMagazynowej
        {
            get { return new RelayCommand(PobierzInformacjeOLiscieMagazynowejExecute, CanPobierzInformacjeOLiscieMagazynowejExecute); }
        }

        public Boolean CanPobierzInformacjeOLiscieMagazynowejExecute()
        {
            return true;
        }

        /// <summary>
        /// Same reset-then-load pattern as the carrier lookup, using _pobieranieListyMagazynowej; a
        /// blank list number leaves an empty restriction and a count of 0.
        /// </summary>
        public void PobierzInformacjeOLiscieMagazynowejExecute()
        {
            _ograniczenieIdDokumentow = new List<int>();
            NumerListyMagazynowejLiczbaPobranych = 0;

            if (string.IsNullOrWhiteSpace(NumerListyMagazynowej) == false)
            {
                _ograniczenieIdDokumentow = _pobieranieListyMagazynowej.PobierzIdDokumentow(NumerListyMagazynowej);
                NumerListyMagazynowejLiczbaPobranych = _ograniczenieIdDokumentow?.Count ?? 0;
            }
        }

        public ICommand PobierzInformacjeOLiscieMagazynowejWyswietl
        {
            get { return new RelayCommand(PobierzInformacjeOLiscieMagazynowejWyswietlExecute, CanPobierzInformacjeOLiscieMagazynowejWyswietlExecute); }
        }
        public Boolean CanPobierzInformacjeOLiscieMagazynowejWyswietlExecute()
        {
            return true;
        }
        /// <summary>
        /// Unlike the carrier variant, this runs the fetch even when no IDs were found and does not
        /// compare the fetched IDs with the list's IDs. Errors are logged and shown.
        /// </summary>
        public void PobierzInformacjeOLiscieMagazynowejWyswietlExecute()
        {
            try
            {
                if (CanPobierzInformacjeOLiscieMagazynowejExecute()) PobierzInformacjeOLiscieMagazynowejExecute();
                if (CanPobierzDokumentyExecute()) PobierzDokumentyExecute();
            }
            catch(Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }
        #endregion

        #region FiltrujUzpelnijPobraniaNadania
        /// <summary>
        /// Works in place on the caller's list: first removes documents, then mutates the
        /// survivors. Because later steps overwrite AdresDoWysylki, their order sets precedence:
        /// remarks, then custom fields, then custom fields V2, with the last non-empty value
        /// winning.
        /// </summary>
        private void FiltrujUzupelnijPobraniaNadania(List<DokumentSubiektNexo> doks)
        {
            #region filtrowanie
            // Conditions are tried in order and a document is removed by the first that matches.
            // After RemoveAt the index steps back so the element shifted into slot i is checked;
            // with [A,B,C] and A removed at i=0, i becomes -1, the loop makes it 0, and B is
            // tested next.
            for (int i = 0; i < doks.Count; i++)
            {
                // When OgraniczPobieraneSposobyDostawy is on, only delivery methods listed in
                // PobieraneSposobyDostawy are kept; the next two tests apply the single delivery
                // method and warehouse chosen in FiltryAplikacji when those are non-blank.
                if (_parametryImportu.OgraniczPobieraneSposobyDostawy && _parametryImportu.PobieraneSposobyDostawy.Contains(doks[i].SposobDostawy) == false)
                {
                    doks.RemoveAt(i);
                    i--;
                }
                else if (string.IsNullOrWhiteSpace(FiltryAplikacji.SubiektNexoWybranySposobDOstawy) == false && doks[i].SposobDostawy != FiltryAplikacji.SubiektNexoWybranySposobDOstawy)
                {
                    doks.RemoveAt(i);
                    i--;
                }
                else if (string.IsNullOrWhiteSpace(FiltryAplikacji.SubiektNexoWybranyMagazyn) == false && doks[i].Magazyn != FiltryAplikacji.SubiektNexoWybranyMagazyn)
                {
                    doks.RemoveAt(i);
                    i--;
                }
                else if (_parametryImportu.FlTylkoKoncowe && doks[i].Symbol == SymbolDokumentu.WKZ && !doks[i].CzyZaliczkowyKoncowy)
                {
                    // Under FlTylkoKoncowe, WKZ documents are kept only when CzyZaliczkowyKoncowy
                    // is true; documents with other symbols pass this test.
                    doks.RemoveAt(i);
                    i--;
                }
            }
            #endregion

            #region uzupelnienieCen
            foreach (var item in doks)
            {
                // Runs after filtering, so removed documents are not processed.
                PobranieSubiektNexo.SprawdzDlaDokumentu(_parametryImportu, item);
            }
            #endregion

            #region uzupelnianieNadan
            UzupelnijNadaniamiHistorycznymi(doks);

            // A blank pattern is rejected before any document is touched; the Regex is built anew
            // for each document, and only a non-blank match overwrites the e-mail.
            if (_parametryImportu.SzukajAdresuEmailWUwagach)
            {
                if (string.IsNullOrWhiteSpace(_parametryImportu.SzukajAdresuEmailWUwagachRegex))
                {
                    throw new KomunikatZOpisemException("Nie podano wyrażenie ragularnego do wyszukiwania adresu e-mail z uwag dokumentu",
                        new List<String>()
                        {
                            "1. Przejść do ustawień: SUBIEKT NEXO -> zębatka -> KOMUNIKACJA Z SUBIEKT GT -> FILTLROWANIE -> INNE",
                            "2. Wprowadź wyrażenie regularne do wyszukiwania adresu e-mail."
                        });
                }

                foreach (var item in doks)
                {
                    var regex = new Regex(_parametryImportu.SzukajAdresuEmailWUwagachRegex);
                    var match = regex.Match(item.Uwagi);

                    if (match.Success && string.IsNullOrWhiteSpace(match.Value) == false)
                    {
                        item.AdresDoWysylki.Email = match.Value;
                    }
                }
            }

            if (_parametryImportu.SzukajAdresuEmailWPoluWlasnym || _parametryImportu.SzukajTelefonuWPoluWlasnym)
            {
                foreach (var item in doks)
                {
                    // PobierzPolaWlasne is called for each document before its fields are read,
                    // since GetWartosc works on item.PolaWlasne.
                    PobierzPolaWlasne(item);

                    #region szukajAdresuEmail
                    if (_parametryImportu.SzukajAdresuEmailWPoluWlasnym)
                    {
                        var wartosc = item.PolaWlasne.GetWartosc(_parametryImportu.PolaWlasneDoWyszukiwaniaAdresuEmail, item.Symbol);

                        // With a pattern, only the matched text is used; without one, the whole
                        // field value is copied when it is non-empty. The phone branches and the
                        // V2 branches follow the same rule.
                        if (string.IsNullOrWhiteSpace(_parametryImportu.SzukajAdresuEmailWPoluWlasnymRegex) == false)
                        {
                            var regex = new Regex(_parametryImportu.SzukajAdresuEmailWPoluWlasnymRegex);
                            var match = regex.Match(wartosc);

                            if (match.Success && string.IsNullOrWhiteSpace(match.Value) == false)
                            {
                                item.AdresDoWysylki.Email = match.Value;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(wartosc) == false)
                            {
                                item.AdresDoWysylki.Email = wartosc;
                            }
                        }
                    }
                    #endregion
                    #region szukajTelefon
                    if (_parametryImportu.SzukajTelefonuWPoluWlasnym)
                    {
                        var wartosc = item.PolaWlasne.GetWartosc(_parametryImportu.PolaWlasneDoWyszukiwaniaTelefonu, item.Symbol);

                        if (string.IsNullOrWhiteSpace(_parametryImportu.SzukajTelefonuWPoluWlasnymRegex) == false)
                        {
                            var regex = new Regex(_parametryImportu.SzukajTelefonuWPoluWlasnymRegex);
                            var match = regex.Match(wartosc);

                            if (match.Success && string.IsNullOrWhiteSpace(match.Value) == false)
                            {
                                item.AdresDoWysylki.Telefon = match.Value;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(wartosc) == false)
                            {
                                item.AdresDoWysylki.Telefon = wartosc;
                            }
                        }
                    }
                    #endregion
                }
            }

            if (_parametryImportu.SzukajAdresuEmailWPoluWlasnym2 || _parametryImportu.SzukajTelefonuWPoluWlasnym2)
            {
                // The V2 lookup relies on custom fields fetched with the documents, so it refuses
                // to run when WyswietlajPolaWlasne is off, before any document is changed.
                if (_parametryImportu.WyswietlajPolaWlasne == false)
                {
                    throw new KomunikatZOpisemException(
                        "Do prawidłowego działania funkcji wyszukiwania adresu e0mail i numeru telefonu w polach własnych dokumentu wymagane jest włączenie funkcji pobierania pól własnych dokumentu",
                        new List<string>()
                        {
                        "1. Przejdź do ustawień: SUBIEKT NEXO -> zębatka -> KOMUNIKACJA Z SUBIEKT NEXO -> FILTROWANIE",
                        "2. Włącz pobieranie pól własnych lub wyłącz funkcje wyszukiwania adresu e-mail i numeru telfonu w polach własnych V2"
                        });
                }

                foreach (var item in doks)
                {
                    #region szukajAdresuEmail
                    if (_parametryImportu.SzukajAdresuEmailWPoluWlasnym2)
                    {

                        // A document lacking PolaWlasne2 aborts the whole pass; the exception
                        // carries the document serialized to JSON.
                        if(item.PolaWlasne2 is null)
                        {
                            throw new KomunikatZOpisemException("Brak obiektu z polami własnymi dokumentu " + item.NumerWewnetrznyPelny + ". Sprawdź czy włączono pobieranie pól własnych.", item.SerializeObjectToJsonString(), null);
                        }

                        var wartosc = item.PolaWlasne2.GetWartosc(_parametryImportu.SzukajAdresuEmailWPoluWlasnym2Pola, item.Symbol);

                        if (string.IsNullOrWhiteSpace(_parametryImportu.SzukajAdresuEmailWPoluWlasnym2Regex) == false)
                        {
                            var regex = new Regex(_parametryImportu.SzukajAdresuEmailWPoluWlasnym2Regex);
                            var match = regex.Match(wartosc);

                            if (match.Success && string.IsNullOrWhiteSpace(match.Value) == false)
                            {
                                item.AdresDoWysylki.Email = match.Value;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(wartosc) == false)
                            {
                                item.AdresDoWysylki.Email = wartosc;
                            }
                        }
                    }
                    #endregion
                    #region szukajTelefon
                    if (_parametryImportu.SzukajTelefonuWPoluWlasnym2)
                    {
                        // A phone set here replaces any phone set by the earlier sources.
                        var wartosc = item.PolaWlasne2.GetWartosc(_parametryImportu.SzukajTelefonuWPoluWlasnym2Pola, item.Symbol);

                        if (string.IsNullOrWhiteSpace(_parametryImportu.SzukajTelefonuWPoluWlasnym2Regex) == false)
                        {
                            var regex = new Regex(_parametryImportu.SzukajTelefonuWPoluWlasnym2Regex);
                            var match = regex.Match(wartosc);

                            if (match.Success && string.IsNullOrWhiteSpace(match.Value) == false)
                            {
                                item.AdresDoWysylki.Telefon = match.Value;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(wartosc) == false)
                            {
                                item.AdresDoWysylki.Telefon = wartosc;
                            }
                        }
                    }
                    #endregion
                }
            }

            #endregion
        }
        #endregion

        #region UzupelnijNadaniamiHistorycznymi
        /// <summary>
        /// Wraps a single document in a one-element list so both overloads share the same path.
        /// </summary>
        private void UzupelnijNadaniamiHistorycznymi(DokumentSubiektNexo dokument)
        {
            UzupelnijNadaniamiHistorycznymi(new List<DokumentSubiektNexo>() { dokument });
        }
        private void UzupelnijNadaniamiHistorycznymi(List<DokumentSubiektNexo> dokumenty)
        {
            // The elapsed time of the historic-shipment lookup is logged through Benchmark. The
            // documents are passed as DokumentBase together with _historia, Zrodlo.SubiektNexo and
            // the database from the connection settings.
            var b = new Benchmark();
            UzupelnianieNadan.UzupelnijNadaniamiHistorycznymi(dokumenty.Select(x => (DokumentBase)x).ToList(), _historia, Zrodlo.SubiektNexo, _setPolaczenia.BazaDanych);
            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
        }
        #endregion

        #region ImportDokumentuPoNumerze
        /// <summary>
        /// Fetches by the scanned number with both dates passed as MinValue instead of the app's
        /// date filter, exports the single result, then reloads the grid; every message uses the
        /// same caption.
        /// </summary>
        public void EksportDokumentPoNumerze()
        {
            if (string.IsNullOrWhiteSpace(NumerSzukanegoDokumentu))
            {
                _messageService.Show("Wprowadź najpierw numer dokumetu", "Eksport po skanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var od = RodzajDatySubiektNexo.Utworzenia;
            // The stored text is parsed by enum name here, not through the label converter used in
            // PobierzDokumentyExecute; TryParse assigns od on every call, and a failed parse gives
            // the enum's default value.
            Enum.TryParse<RodzajDatySubiektNexo>(FiltryAplikacji.SubiektNexoWybranyRodzajDaty, out od);

            var filtr = new ParametryWyszukiwaniaSubiektNexo();
            filtr.IdStatusow = (_parametryImportu.PobierajTylkoZeStatusami && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoFiltrowanieStatusow) ? _parametryImportu.PobierajTylkoZeStatusamiStatusy.Select(x => x.Id).ToList() : new List<int>();
            // Types are limited only when OgraniczPobieraneDokumenty is on; otherwise an empty
            // list is sent.
            filtr.TypyDokumentow = _parametryImportu.OgraniczPobieraneDokumenty ? _parametryImportu.PobieraneDokumenty : new List<String>();
            filtr.NumerDokumentu = this.NumerSzukanegoDokumentu; //wyszukiwanie po numerze
            filtr.IdDokumentow = _ograniczenieIdDokumentow;

            List<DokumentSubiektNexo> doks = _subiekt.PobierzDokumenty(od, DateTime.MinValue, DateTime.MinValue, filtr, _parametryImportu.WyswietlajPolaWlasne, _parametryImportu.WyborAdresu);

            // Early returns here and below skip the refresh and keep the typed number.
            if (doks is null || doks.Any() == false)
            {
                _messageService.Show("Brak dokumentu o numerze " + NumerSzukanegoDokumentu + " lub dany typ dokumentu nie jest wspierany / pobierany", "Eksport po skanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            else
            {
                // Filtering can still drop the match, so the count is checked again afterwards.
                FiltrujUzupelnijPobraniaNadania(doks);

                // Any count other than one lands here, including zero after filtering; the message
                // lists each remaining document's number and creation date.
                if (doks.Count() != 1)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Wykryto wiele dokumentów o podanym numerze: " + NumerSzukanegoDokumentu + ".");
                    foreach (var item in doks)
                    {
                        sb.AppendLine(string.Format("Numer: {0}, data utworzenia: {1}", item.NumerWewnetrznyPelny, item.NaglowekUtworzono));
                    }
                    _messageService.Show(sb.ToString(), "Eksport po skanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                else
                {
                    // The export method is chosen from the document's own data;
                    // MetodaEksportuEnum.Brak means none was determined and nothing is exported.
                    MetodaEksportuEnum m = WyznaczenieMetodyEksportu(doks[0].GetDaneDoWyboruMetody(), doks[0]);

                    if (m == MetodaEksportuEnum.Brak)
                    {
                        _messageService.Show("Brak wyznaczonej metody eksportu", "Eksport po skanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    else
                    {
                        // Eksportuj also receives the history, the connection, post-export and
                        // pre-export settings, whether kitting runs before export, and the letter
                        // preparation for the chosen method.
                        Eksportuj(doks[0], false, _historia, m, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem, _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(m));
                    }
                }
            }


            // PobierzDokumentyExecute filters by NumerSzukanegoDokumentu, so clearing it first
            // lets the refresh load the full list under the other filters; otherwise the refresh
            // shows only the scanned number.
            if (_ustawieniaPoEksporcie.PobierajWszystkieDokumentyPoLiscieZeSkanu == true)
            {
                NumerSzukanegoDokumentu = String.Empty;
            }

            if (CanPobierzDokumentyExecute()) PobierzDokumentyExecute();

            // The number is cleared after the refresh in either case, ready for the next scan.
            NumerSzukanegoDokumentu = String.Empty;
        }
        #endregion
    }
}
