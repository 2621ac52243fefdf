/*
 * Opens the settings screen for one export method: the incoming parameter is parsed into
 * MetodaEksportuEnum, and a switch picks the view or view model that edits that method's settings.
 * Most cases first load a typed settings object with _bazaUstawienPlikowych.ZPliku. The file name
 * comes either from the settings type's NAZWA_PLIKU constant or from NazwyUstawienWza.GetNazwa.
 * That object goes to the view model along with the shared _subiekt, _windowService and
 * _messageService. Other cases read profile data from _historia, such as dictionary values,
 * packaging lists or account lists, and pass that instead. A screen is opened either with a view's
 * ShowDialog or with _windowService.ShowWindow and a title string.
 */
using System;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.Model.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.SUBIEKT_GT.DO_ALLEGRO_INPOST;
using DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC;
using DorvaTor.SUBIEKT_GT.DO_DELTAKURIER;
using DorvaTor.SUBIEKT_GT.DO_DHL24;
using DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP;
using DorvaTor.SUBIEKT_GT.DO_DPD;
using DorvaTor.SUBIEKT_GT.DO_DSV;
using DorvaTor.SUBIEKT_GT.DO_GEIS;
using DorvaTor.SUBIEKT_GT.DO_GLS_DE;
using DorvaTor.SUBIEKT_GT.DO_JAS;
using DorvaTor.SUBIEKT_GT.DO_POCZTY;
using DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO;
using DorvaTor.SUBIEKT_GT.DO_POLKURIER;
using DorvaTor.SUBIEKT_GT.DO_PWR;
using DorvaTor.SUBIEKT_GT.DO_SCHENKER;
using DorvaTor.SUBIEKT_GT.DO_SUUS;
using DorvaTor.SUBIEKT_GT.DO_SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_GT.DO_UPS;
using DorvaTor.SUBIEKT_GT.DO_WZA;
using DorvaTor.Model.Annotations;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using log4net;
using DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;

