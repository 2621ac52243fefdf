/*
 * Provides the settings commands and the document-fetching commands for the Subiekt GT documents
 * panel. Most settings commands follow one pattern: read current settings from `_set`, from a file
 * store or from the current profile in `_historia`; open a dialog on a view model; then, only when
 * the view model reports `CzyZapisany`, persist the result and replace the cached field that the
 * rest of the panel reads. Several commands first pass a product-version flag to
 * `FunkcjeWWersjachProduktu.Kontroluj`. `PobierzDokumentyExecute` recomputes the date range
 * through `ZmienWidocznoscFiltraDatyExecute` before searching. It also applies an optional barcode
 * filter and the document-id restriction left by `PobierzInformacjeOLiscieMagazynowejExecute`.
 * Finally it enriches the results and replaces the displayed and selected collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.KOMPLETACJA;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KONFIGURACJA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class DokumentySubiektGTViewModel:PanelBaseViewModel
    {
        /// <summary>
        /// Loads every list the settings dialog needs from `_subiekt` before building it: credit
        /// positions, card positions, warehouses, flags and categories. The dialog receives
        /// `_windowService` so it can open further windows of its own.
        /// </summary>
        public void WyswietlUstawieniaExecute()
        {
            List<string> listaPozycjiKredytu = _subiekt.GetPozycjeKredytu();
            List<string> listaPozycjiKarty = _subiekt.GetPozycjeKarty();
            List<MagazynSubiektGt> magazyny = _subiekt.GetMagazyny2();
            List<FlagaSubiektGt> flagi = _subiekt.GetFlagi2();
            List<KategoriaSubiektGt> kategorie = _subiekt.PobierzKategorie();
            UstawieniaSubiektGTView ust = new UstawieniaSubiektGTView(new UstawieniaSubiektGTViewModel(listaPozycjiKarty, listaPozycjiKredytu, _subiekt,magazyny,flagi,kategorie, _windowService));
            ust.ShowDialog();
            // `_set` is re-read even when the dialog was cancelled, since there is no
            // `CzyZapisany` check here; a cancel just reloads the unchanged stored settings.
            _set = UstawieniaSubiektGT.Odczytaj();
        }


        #region ustawienia filtrowania
        /// <summary>
        /// Every read of this property builds a new `RelayCommand`, and the can-execute method
        /// below returns true, so the command is never disabled; the other command properties in
        /// this part work the same way.
        /// </summary>
        public ICommand WyswietlUstawieniaFiltrowania => new RelayCommand(WyswietlUstawieniaFiltrowaniaExecute, CanWyswietlUstawieniaFiltrowaniaExecute);
        public bool CanWyswietlUstawieniaFiltrowaniaExecute()
        {
            return true;
        }

        public void WyswietlUstawieniaFiltrowaniaExecute()
        {
            // The version check runs before any dialog is created, so it comes first for this
            // feature.
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtRegulyFiltrowania, "SubiektGtRegulyFiltrowania");
            // The dialog starts from the rules currently cached in `_set`, not from a fresh read
            // of stored settings.
            var viewModel = new RegulyFiltrowaniaDokumentowSubiektGtViewModel(_set.WykluczeniaPobierania);
            RegulyFiltrowaniaDokumentowSubiektGtView view = new RegulyFiltrowaniaDokumentowSubiektGtView(viewModel);
            view.ShowDialog();
            if (viewModel.CzyZapisany)
            {
                // `ToList` copies the dialog's displayed rules into a new list before `_set` is
                // saved, so `_set` does not share the dialog's collection.
                _set.WykluczeniaPobierania = viewModel.WyswietloneRegulyDlaDokumentow.ToList();
                _set.Zapisz();
            }
        }
        #endregion

        #region ustawienia sterowania metodą eksportu
        public ICommand KonfiguracjaMetod => new RelayCommand(KonfiguracjaMetodExecute, CanKonfiguracjaMetodExecute);

        public bool CanKonfiguracjaMetodExecute()
        {
            return true;
        }

        public void KonfiguracjaMetodExecute()
        {
            // The method configuration comes from the file store under its own file-name constant.
            // It is passed by `ref` below, so the view model may replace the object, and `konfig`
            // then holds whatever it assigned.
            var konfig = _bazaUstawienPlikowych.ZPliku<DorvaTor.Model.COMON.KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);
            var zrodloWarunkow = new ZrodloWarunkowSubiektGt(_windowService,_historia,_messageService,_subiekt);
            var doWarunkowegoObslugiOperatorow = AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWarunkowyWyborKontaPrzewoznika;
            // The dialog is offered only the export methods available for the `SubiektGT` source.
            // The admin flag for conditional carrier-account selection is passed through
            // unchanged.
            KonfiguracjaMetodViewModel viewModel = new KonfiguracjaMetodViewModel(Zrodlo.SubiektGT, MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.SubiektGT), _historia, ref konfig, doWarunkowegoObslugiOperatorow, zrodloWarunkow,_messageService, _windowService);
            KonfiguracjaMetodView view = new KonfiguracjaMetodView(viewModel);
            view.ShowDialog();
            if (viewModel.CzyZapisany)
            {
                // Order on save: write the file, replace the cached `_konfiguracjaMetod`, run
                // `OdswiezenieMetod`, then ask about enabling a module. That last step reads
                // `DostepneMetodyEksportu` after the refresh has run.
                _bazaUstawienPlikowych.DoPliku(konfig);

                _konfiguracjaMetod = konfig;
                OdswiezenieMetod();
                PytanieOWlaczenieModulu.SprawdzIZapytaj(_messageService, DostepneMetodyEksportu.ToList(), AdminPrefs.Instance);
            }
        }
        #endregion

        #region Ustawienia wyświetlanych informacji
        public ICommand OtworzKonfiguracjeUstawienWidocznosci => new RelayCommand(OtworzKonfiguracjeUstawienWidocznosciExecute, CanOtworzKonfiguracjeUstawienWidocznosciExecute);
        public bool CanOtworzKonfiguracjeUstawienWidocznosciExecute()
        {
            return true;
        }

        public void OtworzKonfiguracjeUstawienWidocznosciExecute()
        {
            // The same `UstawieniaWidocznosci` object given to the dialog is the one written on
            // save; nothing here reloads it when the dialog is cancelled.
            var viewModel = new WidocznoscPolSubiektGtViewModel(UstawieniaWidocznosci);
            _windowService.ShowWindow(viewModel, "SUBIEKT GT -> USTAWIENIA WIDOCZNOŚCI");
            if (viewModel.CzyZapisany)
            {
                //zapisz ustawienia widocznosci
                _bazaUstawienPlikowych.DoPliku(UstawieniaWidocznosci);
            }
        }
        #endregion

        # region sterowanie polami własnymi
        public ICommand OtworzUstawieniaSerowaniaPolamiWlasnymi => new RelayCommand(OtworzUstawieniaSerowaniaPolamiWlasnymiExecute, CanOtworzUstawieniaSerowaniaPolamiWlasnymiExecute);

        public bool CanOtworzUstawieniaSerowaniaPolamiWlasnymiExecute()
        {
            return true;
        }

        public void OtworzUstawieniaSerowaniaPolamiWlasnymiExecute()
        {
            // Settings are read from the current profile under
            // `RodzajUstawienia.SubiektGtSterowanieEksportem`. On save they go back under the same
            // key and the cached `_ustawieniaSterowaniaPolami` is replaced.
            var ustawienieSterowaniaPolami = _historia.PobierzUstawienieAktualnegoProfilu<SterowanieEksportemZPolaWlasnegoUstawienia>(RodzajUstawienia.SubiektGtSterowanieEksportem);
            SterowanieEksportemZPolaWlasnegoUstawieniaViewModel viewModel = new SterowanieEksportemZPolaWlasnegoUstawieniaViewModel(ustawienieSterowaniaPolami, _subiekt, MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.SubiektGT));
            SterowanieEksportemZPolaWlasnegoUstawieniaView view = new SterowanieEksportemZPolaWlasnegoUstawieniaView(viewModel);
            view.ShowDialog();
            if (viewModel.CzyZapisany)
            {
                // This section serializes with `SerializeObjectToString`, while the subtitle,
                // notes and credit sections below use `SerializeObjectToStringUtf8`. Keep each
                // pairing as it is when the stored format matters.
                _historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtSterowanieEksportem, Serializacja.SerializeObjectToString(ustawienieSterowaniaPolami));
                _ustawieniaSterowaniaPolami = ustawienieSterowaniaPolami;
            }
        }
        #endregion

        # region sterowanie podtytulem
        public ICommand OtworzUstawieniaSerowaniaPodtytulem => new RelayCommand(OtworzUstawieniaSerowaniaPodtytulemExecute, CanOtworzUstawieniaSerowaniaPodtytulemExecute);

        public bool CanOtworzUstawieniaSerowaniaPodtytulemExecute()
        {
            return true;
        }

        public void OtworzUstawieniaSerowaniaPodtytulemExecute()
        {
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtSterowaniePodtyTulem, "SubiektGtSterowaniePodtyTulem");
            // The cached `_ustawieniaSterowaniaPodtytulem` is overwritten from the profile before
            // the dialog opens, so the dialog starts from stored state and not from in-memory
            // edits.
            _ustawieniaSterowaniaPodtytulem = _historia.PobierzUstawienieAktualnegoProfilu<SterowaniePodtytulemUstawienia>(RodzajUstawienia.SubiektGtSterowaniePodtytulem);
            // Mappings link a text to one of the panel's currently available export methods, so
            // the choice list reflects `DostepneMetodyEksportu` at the moment of opening.
            var viewModel = new MapowanieTekstuNaMetodeViewModel(_ustawieniaSterowaniaPodtytulem.Mapowania, DostepneMetodyEksportu.ToList());
            viewModel.UstawIdPomocy("subiekt-gt-ust-ster-podtytulem");
            MapowanieTekstuNaMetodeView view = new MapowanieTekstuNaMetodeView(viewModel);
            view.ShowDialog();
            if (viewModel.CzyZapisany)
            {
                // Only the `Mapowania` list is replaced. The whole settings object is then
                // serialized and stored under the same profile key it was read from.
                _ustawieniaSterowaniaPodtytulem.Mapowania = viewModel.Mapowania;
                _historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtSterowaniePodtytulem, Serializacja.SerializeObjectToStringUtf8(_ustawieniaSterowaniaPodtytulem));
            }
        }
        # endregion

        # region sterowanie uwagami
        public ICommand OtworzUstawieniaSerowaniaUwagami => new RelayCommand(OtworzUstawieniaSerowaniaUwagamiExecute, () => true);
        public void OtworzUstawieniaSerowaniaUwagamiExecute()
        {
            // Same flow as the subtitle section, but for notes, with its own version flag, profile
            // key and help id.
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtSterowanieUwagami, "SubiektGtSterowanieUwagami");
            _ustawieniaSterowaniaUwagami = _historia.PobierzUstawienieAktualnegoProfilu<SterowanieUwagamiUstawienia>(RodzajUstawienia.SubiektGtSterowanieUwagami);
            var viewModel = new MapowanieTekstuNaMetodeViewModel(_ustawieniaSterowaniaUwagami.Mapowania, DostepneMetodyEksportu.ToList());
            viewModel.UstawIdPomocy("subiekt-gt-ust-steruwagami");
            MapowanieTekstuNaMetodeView view = new MapowanieTekstuNaMetodeView(viewModel);
            view.ShowDialog();
            if (viewModel.CzyZapisany)
            {
                _ustawieniaSterowaniaUwagami.Mapowania = viewModel.Mapowania;
                _historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtSterowanieUwagami, Serializacja.SerializeObjectToStringUtf8(_ustawieniaSterowaniaUwagami));
            }
        }
        # endregion

        # region sterowanie rodzajem kredytu
        public ICommand OtworzUstawieniaSerowaniaPozycjaKredytu => new RelayCommand(OtworzUstawieniaSerowaniaPozycjaKredytuExecute, CanOtworzUstawieniaSerowaniaPozycjaKredytuExecute);

        public bool CanOtworzUstawieniaSerowaniaPozycjaKredytuExecute()
        {
            return true;
        }

        public void OtworzUstawieniaSerowaniaPozycjaKredytuExecute()
        {
            // Same flow as the subtitle section, with its own flag and key, but the credit
            // positions read from `_subiekt` are passed as an extra list for the mapping dialog.
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtSterowanieRodzajemKredytu, "SubiektGtSterowanieRodzajemKredytu");
            _ustawieniaSterowaniaRodzajemKredytu = _historia.PobierzUstawienieAktualnegoProfilu<SterowanieRodzajemKredytuUstawienia>(RodzajUstawienia.SubiektGtSterowanieRodzajemKredytu);
            var listaPozycjiKredytu = _subiekt.GetPozycjeKredytu();
            var viewModel = new MapowanieTekstuNaMetodeViewModel(_ustawieniaSterowaniaRodzajemKredytu.Mapowania, DostepneMetodyEksportu.ToList(),listaPozycjiKredytu);
            viewModel.UstawIdPomocy("subiekt-gt-ust-ster-kredytem");
            MapowanieTekstuNaMetodeView view = new MapowanieTekstuNaMetodeView(viewModel);
            view.ShowDialog();
            if (viewModel.CzyZapisany)
            {
                _ustawieniaSterowaniaRodzajemKredytu.Mapowania = viewModel.Mapowania;
                _historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtSterowanieRodzajemKredytu, Serializacja.SerializeObjectToStringUtf8(_ustawieniaSterowaniaRodzajemKredytu));
            }
        }
        #endregion

        #region ustawienia sfery
        /// <summary>
        /// Otwiera okno ustawień sfery
        /// </summary>
        public ICommand OtworzUstawieniaSfery => new RelayCommand(OtworzUstawieniaSferyExecute, CanOtworzUstawieniaSferyExecute);
	    public bool CanOtworzUstawieniaSferyExecute() { return true; }

        public void OtworzUstawieniaSferyExecute()
        {
            // User logins are fetched from `_subiekt` for the dialog to offer.
            var logini = _subiekt.PobierzLoginyUzytkownikow();
            // The dialog is seeded from freshly read stored settings rather than `_set`. If
            // nothing is stored, or its `Sfera` is null, a new default `UstawieniaSfery` is used
            // instead.
            var SetS = new UstawieniaSferyViewModel(UstawieniaSubiektGT.Odczytaj()?.Sfera ?? new UstawieniaSfery(),logini);
            var view = new UstawieniaSferyView(SetS);
            view.ShowDialog();
            if (SetS.CzyZapisany)
            {
                // The result is written into the cached `_set` and saved from there, so other
                // cached fields of `_set` are saved along with it.
                _set.Sfera = SetS.Ustawienia;
                _set.Zapisz();



                // An existing `_sfera` instance is ended after saving; when `_sfera` is null this
                // step is skipped.
                if (_sfera != null)
                {
                    _sfera.ZakonczSfere();
                }
            }
        }
        #endregion

        #region ustawienia kompletacji
        public ICommand OtworzUstawieniaKompletacji => new RelayCommand(OtworzUstawieniaKompletacjiExecute, () => true);

        public void OtworzUstawieniaKompletacjiExecute()
        {
            // Product features are read from `_subiekt` and handed to the completion settings
            // window.
            var cechy = _subiekt.GetCechyTowarow();

            UstawieniaKompletacjiSubiektGtView u = new UstawieniaKompletacjiSubiektGtView(_historia, _subiekt, cechy, _windowService,_messageService,_subiekt);
            u.ShowDialog();
            // The cached completion settings are reloaded from the current profile after the
            // window closes, whether or not anything was saved.
            _setKompletacja = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSubiektGt>(RodzajUstawienia.SubiektGtKompletacja);
        }

        #endregion
        #region ustawienia polecenie po eksporcie

        public ICommand OtworzUstawieniaPoEksporcie => new RelayCommand(OtworzUstawieniaPoEksporcieExecute, CanOtworzUstawieniaPoEksporcieExecute);

        public bool CanOtworzUstawieniaPoEksporcieExecute()
        {
            return true;
        }
        public void OtworzUstawieniaPoEksporcieExecute()
        {
            // Categories and users are read from `_subiekt` before the dialog opens.
            var kategorie = _subiekt.PobierzKategorie();
            var uzytkownicy = _subiekt.PobierzUzytkownikow();
            var viewModel = new UstawieniaPoEksporcieSubiektGtViewModel(_subiekt,_subiekt, kategorie, _messageService, _windowService,uzytkownicy);
            var view = new UstawieniaPoEksporcieSubiektGtView(viewModel);
            view.ShowDialog();
            if(viewModel.CzyZapisany)
            {
                // On save the dialog's changes reach the panel only by re-reading `_set` from
                // storage; nothing else is assigned here.
                _set = UstawieniaSubiektGT.Odczytaj();
            }
        }
        #endregion



        # region ustawienia powiadomień wybranych
        public ICommand OtworzUstawieniaWyboruPowiadomien => new RelayCommand(OtworzUstawieniaWyboruPowiadomienExecute, () => true);

        public void OtworzUstawieniaWyboruPowiadomienExecute()
        {
            // Looks up notification panel configurations for source documents, the packed-order
            // action and the Subiekt GT source.
            var panelePowiadomien = new PobieranieInfoOKonfiguracjach(_historia).Pobierz(RodzajObiektu.DokumentZrodlowy, AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane, Zrodlo.SubiektGT);
            UstawieniaWyboruPowiadomienSubiektGtViewModel viewModel = new UstawieniaWyboruPowiadomienSubiektGtViewModel(_historia, panelePowiadomien, _windowService);
            _windowService.ShowWindow(viewModel, "Subiekt GT -> powiadomienia");
            if (viewModel.CzyZapisany)
            {
                // Only the cached selection is replaced here; no persistence call is made in this
                // method.
                _ustawieniaWyboruPowiadomien = viewModel.Ustawienia;
            }
        }
        #endregion

        public ICommand ZmienWidocznoscFiltraDaty => new RelayCommand(ZmienWidocznoscFiltraDatyExecute, () => true);
        public void ZmienWidocznoscFiltraDatyExecute()
        {
            // Maps the selected filter constant to `DataOd` and `DataDo`. `DateTime.Today` has no
            // time part, so for `OD_7_DNI` `DataOd` is midnight seven days back and `DataDo` is
            // today's midnight. All preset branches hide the range editors.
            if (Filtry.SubiektGTWybranyFiltrDaty == DZISIAJ)
            {
                DataOd = DateTime.Today;
                DataDo = DateTime.Today;
                WidocznoscZakresDat = false;
            }
            else if (Filtry.SubiektGTWybranyFiltrDaty == OD_WCZORAJ)
            {
                DataOd = DateTime.Today.AddDays(-1);
                DataDo = DateTime.Today;
                WidocznoscZakresDat = false;
            }
            else if (Filtry.SubiektGTWybranyFiltrDaty == OD_3_DNI)
            {
                DataOd = DateTime.Today.AddDays(-3);
                DataDo = DateTime.Today;
                WidocznoscZakresDat = false;
            }
            else if (Filtry.SubiektGTWybranyFiltrDaty == OD_7_DNI)
            {
                DataOd = DateTime.Today.AddDays(-7);
                DataDo = DateTime.Today;
                WidocznoscZakresDat = false;
            }
            else if (Filtry.SubiektGTWybranyFiltrDaty == OD_30_DNI)
            {
                DataOd = DateTime.Today.AddDays(-30);
                DataDo = DateTime.Today;
                WidocznoscZakresDat = false;
            }
            else if (Filtry.SubiektGTWybranyFiltrDaty == OD_60_DNI)
            {
                DataOd = DateTime.Today.AddDays(-60);
                DataDo = DateTime.Today;
                WidocznoscZakresDat = false;
            }
            else if (Filtry.SubiektGTWybranyFiltrDaty == WSZYSTKIE)
            {
                // The "all" choice uses the `DateTime` extremes as an open range instead of real
                // dates.
                DataOd = DateTime.MinValue;
                DataDo = DateTime.MaxValue;
                WidocznoscZakresDat = false;
            }
            else if (Filtry.SubiektGTWybranyFiltrDaty == ZAKRES_DAT)
            {
                // After the "all" choice the dates hold `MinValue` or `MaxValue`. Switching to a
                // custom range replaces those extremes with today and keeps any ordinary dates the
                // user already set.
                if (DataOd == DateTime.MinValue || DataOd == DateTime.MaxValue)
                {
                    DataOd = DateTime.Today;
                }
                if (DataDo == DateTime.MaxValue || DataDo == DateTime.MinValue)
                {
                    DataDo = DateTime.Today;
                }
                WidocznoscZakresDat = true;
            }
            else
            {
                // An unrecognised selection falls back to a single-day range of today and shows
                // the range editors.
                DataOd = DateTime.Today;
                DataDo = DateTime.Today;
                WidocznoscZakresDat = true;
            }
        }


        public ICommand PobierzDokumenty => new RelayCommand(PobierzDokumentyExecute, CanPobierzDokumentyExecute);

        public bool CanPobierzDokumentyExecute()
        {
            return (CzyJestPolaczenieZSubiektem);
        }
        public void PobierzDokumentyExecute()
        {
            // `Benchmark` times the whole fetch; the elapsed time is logged at the end, but only
            // when the method runs to completion without an early return.
            Benchmark b = new Benchmark();
            // `Parametry` is cloned through XML serialization, so setting the sort order, product
            // id and document ids below leaves the bound parameters untouched.
            var p = SerializacjaXml.KlonujSerializujac<ParametryWyszukiwaniaDokumentu>(Parametry);
            p.SortowanieAsc = _set.PobierajOdNajstarszego;
            // The date range is recomputed from the current filter selection before searching, so
            // `DataOd` and `DataDo` match the chosen preset.
            ZmienWidocznoscFiltraDatyExecute();
            // Barcode filter: no match shows a message and returns, leaving the displayed
            // documents as they were. Several matches open a selection window, where a cancel also
            // returns. Exactly one match is used directly.
            if (!string.IsNullOrWhiteSpace(FiltrKodKreskowyTowaru))
            {
                var towary = _subiekt.PobierzIdTowaru(FiltrKodKreskowyTowaru);
                if (towary.Count == 0)
                {
                    _messageService.Show("Nie znaleziono żadnych towarów z kodem: '" + FiltrKodKreskowyTowaru + "'",
                        "Pobieranie", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                else if (towary.Count > 1)
                {
                    var viewModel = new TowarDoWyboruSubiektGtViewModel(_subiekt.PobierzTowary2(towary));
                    _windowService.ShowWindow(viewModel, "Wybór towaru");
                    if (viewModel.CzyZapisany)
                    {
                        p.IdTowaru = viewModel.WybranyTowar.Id;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (towary.Count == 1)
                {
                    p.IdTowaru = towary[0];
                }
            }



            // The restriction comes from `PobierzInformacjeOLiscieMagazynowejExecute`; after that
            // method runs with a blank list number it is a new empty list.
            p.IdDokumentow = _ograniczenieIdDokumentow;

            // The search receives the cloned parameters, the recomputed date range, the cached
            // settings and `_kraje`.
            var dokumenty = _subiekt.WyszukajDokumenty(p,DataOd,DataDo,_set,_kraje);

            // Historical shipments are added to the found documents before display.
            UzupelnijNadaniamiHistorycznymi(dokumenty);

            // Dictionary custom fields are filled only when both the product-version flag and the
            // user setting are true, and only for a non-empty result. The `as` cast yields null
            // entries for documents that do not implement the interface.
            if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtUzupelniajPolaWlasneSlownikoweWartosciami == true && _set.UzupelniajPolaWlasneSlownikoweWartosciami == true)
            {
                if (dokumenty.Any())
                {
                    var listaDoUsupelnienai = dokumenty.Select(x => x as IDokumentZPolamiSlownikowymiDoUzupelnienia).ToList();
                    UzupelnianieWartosciPolSlwonikowych uzupelnianie = new UzupelnianieWartosciPolSlwonikowych();
                    uzupelnianie.Uzupelnij(listaDoUsupelnienai, _polaSlownikoweSql);
                }
            }

            // New collections replace the old ones, so the selection is cleared on every
            // successful fetch.
            WyswietloneDokumenty = new System.Collections.ObjectModel.ObservableCollection<DokumentSubiektGT>(dokumenty);
            ZaznaczoneDokumenty = new System.Collections.ObjectModel.ObservableCollection<DokumentSubiektGT>();

            // The selected document is kept only if the new collection still contains it;
            // otherwise it is cleared.
            if (WybranyDokument != null)
            {
                if (!WyswietloneDokumenty.Contains(WybranyDokument))
                {
                    WybranyDokument = null;
                }
            }
            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
        }

        public ICommand PobierzInformacjeOLiscieMagazynowej => new RelayCommand(PobierzInformacjeOLiscieMagazynowejExecute, CanPobierzInformacjeOLiscieMagazynowejExecute);
        public bool CanPobierzInformacjeOLiscieMagazynowejExecute()
        {
            return true;
        }

        public void PobierzInformacjeOLiscieMagazynowejExecute()
        {
            // Both the restriction and the counter are reset first, so a blank list number clears
            // any restriction left by an earlier call.
            _ograniczenieIdDokumentow = new List<int>();
            NumerListyMagazynowejLiczbaPobranych = 0;

            if (!string.IsNullOrWhiteSpace(NumerListyMagazynowej))
            {
                _ograniczenieIdDokumentow = _pobieranieListyMagazynowej.PobierzIdDokumentow(NumerListyMagazynowej);

                // The counter falls back to 0 when the lookup returns null.
                NumerListyMagazynowejLiczbaPobranych = _ograniczenieIdDokumentow?.Count ?? 0;
            }
        }


        public ICommand PobierzInformacjeOLiscieMagazynowejWyswietl => new RelayCommand(PobierzInformacjeOLiscieMagazynowejWyswietlExecute, CanPobierzInformacjeOLiscieMagazynowejWyswietlExecute);
        public bool CanPobierzInformacjeOLiscieMagazynowejWyswietlExecute()
        {
            return true;
        }
    }
}