namespace DorvaTor.SUBIEKT_GT.VIEW {
    public partial class DokumentySubiektGTViewModel : PanelBaseViewModel {
		/// <summary>
		/// Takes an untyped parameter and uses only its ToString() text. For example, a parameter
		/// whose text is "DPD" opens the DPD settings, while a text that names no enum member does
		/// nothing. Cases that share one body serve several related methods with one screen. Where
		/// a case passes tmpEnum or a file name onward, that value is what tells the shared screen
		/// which method it is editing.
		/// </summary>
		public void UruchomUstawieniaPrzetwarzaniaExecute(object metodaEksportu) {
            // A null parameter or unparsable text returns without any message. Enum.TryParse is
            // case-sensitive in this overload, so "dpd" fails where "DPD" parses. It also accepts
            // a numeric string even if no member has that value. Such a value then matches no case
            // below and the switch does nothing.
            if (metodaEksportu == null || !Enum.TryParse(metodaEksportu.ToString(), out MetodaEksportuEnum tmpEnum))
                return;
            // The method model is looked up once before the switch. Only its Nazwa is used, as the
            // window title in the Schenker, grouped WZA, WysylamZAllegro, CzechLogistic,
            // CzechLogisticEMag and Polkurier cases. Every other case uses a fixed title string or
            // opens a view that sets its own.
            var metodaEksportuModel = MetodyEksportu.Instance.GetMetoda(tmpEnum);

            switch (tmpEnum) {
                case MetodaEksportuEnum.PocztaPrzesylkaBiznesowa: {
                    // This view model gets only the shared services and no settings object.
                    // Loading and any saving of its settings are left to it.
                    var view = new SubiektGtDoKurieska48UstawieniaView(new SubiektGtDoKurieska48UstawieniaViewModel(_subiekt, _windowService, _messageService));
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.PocztaValrovia: {
                    var view = new SubiektGtDoUslugaKurierskaView(new SubiektGtDoUslugaKurierskaViewModel(_subiekt, _windowService, _messageService));
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.PocztaZagranicznaPolecona:
                    _bazaUstawienPlikowych.ZPliku<SubiektGtDoZagranicznaPoleconaUstawienia>(SubiektGtDoZagranicznaPoleconaUstawienia.NAZWA_PLIKU);
                    // The view model is handed _bazaUstawienPlikowych itself rather than a loaded
                    // settings object, so it reaches the settings file through that base.
                    var subiektGtDoZagranicznaPoleconaUstawieniaViewModel = new SubiektGtDoZagranicznaPoleconaUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych);
                    _windowService.ShowWindow(subiektGtDoZagranicznaPoleconaUstawieniaViewModel, "SGT - Zagraniczna polecona");
                    break;
                case MetodaEksportuEnum.PocztaGlobalExpres: {
                    var view = new SubiektGtDoGlobalExpresUstawieniaView();
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.DeltaKurier: {
                    var view = new SubiektGtDoDeltaUstawieniaView();
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.DhlParcelShop:
                    // This is the one case where this method both loads and writes back the
                    // settings. The same object read from NAZWA_PLIKU here is the one later passed
                    // to DoPliku.
                    SubiektGtDoDhlParcelShopUstawienia subiektGtDoDhlParcelShopUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoDhlParcelShopUstawienia>(SubiektGtDoDhlParcelShopUstawienia.NAZWA_PLIKU);

                    var viewModel = new SubiektGtDoDhlParcelShopUstawieniaViewModel(subiektGtDoDhlParcelShopUstawienia, _subiekt);
                    _windowService.ShowWindow(viewModel, "SUBIEKT GT -> DHL ParcelShop");
                    // The write-back runs after ShowWindow returns, and only when the view model
                    // reports CzyZapisany. If the user does not save, the file is left as it was.
                    if (viewModel.CzyZapisany)
                        _bazaUstawienPlikowych.DoPliku(subiektGtDoDhlParcelShopUstawienia);
                    break;
                case MetodaEksportuEnum.AllegroDpd: {
                    var subiektGtDoAllegroDpdUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroDpdUstawienia>(SubiektGtDoAllegroDpdUstawienia.NAZWA_PLIKU);
                    // AllegroDpd and DPD open the same view and view model type. Only the settings
                    // type, and therefore the file, differs, so a change to
                    // SubiektGTDoDPDUstawieniaViewModel affects both methods.
                    var view = new SubiektGTDoDPDUstawieniaView(new SubiektGTDoDPDUstawieniaViewModel(_bazaUstawienPlikowych, _subiekt, _windowService, _messageService, subiektGtDoAllegroDpdUstawienia));
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.DPD: {
                    var subiektGtDoDpdUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGTDoDPDUstawienia>(SubiektGTDoDPDUstawienia.NAZWA_PLIKU);
                    var view = new SubiektGTDoDPDUstawieniaView(new SubiektGTDoDPDUstawieniaViewModel(_bazaUstawienPlikowych, _subiekt, _windowService, _messageService, subiektGtDoDpdUstawienia));
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.DpdPickUp: {
                    var subiektGtDoDpdPickUpUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoDpdPickUpUstawienia>(SubiektGtDoDpdPickUpUstawienia.NAZWA_PLIKU);
                    // DPD PickUp receives its loaded settings plus the settings base, and is shown
                    // through the window service rather than as a view dialog.
                    var subiektGtDoDpdPickUpUstawieniaViewModel = new SubiektGtDoDpdPickUpUstawieniaViewModel(_bazaUstawienPlikowych, _subiekt, _windowService, _messageService, subiektGtDoDpdPickUpUstawienia);
                    _windowService.ShowWindow(subiektGtDoDpdPickUpUstawieniaViewModel, "Subiekt GT -> DPD PickUp");
                    break;
                }
                case MetodaEksportuEnum.Dsv: {
                    var subiektGtDoDsvUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoDsvUstawienia>(SubiektGtDoDsvUstawienia.NAZWA_PLIKU);
                    // The DSV view model receives the settings base and the shared services, not
                    // the object loaded on the line above.
                    var subiektGtDoDsvUstawieniaViewModel = new SubiektGtDoDsvUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych);
                    _windowService.ShowWindow(subiektGtDoDsvUstawieniaViewModel, "Subiekt GT -> DSV");
                    break;
                }
                case MetodaEksportuEnum.Dhl24:
                    var subiektGtDoDhl24Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektDoDhl24Ustawienia>(SubiektDoDhl24Ustawienia.NAZWA_PLIKU);
                    // The loaded DHL24 settings are passed as the last constructor argument, after
                    // the settings base and the shared services.
                    var subiektGtDoDhl24UstawieniaView = new SubiektDoDhl24UstawieniaView(new SubiektDoDhl24UstawieniaViewModel(_bazaUstawienPlikowych, _subiekt, _windowService, _messageService,
                        subiektGtDoDhl24Ustawienia));
                    subiektGtDoDhl24UstawieniaView.ShowDialog();
                    break;
                case MetodaEksportuEnum.GeisCargo: {
                    // The filter keeps only active entries of dictionary 119 and passes their
                    // names on as plain strings. The same query is repeated for GEIS below, so a
                    // change to the dictionary id has to be made in both places.
                    var wartosciSlounikowe = _historia.WartosciSlownikowe
                        .Where(x => x.IdSlownika == (int)SlownikDefionowany.KodyJednManipulacyjnychGeis && x.Audyt.CzyAktywny).Select(x => x.Nazwa).ToList();
                    var subiektGtDoGeisCargoUstawieniaViewModel = new SubiektGtDoGeisCargoUstawieniaViewModel(wartosciSlounikowe);
                    _windowService.ShowWindow(subiektGtDoGeisCargoUstawieniaViewModel, "SUBIEKT GT -> GEIS CARGO");
                    break;
                }
                case MetodaEksportuEnum.Geis: {
                    // Unlike the other cases, GEIS CARGO and GEIS need no settings file here.
                    // Their screens receive the list of names built from the dictionary values
                    // held by _historia. If no active entry exists, an empty list is passed.
                    var wartosciSlounikowe = _historia.WartosciSlownikowe
                        .Where(x => x.IdSlownika == (int)SlownikDefionowany.KodyJednManipulacyjnychGeis && x.Audyt.CzyAktywny).Select(x => x.Nazwa).ToList();
                    // GEIS differs from GEIS CARGO in the view model type and in opening a view
                    // with ShowDialog instead of the window service.
                    var view = new SubiektGtDoGeisUstawieniaView(new SubiektGtDoGeisUstawieniaViewModel(wartosciSlounikowe));
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.GlsDe: {
                    // GLS DE gets the settings base and shared services and loads its own
                    // settings.
                    var subiektGtDoGlsDeUstawienia = new SubiektGtDoGlsDeUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych);
                    _windowService.ShowWindow(subiektGtDoGlsDeUstawienia, "SUBIEKT GT => GLS DE");
                    break;
                }
                case MetodaEksportuEnum.PaczkaWRuch:
                    var subiektGtDoPwrUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoPwrUstawienia>(SubiektGtDoPwrUstawienia.NAZWA_PLIKU);
                    // The order of constructor arguments here is the Subiekt object, the settings
                    // object, then the settings base.
                    var subiektGtDoPwrView = new SubiektGtDoPwrView(new SubiektGtDoPwrUstawieniaViewModel(_subiekt, subiektGtDoPwrUstawienia, _bazaUstawienPlikowych));
                    subiektGtDoPwrView.ShowDialog();
                    break;
                case MetodaEksportuEnum.PaczkaWRuchAllegro:
                    var subiektGtDoAllegroPwrUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPwrUstawienia>(SubiektGtDoAllegroPwrUstawienia.NAZWA_PLIKU);
                    // PaczkaWRuchAllegro reuses SubiektGtDoPwrView and
                    // SubiektGtDoPwrUstawieniaViewModel with its own settings type and file. Both
                    // Paczka w Ruch variants therefore share one screen.
                    var subiektGtDoAllegroPwrView = new SubiektGtDoPwrView(new SubiektGtDoPwrUstawieniaViewModel(_subiekt, subiektGtDoAllegroPwrUstawienia, _bazaUstawienPlikowych));
                    subiektGtDoAllegroPwrView.ShowDialog();
                    break;
                case MetodaEksportuEnum.InPostShipXKurier:
                case MetodaEksportuEnum.InPostKurier: {
                    // Both InPost courier methods open the same screen. This constructor takes
                    // _messageService before _windowService, the reverse of most other view models
                    // in this method, so argument order must be checked when editing it.
                    var view = new SubiektGtDoInPostKurierUstawieniaView(new SubiektGtDoInPostKurierUstawieniaViewModel(_bazaUstawienPlikowych, _subiekt, _messageService, _windowService));
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.InPostAllegroPaczkomaty: {
                    var view = new SubiektGtDoAllegroInPostUstawieniaView(new SubiektGtDoAllegroInPostUstawieniaViewModel(_subiekt, _windowService, _messageService));
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.UpsAccessPoint: {
                    // The UPS Access Point view model receives only the settings base.
                    var subiektGtDoUpsAccessPointUstawieniaViewModel = new SubiektGtDoUpsAccessPointUstawieniaViewModel(_bazaUstawienPlikowych);
                    _windowService.ShowWindow(subiektGtDoUpsAccessPointUstawieniaViewModel, "Subiekt GT -> UPS AP");
                    break;
                }
                case MetodaEksportuEnum.JasFbg: {
                    // JAS FBG is the only case that hands _historia to a view model alongside the
                    // settings base.
                    var subiektGtDoJasUstawieniaViewModel = new SubiektGtDoJasUstawieniaViewModel(_subiekt, _windowService, _messageService, _historia, _bazaUstawienPlikowych);
                    _windowService.ShowWindow(subiektGtDoJasUstawieniaViewModel, "Subiekt GT - JAS FBG");
                    break;
                }
                case MetodaEksportuEnum.SchenkerParcel:
                case MetodaEksportuEnum.SchenkerSystem: {
                    // Packaging definitions come from the current profile's SchenkerOpakowania
                    // setting, not from a settings file. SlownikOpakowanSchenker.GetDlaMetody then
                    // narrows them to the method being edited. Parcel and System can therefore
                    // show different packaging lists in the same view model.
                    var slownikOpakowan = _historia.PobierzUstawienieAktualnegoProfilu<ZapisaneOpakowaniaSchenker>(RodzajUstawienia.SchenkerOpakowania);
                    var wczytaneOpakowania = new SlownikOpakowanSchenker(slownikOpakowan).GetDlaMetody(tmpEnum);
                    // tmpEnum is passed on so one view model type can serve both Schenker methods.
                    // The title comes from the method model's Nazwa, so each method shows its own
                    // title.
                    var subiektGtDoSchenkerUstawieniaViewModel = new SubiektGtDoSchenkerUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, wczytaneOpakowania, tmpEnum);
                    _windowService.ShowWindow(subiektGtDoSchenkerUstawieniaViewModel, metodaEksportuModel.Nazwa);
                    break;
                }
                case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
                case MetodaEksportuEnum.SwiatPrzesylekPreRouting: {
                    // Both Swiat Przesylek routing variants open the same parameterless view, so
                    // this method decides nothing about which variant is edited.
                    var view = new SubiektGtDoSwiatPrzesylekUstawieniaView();
                    view.ShowDialog();
                    break;
                }
                case MetodaEksportuEnum.WzaAllegroPunkty:
                    var subiektGtDoWzaAllegroPunktyUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoWzaAllegroPunktyUstawienia>(SubiektGtDoWzaAllegroPunktyUstawienia.NAZWA_PLIKU);
                    // Each Allegro One and Allegro pickup case loads its own settings type from
                    // that type's NAZWA_PLIKU. Each then opens the same SubiektGtDoWzaViewModel,
                    // so a change to that view model affects every one of these methods. Only the
                    // settings object and the window title differ.
                    var subiektGtDoWzaPunktyViewModel = new SubiektGtDoWzaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, subiektGtDoWzaAllegroPunktyUstawienia);
                    _windowService.ShowWindow(subiektGtDoWzaPunktyViewModel, "SGT - Allegro One");
                    break;
                case MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie: {
                    var subiektGtWzaUpsUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia>(SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia.NAZWA_PLIKU);
                    var subiektGtDoWzaViewModel = new SubiektGtDoWzaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, subiektGtWzaUpsUstawienia);
                    _windowService.ShowWindow(subiektGtDoWzaViewModel, "SGT - Allegro odbiór w punkcie UPS");
                    break;
                }
                case MetodaEksportuEnum.WzaAllegroOneUps: {
                    var subiektGtDoWzaAllegroOneUpsUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoWzaAllegroOneUpsUstawienia>(SubiektGtDoWzaAllegroOneUpsUstawienia.NAZWA_PLIKU);
                    var subiektGtDoWzaAllegroOneUpsViewModel = new SubiektGtDoWzaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, subiektGtDoWzaAllegroOneUpsUstawienia);
                    _windowService.ShowWindow(subiektGtDoWzaAllegroOneUpsViewModel, "SGT - Allegro One UPS");
                    break;
                }
                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurier:
                    var subiektGtDoWzaAllegroOneBoxOneKurierUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia>(SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia.NAZWA_PLIKU);
                    var subiektGtDoWzaAllegroOneBoxOneKurierViewModel = new SubiektGtDoWzaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, subiektGtDoWzaAllegroOneBoxOneKurierUstawienia);
                    _windowService.ShowWindow(subiektGtDoWzaAllegroOneBoxOneKurierViewModel, "SGT - Allegro One BOX");
                    break;
                case MetodaEksportuEnum.WzaAllegroOnePunktOneKurier:
                    var subiektGtDoWzaAllegroOnePunktOneKurierUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia>(SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia.NAZWA_PLIKU);
                    var subiektGtDoWzaAllegroOnePunktOneKurierViewModel = new SubiektGtDoWzaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, subiektGtDoWzaAllegroOnePunktOneKurierUstawienia);
                    _windowService.ShowWindow(subiektGtDoWzaAllegroOnePunktOneKurierViewModel, "SGT - Allegro One PUNKTY");
                    break;
                case MetodaEksportuEnum.WzaAllegroOneKurierXpress:
                    var subiektGtDoWzaAllegroOneKurierXpressUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoWzaAllegroOneKurierXpressUstawienia>(SubiektGtDoWzaAllegroOneKurierXpressUstawienia.NAZWA_PLIKU);
                    var subiektGtDoWzaAllegroOneKurierXpressViewModel = new SubiektGtDoWzaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, subiektGtDoWzaAllegroOneKurierXpressUstawienia);
                    _windowService.ShowWindow(subiektGtDoWzaAllegroOneKurierXpressViewModel, "SGT - Allegro One KURIER");
                    break;
                case MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie: {
                    var subiektGtDoAllegroOdbiorWPunkcieDpdUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia>(SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia.NAZWA_PLIKU);
                    var subiektGtDoWzaViewModel = new SubiektGtDoWzaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, subiektGtDoAllegroOdbiorWPunkcieDpdUstawienia);
                    _windowService.ShowWindow(subiektGtDoWzaViewModel, "SGT - Allegro odbiór w punkcie DPD");
                    break;
                }
                case MetodaEksportuEnum.WzaPaxyCzechy:
                case MetodaEksportuEnum.WzaPaxySlowacja:
                case MetodaEksportuEnum.WzaPocztaPolskaCzechy:
                case MetodaEksportuEnum.WzaPocztaPolskaSwiat:
                case MetodaEksportuEnum.WzaPocztaPolskaSlowacja: {
                    // These five methods share the settings type SubiektGtDoWzaPunktyUstawienia.
                    // The file name from NazwyUstawienWza.GetNazwa is the only thing here that
                    // keeps their settings apart.
                    var nazwa = NazwyUstawienWza.GetNazwa(tmpEnum);
                    var subiektGtDoWzaUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoWzaPunktyUstawienia>(nazwa);
                    // The file name is stored on the loaded object in NazwaPliku. Because the type
                    // is shared, this field is the only place the object records which of the five
                    // files it came from.
                    subiektGtDoWzaUstawienia.NazwaPliku = nazwa;
                    var subiektGtDoWzaViewModel = new SubiektGtDoWzaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, subiektGtDoWzaUstawienia);
                    _windowService.ShowWindow(subiektGtDoWzaViewModel, "SGT - " + metodaEksportuModel.Nazwa);
                    break;
                }
                case MetodaEksportuEnum.WzaAllegroKurier:
                case MetodaEksportuEnum.WzaAllegroPaczkomaty:
                case MetodaEksportuEnum.WzaAllegroOnePaczkomat:
                case MetodaEksportuEnum.WzaAllegroOneInPostKurier:
                case MetodaEksportuEnum.WzaAllegroOneInPostPaczkomat:
                    // Same pattern as the group above, with the type SubiektGtDoWzaUstawienia.
                    // GetNazwa is called once for loading and once for NazwaPliku, and both calls
                    // take the same tmpEnum.
                    var subiektGtDoWzaAllegroUstawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoWzaUstawienia>(NazwyUstawienWza.GetNazwa(tmpEnum));
                    subiektGtDoWzaAllegroUstawienia.NazwaPliku = NazwyUstawienWza.GetNazwa(tmpEnum);
                    var subiektGtDoWzaAllegroViewModel = new SubiektGtDoWzaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, subiektGtDoWzaAllegroUstawienia);
                    _windowService.ShowWindow(subiektGtDoWzaAllegroViewModel, "SGT - " + metodaEksportuModel.Nazwa);
                    break;
                case MetodaEksportuEnum.Suus: {
                    var subiektGtDoSuusUstawieniaViewModel = new SubiektGtDoSuusUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych);
                    _windowService.ShowWindow(subiektGtDoSuusUstawieniaViewModel, "SGT - SUUS");
                    break;
                }
                case MetodaEksportuEnum.WysylamZAllegro: {
                    // Reads the current profile's WZA accounts and gathers the services of every
                    // account into one list. The screen therefore offers services without tying
                    // them to a single account.
                    var data = _historia.PobierzUstawienieAktualnegoProfilu<KontaWza>(RodzajUstawienia.WzaKonta);
                    // The list comes from all accounts, as the name GetUslugiZeWszystkichKont
                    // states; any duplicates across accounts depend on that method.
                    var dostepneUslugi = data.GetUslugiZeWszystkichKont();
                    var subiektGtDoWzaUstawieniaViewModel = new SubiektGtDoWzaWyborUslugiUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, dostepneUslugi);
                    _windowService.ShowWindow(subiektGtDoWzaUstawieniaViewModel, "SGT - " + metodaEksportuModel.Nazwa);
                    break;
                }
                case MetodaEksportuEnum.CzechLogistic: {
                    // _historia is cast explicitly to IBazaUstawien for the factory. If its
                    // runtime type does not implement that interface, the cast throws
                    // InvalidCastException and no window opens.
                    var data = SposobyDostawyCzechLogisticFactory.Get((IBazaUstawien)_historia);
                    // Only the SposobyDostawy list from the factory result reaches the view model,
                    // as the choice of delivery methods.
                    var subiektGtDoCzechLogisticWyborUslugiUstawieniaViewModel = new SubiektGtDoCzechLogisticWyborUslugiUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, data.SposobyDostawy);
                    _windowService.ShowWindow(subiektGtDoCzechLogisticWyborUslugiUstawieniaViewModel, "SGT - " + metodaEksportuModel.Nazwa);
                    break;
                }
                case MetodaEksportuEnum.CzechLogisticEMag: {
                    // The eMag variant of Czech Logistic loads nothing here; its view model gets
                    // the settings base and shared services.
                    var subiektGtDoCzechLogisticEMagUstawieniaViewModel = new SubiektGtDoCzechLogisticEMagUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych);
                    _windowService.ShowWindow(subiektGtDoCzechLogisticEMagUstawieniaViewModel, "SGT - " + metodaEksportuModel.Nazwa);
                    break;
                }
                case MetodaEksportuEnum.Polkurier: {
                    // Polkurier accounts are read from the current profile.
                    // GetUnikalneKodNazwaPrzewoznikow turns them into the code and name pairs
                    // offered as selectable services.
                    var d = _historia.PobierzUstawienieAktualnegoProfilu<KontaPolkurier>(RodzajUstawienia.PolkurierKonta);
                    var dostepneUslugi = d.GetUnikalneKodNazwaPrzewoznikow();
                    var subiektGtDoPolkurierWyborUslugiUstawieniaViewModel = new SubiektGtDoPolkurierWyborUslugiUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, dostepneUslugi);
                    _windowService.ShowWindow(subiektGtDoPolkurierWyborUslugiUstawieniaViewModel, "SGT - " + metodaEksportuModel.Nazwa);
                    break;
                }
				case MetodaEksportuEnum.PocztaValroviaKurier2021:
					var valrovia2021Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoValrovia2021Ustawienia>(SubiektGtDoValrovia2021Ustawienia.NAZWA_PLIKU);
					// The view model receives the settings base and shared services, not the
					// object loaded on the line above.
					var subiektGtDoValrovia2021UstawieniaView = new SubiektGtDoValrovia2021UstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych);
					_windowService.ShowWindow(subiektGtDoValrovia2021UstawieniaView, "SGT - Valrovia kurier 2.0");
					break;
				case MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie: {
                    // This view model takes the settings base first, followed by _subiekt and the
                    // services, an order shared by the Allegro Valrovia 48 case below.
                    var subiektGtDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel = new SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel(_bazaUstawienPlikowych, _subiekt, _windowService, _messageService);
                    _windowService.ShowWindow(subiektGtDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel, "SUBIEKT GT -> ALLEGRO ODB. W PKT.");
                    break;
                }
                case MetodaEksportuEnum.AllegroPrzesylkaPolecona: {
                    // The Allegro registered-mail view model is built from the settings base
                    // alone.
                    var subiektGtDoAllegroPoleconaUstawieniaViewModel = new SubiektGtDoAllegroPoleconaUstawieniaViewModel(_bazaUstawienPlikowych);
                    _windowService.ShowWindow(subiektGtDoAllegroPoleconaUstawieniaViewModel, "SUBIEKT GT -> ALLEGRO POLECONY");
                    break;
                }
                case MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna:
                case MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa: {
                    // Both unregistered domestic methods, economy and priority, share one screen
                    // and one view model built from the settings base. This method passes nothing
                    // to tell them apart.
                    var subiektGtDoNierejestrowanaKrajowaUstawieniaViewModel = new SubiektGtDoNierejestrowanaKrajowaUstawieniaViewModel(_bazaUstawienPlikowych);
                    _windowService.ShowWindow(subiektGtDoNierejestrowanaKrajowaUstawieniaViewModel, "SUBIEKT GT -> NIEREJESTROWANA");
                    break;
                }
                case MetodaEksportuEnum.AllegroValroviaKurier48: {
                    // Allegro Valrovia 48 is the last case. The switch has no default branch, so
                    // an enum value not listed in any case opens nothing and gives no message.
                    var subiektGtDoAllegroValrovia48UstawieniaViewModel = new SubiektGtDoAllegroValrovia48UstawieniaViewModel(_bazaUstawienPlikowych, _subiekt, _windowService, _messageService);
                    _windowService.ShowWindow(subiektGtDoAllegroValrovia48UstawieniaViewModel, "SUBIEKT GT -> ALLEGRO VALROVIA 48");
                    break;
                }
            }
        }
    }
}
