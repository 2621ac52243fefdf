/*
 * Turns a customer's licence records into a set of on/off feature flags and lets callers check a
 * flag before a feature is used. The static Odczytaj creates a new instance and keeps only the
 * active records. For each record it turns on the flags that the licence kind grants. It never
 * turns a flag off, so the result is the union over all active records.
 * WlaczWszystkichPrzewoznikow is the shared step that switches on every carrier for the DorvaTor
 * tiers and EtykietatorDorvaTor. Each flag is a bool property over a private field that raises
 * PropertyChanged only when its value really changes, and Kontroluj turns a false flag into a
 * KomunikatException.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.LICENCJA
{
    /// <summary>
    /// Holds one bool per licensable feature, plus the PropertyChanged delegate, and nothing else.
    /// There is no explicit constructor, so new gives an instance with every flag false. Instances
    /// are normally built by Odczytaj; callers then read flags directly or pass one to Kontroluj. A
    /// flag with a private setter can be changed only by code in this class, which here means
    /// Odczytaj and WlaczWszystkichPrzewoznikow. A flag with a public setter can also be
    /// overwritten by other code after Odczytaj returns.
    /// </summary>
    public class FunkcjeWWersjachProduktu : IFunkcjeWWersjachAllegro, IFunkcjeWWersjachFormularzListu, INotifyPropertyChanged
    {
        #region IFunkcjeWWersjachFormularzListu

        /// <summary>
        /// Backing fields start as false, the bool default, so a feature stays off until some
        /// Odczytaj branch assigns true to its property. In the shown code each field is read and
        /// written only by the property of the matching name, which holds the change check and the
        /// notification. New code that wrote a field directly would change the value without
        /// raising PropertyChanged, and bound views would keep showing the old state.
        /// </summary>
        private bool _sello;
        /// <summary>
        /// Sello sub-feature fields. Storage does not link them to _sello or _selloKompletacja. The
        /// pairing comes only from Odczytaj: its Standard group, Premium group and DorvaTorPro
        /// branches assign Sello in the same branch as any Sello sub-flag. The group has 37 fields.
        /// The Standard group sets 18 of them, the Premium group 36 and DorvaTorPro all 37.
        /// </summary>
        private bool _selloKompletacja;
        private bool _selloKompletacjaWidocznoscSekcji;
        private bool _selloKompletacjaNotatkiJakoUwagi;
        private bool _selloKompletacjaDokumentuKoncowegoSubiektGt;
        private bool _selloKompletacjaDokumentuKoncowegoSubiektNexo;
        private bool _selloKompletacjaZmianaIlosci;
        private bool _selloWydrukDokumentuKoncowegoNaDrukarke;
        private bool _selloDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna;
        private bool _selloZapisNumeruListuWZamowieniuSubiektGt;
        private bool _selloWyszukiwaniePoNumerzeZamowienia;
        private bool _selloWyszukiwaniePoNumerzeKoncowym;
        private bool _selloAutomatyczneWyszukiwaniePoNumerzeZamowieniaZWieloznacznikiem;
        private bool _selloAutomatyczneWyszukiwaniePoNumerzeKoncowymZWieloznacznikiem;
        private bool _selloWyznaczenieTypuPrzesylkiPaczkomatuZNotatki;
        private bool _selloZapisNumeruListuDoAllegro;
        private bool _selloUzupelenienieNumeruKoncowegoZSubiektaGt;
        private bool _selloWpisywanieGabarytuPaczkomatuPrzezOperatora;
        private bool _selloObliczanieGabarytuPaczkomatuZPolZewnetrznych;
        private bool _selloObliczanieGabarytuNaPodstawieWagi;
        private bool _selloWpisywanieWagiPrzesylkiPrzezOperatora;
        private bool _selloWpisaniewWymiarowPrzezOperatora;
        private bool _selloPobranieWymiarowZSello;
        private bool _selloPodpaczkiSterowaneJezykiemPodpaczek;
        private bool _selloGenerowanieOpisuZawartosci;
        private bool _selloZapisNumeruListuWZamowieniuSubiektaNexo;
        private bool _selloZapisNumeruListuWDokumencieKoncowymSubiektaNexo;
        private bool _selloDodatkowePowiazaniaZDokumentami;
        private bool _selloDodatkowePowiazaniaZDokumentamiUzupelnianie;
        private bool _selloFedexLiczbaPodpaczekZWagi;
        private bool _selloWyszukiwaniePoNumerachpaczek;
        private bool _selloWyszukiwaniePoLiscieMagazynowej;
        private bool _selloWyszukiwaniePoKodzieNosnika;
        private bool _selloKompletacjaWszystkiego;
        private bool _selloAutomatycznyWyborKontaWza;
        private bool _selloKompletacjaPrzerwanie;
        private bool _selloLokalizacjaZPolaZewnetrznego;
        /// <summary>
        /// Subiekt GT fields, 79 in all. DorvaTorFree and DorvaTorStart reach only _subiektGt. The
        /// Standard group sets 30 of them, the Premium group 74 and DorvaTorPro every one. Each
        /// list contains the one before it, so moving a customer from Standard to Premium or Pro
        /// loses no Subiekt GT flag.
        /// </summary>
        private bool _subiektGt;
        private bool _subiektGtKompletacja;
        private bool _subiektGtKompletacjaWidocznoscDanychDokumentu;
        private bool _subiektGtKompletacjaBlokowaniePrzezSfere;
        private bool _subiektGtKompletacjaDodatkoweSkany;
        private bool _subiektGtKompletacjaZmianaKoduSkanowania;
        private bool _subiektGtKompletacjaZmianaFlagi;
        private bool _subiektGtKompletacjaDoUwagPoBlednym;
        private bool _subiektGtKompletacjaZmianaIlosci;
        private bool _subiektGtLaczenieDokumentow;
        private bool _subiektGtRegulyFiltrowania;
        private bool _subiektGtIgnorowanie;
        private bool _subiektGtIgnorowanieZbiorcze;
        private bool _subiektGtSterowaniePodtyTulem;
        private bool _subiektGtSterowanieUwagami;
        private bool _subiektGtSterowanieRodzajemKredytu;
        private bool _subiektGtWydrukDokWNowejInstancji;
        private bool _subiektGtDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna;
        private bool _subiektGtWydrukDokumentuKoncowegoWNowejInstancji;
        private bool _subiektGtWyszukiwaniePoNumerzeZWieloznanikiem;
        private bool _subiektGtWyszukiwaniePoPodtytule;
        private bool _subiektGtWyszukiwaniePoPoNrOryginalu;
        private bool _subiektGtKompletacjaLiczbaPozycji;
        private bool _subiektGtKompletacjaDrobnica;
        private bool _subiektGtOgraniczeniePobieraniaMagazynow;
        private bool _subiektGtOgraniczeniePobieraniaKategorii;
        private bool _subiektGtFiltrKategorii;
        private bool _subiektGtZmianaKategoriiPoEksporcie;
        private bool _subiektGtOgraniczeniePobieraniaPoFlagach;
        private bool _subiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag;
        private bool _subiektGtWstawienieNumeruListuDoAllegro;
        private bool _subiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd;
        private bool _subiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost;
        private bool _subiektGtWstawianieZawartosciPolaWlasnegoDoUwagApaczka;
        private bool _subiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost;
        private bool _subiektGtUzupelniajPolaWlasneSlownikoweWartosciami;
        private bool _subiektGtRealizacjaZamowienia;
        private bool _subiektGtRealizacjaZbiorczaZamowien;
        private bool _subiektGtWyborPowiadomienNrOryginalny;
        private bool _subiektGtWstawianieNumeruLpDoDokumentuZrodlowego;
        private bool _subiektGtWstawianieNumeruLpDoDokumentuKoncowego;
        private bool _subiektGtPobranieZPodtytulu;
        private bool _subiektGtWstawianieTytuluDoUwagGeis;
        private bool _subiektGtWyborDatyOdbioruGeis;
        private bool _subiektGtWyborUslugiDlaPrzesylekZagranicznychDhl;
        private bool _subiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl;
        private bool _subiektGtAutomatycznePrzygotowanieEtykietyZwrotnej;
        private bool _subiektGtFiltrowanieStatusuDokumentu;
        private bool _subiektGtWprowadzanieGabarytuPaczkomatu;
        private bool _subiektGtObliczanieGabarytuNaPodstawieWagi;
        private bool _subiektGtWpisywanieWagiPrzesylkiPrzezOperatora;
        private bool _subiektGtWpisaniewWymiarowPrzezOperatora;
        private bool _subiektGtPobrania;
        private bool _subiektGtListDoTowaru;
        private bool _subiektGtGlsTytulDoNrRef;
        private bool _subiektGtWarunkowoWlaczaneUslugi;
        private bool _subiektGtRezerwacjaSfery;
        private bool _subiektGtpobranieZGotowki;
        private bool _subiektGtWyszukiwaniePoEanTowaru;
        private bool _subiektGtZapisEtykietyWLokalizacji;
        private bool _subiektGtZmianaStatusuZamowieniaAllegro;
        private bool _subiektGtAtrybuty;
        private bool _subiektGtEdycjaListuPrzySkanie;
        private bool _subiektGtEdycjaJednorazowaPrzySkanie;
        private bool _subiektGtDefinicjePaczek;
        private bool _subiektGtFiltrListyMagazynowej;
        private bool _subiektGtFiltrKoduNosnika;
        private bool _subiektGtZapisNumeruWPaczceSello;
        private bool _subiektGtPowiadomieniaZDokumentem;
        private bool _subiektGtAutomatycznePobieranieDokumentow;
        private bool _subiektGtKompletacjaOpakowaniaZbiorcze;
        private bool _subiektGtKompletacjaWJednostkachMagazynowych;
        private bool _subiektGtBrakGrupowaniaPozycjiZOpisem;
        private bool _subiektGtZapisPowiazanych;
        private bool _subiektGtKompletacjaWszystkiego;
        private bool _subiektGtWarunkowyWyborKontaPrzewoznika;
        private bool _subiektGtListZmianaFlagiWBazie;
        private bool _subiektGtKompletacjaPrzerwanie;
        private bool _subiektGtKompletacjaLokalizacja;

        /// <summary>
        /// Subiekt Nexo fields, 49 in all. As with Subiekt GT, DorvaTorFree and DorvaTorStart reach
        /// only the base flag. The Standard group sets 8 of them, the Premium group 30 and
        /// DorvaTorPro all 49, each list containing the previous one.
        /// </summary>
        private bool _subiektNexo;
        private bool _subiektNexoKompletacja;
        private bool _subiektNexoKompletacjaWidocznoscDanychDokumentu;
        private bool _subiektNexoKompletacjaLiczbaPozycji;
        private bool _subiektNexoKompletacjaPoNumerzeListu;
        private bool _subiektNexoKompletacjaPoPoluWlasnym;
        private bool _subiektNexoKompletacjaPytanieOUzytkownika;
        private bool _subiektNexoKompletacjaMiniaturki;
        private bool _subiektNexoKompletacjaZmianaIlosci;
        private bool _subiektNexoZapisNrLp;
        private bool _subiektNexoZapisNrLpWDokRealizujacym;
        private bool _subiektNexoLaczenieDokumentow;
        private bool _subiektNexoWeryfikacjaWykluczeniaKoduPocztowego;
        private bool _subiektNexoWyszkiwaniePoNrOryginalnym;
        private bool _subiektNexoAutomatyczneEtykietyZwrotne;
        private bool _subiektNexoAutomatyczneListyZwrotne;
        private bool _subiektNexoFiltrowanieStatusow;
        private bool _subiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora;
        private bool _subiektNexoWpisywanieWagiPrzesylkiPrzezOperatora;
        private bool _subiektNexoWpisaniewWymiarowPrzezOperatora;
        private bool _subiektNexoRealizacjaDokumentu;
        private bool _subiektNexoWstawianieNrLpdoAllegro;
        private bool _subiektNexoZaawansowanyZapisWPolach;
        private bool _subiektNexoSterowanieSlownikiem;
        private bool _subiektNexoUstawieniaPrzetwarzania;
        private bool _subiektNexoPrzypisywanieKoduKreskowegoUstawieniu;
        private bool _subiektNexoWstepnePrzygotowanieListu;
        private bool _subiektNexoZapisOpakowanDoDokumentu;
        private bool _subiektNexoRezerwacjaSfery;
        private bool _subiektNexoAutomatycznaRezerwacjaSfery;
        private bool _subiektNexoZawartoscPolWlasnychDoOpisu;
        private bool _subiektNexoEmailITelefonZPolWlasnych;
        private bool _subiektNexoOdczytLiczbyPaczek;
        private bool _subiektNexoWyswietlaniePolWlasnych;
        private bool _subiektNexoAutomatycznePobieranieDokumentow;
        private bool _subiektNexoFiltrListyMagazynowej;
        private bool _subiektNexoWydrukDokumentowPowiazanych;
        private bool _subiektNexoZapisDokumentuDoPliku;
        private bool _subiektNexoPowiadomieniaZDokumentem;
        private bool _subiektNexoPrzenoszenieStatusow;
        private bool _subiektNexoWarunkowyWyborKontaPrzewoznika;
        private bool _subiektNexoListPoZawartosciPolaWlasnego;
        private bool _subiektNexoKompletacjaWszystkiego;
        private bool _subiektNexoKompletacjaRozbijanie;
        private bool _subiektNexoKompletacjaPrzeliczanieNaJmPodstawowe;
        private bool _subiektNexoFiltrKoduNosnika;
        private bool _subiektNexoKompletacjaPrzerwanie;
        private bool _subiektNexoZapisEtykietyWLokalizacji;
        private bool _subiektNexoWeryfikacjaIstnieniaPlatnosci;

        /// <summary>
        /// WaproMag fields, 13 in all. The Standard group sets only _waproMag, the Premium group
        /// sets 8 and DorvaTorPro sets all 13.
        /// </summary>
        private bool _waproMag;
        private bool _waproMagKompletacja;
        private bool _waproMagKompletacjaZmianaIlosci;
        private bool _waproMagKompletacjaWidocznoswcDanychDokumentu;
        private bool _waproMagWstawianieNrLpDoAllegro;
        private bool _waproMagEmailZUwag;
        private bool _waproMagKompletacjaWszystkiego;
        private bool _waproMagWarunkowyWyborKonta;
        private bool _waproMagEmailZOsobyKontaktowej;
        private bool _waproMagEmailDoPowiadomien;
        private bool _waproMagStanKompletacjiDoPola;
        private bool _waproMagZapisPaczekDoTabeli;
        private bool _waproMagKompletacjaPrzerwanie;

        /// <summary>
        /// _wydania and _przyjecia are each set only by the licence kind of the same name, and no
        /// DorvaTor tier grants either.
        /// </summary>
        private bool _wydania;
        private bool _przyjecia;

        /// <summary>
        /// Allegro fields. In every branch that sets _allegro, _allegroKonfiguracjaKont is set
        /// right after it, so on a freshly built instance the two agree. The other four fields are
        /// set only by the AllegroStart, AllegroStandard and AllegroPremium branches, all four
        /// together.
        /// </summary>
        private bool _allegro;
        private bool _allegroKonfiguracjaKont;
        private bool _allegroSynchronizacjaTransakcji;
        private bool _allegroAutomatycznePrzekazanieListu;
        private bool _allegroOpakowaniaDoAukcji;
        private bool _allegroGabarytPaczkomatuZOpakowania;
        
        /// <summary>
        /// Subiekt GT warehouse fields, set only by the three MagazynSubiektGt licence kinds. Start
        /// sets just _magazynSubiektGt, Standard sets 5 of the 10 and Premium sets all 10.
        /// </summary>
        private bool _magazynSubiektGt;
        private bool _magazynSubiektGtPriorytetyzacja;
        private bool _magazynSubiektGtAkcjePoStatusie;
        private bool _magazynSubiektGtUzupelnianieSlownikow;
        private bool _magazynSubiektGtOperacjePoStatusie;
        private bool _magazynSubiektGtOperacjeZUzytkownikami;
        private bool _magazynSubiektGtAkcjePoSkanowaniu;
        private bool _magazynSubiektGtDefinicjeWydrukow;
        private bool _magazynSubiektGtPodjeciaDokumentow;
        private bool _magazynSubiektGtWyznaczanieMiejsca;

        /// <summary>
        /// _zakladkaKolektora is set by both SuperAdminKolektor and SuperAdmin.
        /// _zakladkaKolektorAdmin is set only by SuperAdminKolektor.
        /// </summary>
        private bool _zakladkaKolektora;
        private bool _zakladkaKolektorAdmin;

        /// <summary>
        /// Subiekt Nexo warehouse fields. There are nine, one fewer than the Subiekt GT warehouse
        /// group, because nothing matches _magazynSubiektGtUzupelnianieSlownikow. The
        /// MagazynSubiektNexo kinds set them the way the GT kinds set theirs. SuperAdmin also sets
        /// the base, Priorytetyzacja and AkcjePoStatusie fields.
        /// </summary>
        private bool _magazynSubiektNexo;
        private bool _magazynSubiektNexoPriorytetyzacja;
        private bool _magazynSubiektNexoAkcjePoStatusie;
        private bool _magazynSubiektNexoOperacjePoStatusie;
        private bool _magazynSubiektNexoOperacjeZUzytkownikami;
        private bool _magazynSubiektNexoAkcjePoSkanowaniu;
        private bool _magazynSubiektNexoDefinicjeWydrukow;  
        private bool _magazynSubiektNexoPodjeciaDokumentow;
        private bool _magazynSubiektNexoWyznaczanieMiejsca;

        /// <summary>
        /// These three are set only by SuperAdminKolektor and SuperAdmin, and always together as a
        /// trio in both branches.
        /// </summary>
        private bool _magazynDostepDoDesingera;
        private bool _magazynTypyNosnikow;
        private bool _magazynZarzadzanieNosnikami;

        private bool _inneZrodlo;

        /// <summary>
        /// Carrier fields. Three separate code paths turn them on. WlaczWszystkichPrzewoznikow sets
        /// all 39, ProsteZleceniaStart sets a hand-written list of 24, and each paid Allegro tier
        /// sets a hand-written list of 26. A carrier missing from a hand-written list stays off for
        /// a customer who holds only that licence.
        /// </summary>
        private bool _apaczka;
        private bool _czechLogistic;
        private bool _deltaKurier;
        private bool _dpd;
        private bool _dsv;
        private bool _eurohermes;
        private bool _fedEx;
        private bool _tba;
        private bool _pocztaPolska;
        private bool _postInternational;
        private bool _inPost;
        private bool _inPostShipX;
        private bool _jasFbg;        
        private bool _packeta;
        private bool _paczkomaty;
        private bool _paczkaWRuchu;
        private bool _patronService;
        private bool _suus;
        private bool _rhenus;
        private bool _geis;
        private bool _gls;
        private bool _glsCz;
        private bool _glsDe;
        private bool _glsHu;
        private bool _glsRo;
        private bool _glsSk;
        private bool _dhl;
        private bool _dhlParcelShop;
        private bool _olzaLogistic;
        private bool _paketo;
        private bool _pekaes;
        private bool _swiatPrzesylek;        
        private bool _schenker;
        private bool _skyLogistic;
        private bool _ups;
        private bool _wysylamZAllegro;
        private bool _raben;
        private bool _polkurier;
        private bool _pharmalink;
        /// <summary>
        /// This field sits in the carrier block, but no carrier list sets it.
        /// WlaczWszystkichPrzewoznikow leaves it untouched, and only the SuperAdmin branch turns it
        /// on.
        /// </summary>
        private bool _allegroPobieraniePrzewoznikow;

        /// <summary>
        /// Neither of these two is part of WlaczWszystkichPrzewoznikow. Each branch that grants
        /// them assigns them by name, so granting all carriers does not grant them.
        /// </summary>
        private bool _wyszukiwanieOdbiorcyNaFormularzuListu;
        private bool _innyPrzewoznik;
        
        /// <summary>
        /// List-window fields. _oknoListuSkrotyKlawiaturowe is the only one of the three that the
        /// Premium group sets. The other two come from DorvaTorPro, Etykietator,
        /// EtykietatorZestawienie and EtykietatorCmdView.
        /// </summary>
        private bool _oknoListuSkanowanieOpakowania;
        private bool _oknoListuWyborOpakowania;
        private bool _oknoListuSkrotyKlawiaturowe;

        /// <summary>
        /// Notification fields plus _rozliczaniePobran. _powiadomieniaEdycja and
        /// _powiadomieniaPodglad are assigned in exactly the same branches, so on a fresh instance
        /// they are either both true or both false.
        /// </summary>
        private bool _powiadomienia;
        private bool _powiadomieniaEdycja;
        private bool _powiadomieniaPodglad;
        private bool _powiadomieniaEdycjaPolWlasnych;
        private bool _powiadomieniaZalaczniki;
        private bool _powiadomieniaDlaDokumentu;
        private bool _rozliczaniePobran;

        /// <summary>
        /// History, delivery, library, report and shipment-validation fields. _historiaKonfiguracja
        /// is reachable without _historia through the warehouse, Wydania and Przyjecia licences.
        /// _walidacjePrzesylek is reachable only through DorvaTorPro.
        /// </summary>
        private bool _historia;
        private bool _historiaKonfiguracja;
        private bool _historiaZapisywanieDanychListu;
        private bool _historiaAktualizacjaStatusow;
        private bool _dostawy;
        private bool _biblioteka;
        private bool _raporty;
        private bool _walidacjePrzesylek;

        /// <summary>
        /// Set only by the ProsteZlecenia branches. Free sets _zlecenia, and Start sets both.
        /// </summary>
        private bool _zlecenia;
        private bool _zleceniaKurierzy;

        /// <summary>
        /// Set only by ProsteZleceniaFree and ProsteZleceniaStart, always as a pair.
        /// </summary>
        private bool _kontrahenci;
        private bool _asortyment;

        /// <summary>
        /// User, permission, dictionary, settings and shortcut fields. _zarzadzanieUstawieniami is
        /// the most widely granted of them. The two other settings fields come only from the
        /// Premium group, DorvaTorPro and EtykietatorDorvaTor.
        /// </summary>
        private bool _uzytkownicy;
        private bool _grupyUprawnien;
        private bool _slowniki;
        private bool _zarzadzanieUstawieniami;
        private bool _edycjaDanychUstawienia;
        private bool _zapisLayoutuDoBazy;
        private bool _skroty;

        /// <summary>
        /// Packaging and print-program fields. Each branch that sets _opakowaniaZbiorcze or
        /// _opakowaniaPrzypisanieKoduKreskowego also sets _opakowania.
        /// </summary>
        private bool _opakowania;
        private bool _opakowaniaZbiorcze;
        private bool _opakowaniaPrzypisanieKoduKreskowego;
        private bool _konfiguracjaProgramuWydruku;

        /// <summary>
        /// Set only by the AutoTask licence kind, all three together. No other branch touches them.
        /// </summary>
        private bool _autoTask;
        private bool _autoTaskAktualizacjaStatusowLogistycznych;
        private bool _autoTaskPrzeniesienieStatusowDoSubiektaGt;

        /// <summary>
        /// Etykietator fields. No DorvaTor tier sets any of them, and EtykietatorDorvaTor does not
        /// either. They come only from Etykietator, EtykietatorZestawienie, EtykietatorKompletacja,
        /// EtykietatorCmd, EtykietatorCmdView and EtykietatorCmdAuto.
        /// </summary>
        private bool _etykietatorPobieranieListy;
        private bool _etykietatorKonfiguracjaZrodla;
        private bool _etykietatorKonfiguracjaPolPrzewoznika;
        private bool _etykietatorPrzygotowanieListu;
        private bool _etykietatorListZIdentyfikatoraObiektu;
        private bool _etykietatorListZNumeruObiektu;
        private bool _etykietatorListZNumeruReferencyjnego;
        private bool _etykietatorLaczenieRekordowWJedenList;
        private bool _etykietatorKonfiguracjaMetod;
        private bool _etykietatorKonfiguracjaBazyPp;
        private bool _etykietatorKonfiguracjaAllegro;
        private bool _etykietatorKonfiguracjaWydruku;
        private bool _etykietatorKompletacja;
        private bool _etykietatorWywolanieCmd;
        private bool _etykietatorWywolanieCmdAuto;
        private bool _etykietatorWywolanieCmdView;
        private bool _etykietatorKonfiguracjaParametrowAlternatywnych;

        /// <summary>
        /// Turned on by DorvaTorFree, DorvaTorStart, the Standard group, the Premium group
        /// and DorvaTorPro. The setter is private, so code outside this class can only read it.
        /// </summary>
        public bool Sello
        {
            // The getter returns the stored value with no licence check of its own. To refuse a
            // disabled feature, a caller has to pass this value to Kontroluj or test it itself.
            get => _sello;
            private set
            {
                // Skips both the store and the notification when the value is unchanged. Example:
                // with active DorvaTorFree and DorvaTorStart records, the Free branch moves Sello
                // from false to true and raises PropertyChanged once. The Start branch then
                // assigns true again, hits this return and raises nothing. Every flag setter in
                // the class uses the same guard.
                if (_sello == value)
                    return;

                // The value is stored before the event is raised, so a handler that reads Sello
                // while handling PropertyChanged already sees the new value.
                _sello = value;

                // nameof keeps the reported name equal to the property name if the property is
                // renamed. A mismatch would make bound views miss the change. Events raised while
                // Odczytaj runs reach no handler, because the new instance is not given to any
                // caller until Odczytaj returns.
                OnPropertyChanged(nameof(Sello));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro. The setter is
        /// private.
        /// </summary>
        public bool SelloKompletacja
        {
            // Every Odczytaj branch that assigns a SelloKompletacja sub-flag also assigns this
            // flag. So on a freshly built instance, a true sub-flag means this is true too. The
            // sub-flags have public setters, and the class checks nothing, so later outside writes
            // can break that link.
            get => _selloKompletacja;
            private set
            {
                if (_selloKompletacja == value)
                    return;

                _selloKompletacja = value;

                OnPropertyChanged(nameof(SelloKompletacja));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloKompletacjaWidocznoscSekcji
        {
            // The matching flags for the other sources are
            // SubiektGtKompletacjaWidocznoscDanychDokumentu,
            // SubiektNexoKompletacjaWidocznoscDanychDokumentu and
            // WaproMagKompletacjaWidocznoswcDanychDokumentu. All four are set by the same two
            // branches: the Premium group and DorvaTorPro.
            get => _selloKompletacjaWidocznoscSekcji;
            // Unlike Sello and SelloKompletacja, this setter is public. Code outside the class can
            // switch this sub-feature on or off after Odczytaj whatever SelloKompletacja holds,
            // and nothing here keeps the two consistent.
            set
            {
                if (_selloKompletacjaWidocznoscSekcji == value)
                    return;

                _selloKompletacjaWidocznoscSekcji = value;

                OnPropertyChanged(nameof(SelloKompletacjaWidocznoscSekcji));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloKompletacjaNotatkiJakoUwagi
        {
            get => _selloKompletacjaNotatkiJakoUwagi;
            set
            {
                if (_selloKompletacjaNotatkiJakoUwagi == value)
                    return;

                _selloKompletacjaNotatkiJakoUwagi = value;

                OnPropertyChanged(nameof(SelloKompletacjaNotatkiJakoUwagi));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloKompletacjaDokumentuKoncowegoSubiektGt
        {
            get => _selloKompletacjaDokumentuKoncowegoSubiektGt;
            set
            {
                if (_selloKompletacjaDokumentuKoncowegoSubiektGt == value)
                    return;

                _selloKompletacjaDokumentuKoncowegoSubiektGt = value;

                OnPropertyChanged(nameof(SelloKompletacjaDokumentuKoncowegoSubiektGt));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on. The Premium group grants the Subiekt GT
        /// counterpart but not this one.
        /// </summary>
        public bool SelloKompletacjaDokumentuKoncowegoSubiektNexo
        {
            get => _selloKompletacjaDokumentuKoncowegoSubiektNexo;
            set
            {
                if (_selloKompletacjaDokumentuKoncowegoSubiektNexo == value)
                    return;

                _selloKompletacjaDokumentuKoncowegoSubiektNexo = value;

                OnPropertyChanged(nameof(SelloKompletacjaDokumentuKoncowegoSubiektNexo));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloKompletacjaZmianaIlosci
        {
            // The other three ZmianaIlosci flags, for Subiekt GT, Subiekt Nexo and WaproMag, are
            // granted by the same two branches. Of the four, only the WaproMag one has a private
            // setter.
            get => _selloKompletacjaZmianaIlosci;
            set
            {
                if (_selloKompletacjaZmianaIlosci == value)
                    return;

                _selloKompletacjaZmianaIlosci = value;

                OnPropertyChanged(nameof(SelloKompletacjaZmianaIlosci));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWydrukDokumentuKoncowegoNaDrukarke
        {
            get => _selloWydrukDokumentuKoncowegoNaDrukarke;
            set
            {
                if (_selloWydrukDokumentuKoncowegoNaDrukarke == value)
                    return;

                _selloWydrukDokumentuKoncowegoNaDrukarke = value;

                OnPropertyChanged(nameof(SelloWydrukDokumentuKoncowegoNaDrukarke));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna
        {
            get => _selloDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna;
            set
            {
                if (_selloDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna == value)
                    return;

                _selloDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna = value;

                OnPropertyChanged(nameof(SelloDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloZapisNumeruListuWZamowieniuSubiektGt
        {
            get => _selloZapisNumeruListuWZamowieniuSubiektGt;
            set
            {
                if (_selloZapisNumeruListuWZamowieniuSubiektGt == value)
                    return;

                _selloZapisNumeruListuWZamowieniuSubiektGt = value;

                OnPropertyChanged(nameof(SelloZapisNumeruListuWZamowieniuSubiektGt));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWyszukiwaniePoNumerzeZamowienia
        {
            // The order-number and final-number searches, with and without the wildcard variant,
            // are granted as a block of four by the same three branches, so they are on or off
            // together after Odczytaj.
            get => _selloWyszukiwaniePoNumerzeZamowienia;
            set
            {
                if (_selloWyszukiwaniePoNumerzeZamowienia == value)
                    return;

                _selloWyszukiwaniePoNumerzeZamowienia = value;

                OnPropertyChanged(nameof(SelloWyszukiwaniePoNumerzeZamowienia));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWyszukiwaniePoNumerzeKoncowym
        {
            get => _selloWyszukiwaniePoNumerzeKoncowym;
            set
            {
                if (_selloWyszukiwaniePoNumerzeKoncowym == value)
                    return;

                _selloWyszukiwaniePoNumerzeKoncowym = value;

                OnPropertyChanged(nameof(SelloWyszukiwaniePoNumerzeKoncowym));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloAutomatyczneWyszukiwaniePoNumerzeZamowieniaZWieloznacznikiem
        {
            get => _selloAutomatyczneWyszukiwaniePoNumerzeZamowieniaZWieloznacznikiem;
            set
            {
                if (_selloAutomatyczneWyszukiwaniePoNumerzeZamowieniaZWieloznacznikiem == value)
                    return;

                _selloAutomatyczneWyszukiwaniePoNumerzeZamowieniaZWieloznacznikiem = value;

                OnPropertyChanged(nameof(SelloAutomatyczneWyszukiwaniePoNumerzeZamowieniaZWieloznacznikiem));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloAutomatyczneWyszukiwaniePoNumerzeKoncowymZWieloznacznikiem
        {
            get => _selloAutomatyczneWyszukiwaniePoNumerzeKoncowymZWieloznacznikiem;
            set
            {
                if (_selloAutomatyczneWyszukiwaniePoNumerzeKoncowymZWieloznacznikiem == value)
                    return;

                _selloAutomatyczneWyszukiwaniePoNumerzeKoncowymZWieloznacznikiem = value;

                OnPropertyChanged(nameof(SelloAutomatyczneWyszukiwaniePoNumerzeKoncowymZWieloznacznikiem));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWyznaczenieTypuPrzesylkiPaczkomatuZNotatki
        {
            get => _selloWyznaczenieTypuPrzesylkiPaczkomatuZNotatki;
            set
            {
                if (_selloWyznaczenieTypuPrzesylkiPaczkomatuZNotatki == value)
                    return;

                _selloWyznaczenieTypuPrzesylkiPaczkomatuZNotatki = value;

                OnPropertyChanged(nameof(SelloWyznaczenieTypuPrzesylkiPaczkomatuZNotatki));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloZapisNumeruListuDoAllegro
        {
            get => _selloZapisNumeruListuDoAllegro;
            set
            {
                if (_selloZapisNumeruListuDoAllegro == value)
                    return;

                _selloZapisNumeruListuDoAllegro = value;

                OnPropertyChanged(nameof(SelloZapisNumeruListuDoAllegro));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloUzupelenienieNumeruKoncowegoZSubiektaGt
        {
            get => _selloUzupelenienieNumeruKoncowegoZSubiektaGt;
            set
            {
                if (_selloUzupelenienieNumeruKoncowegoZSubiektaGt == value)
                    return;

                _selloUzupelenienieNumeruKoncowegoZSubiektaGt = value;

                OnPropertyChanged(nameof(SelloUzupelenienieNumeruKoncowegoZSubiektaGt));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWpisywanieGabarytuPaczkomatuPrzezOperatora
        {
            get => _selloWpisywanieGabarytuPaczkomatuPrzezOperatora;
            set
            {
                if (_selloWpisywanieGabarytuPaczkomatuPrzezOperatora == value)
                    return;

                _selloWpisywanieGabarytuPaczkomatuPrzezOperatora = value;

                OnPropertyChanged(nameof(SelloWpisywanieGabarytuPaczkomatuPrzezOperatora));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro only. The weight-based variant below
        /// is also in the Standard group.
        /// </summary>
        public bool SelloObliczanieGabarytuPaczkomatuZPolZewnetrznych
        {
            get => _selloObliczanieGabarytuPaczkomatuZPolZewnetrznych;
            set
            {
                if (_selloObliczanieGabarytuPaczkomatuZPolZewnetrznych == value)
                    return;

                _selloObliczanieGabarytuPaczkomatuZPolZewnetrznych = value;

                OnPropertyChanged(nameof(SelloObliczanieGabarytuPaczkomatuZPolZewnetrznych));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloObliczanieGabarytuNaPodstawieWagi
        {
            // This flag and SubiektGtObliczanieGabarytuNaPodstawieWagi are set by the same three
            // branches, and so are the matching operator-entry flags for weight and dimensions. A
            // Standard group customer therefore gets all of them together.
            get => _selloObliczanieGabarytuNaPodstawieWagi;
            set
            {
                if (_selloObliczanieGabarytuNaPodstawieWagi == value)
                    return;

                _selloObliczanieGabarytuNaPodstawieWagi = value;

                OnPropertyChanged(nameof(SelloObliczanieGabarytuNaPodstawieWagi));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWpisywanieWagiPrzesylkiPrzezOperatora
        {
            get => _selloWpisywanieWagiPrzesylkiPrzezOperatora;
            set
            {
                if (_selloWpisywanieWagiPrzesylkiPrzezOperatora == value)
                    return;

                _selloWpisywanieWagiPrzesylkiPrzezOperatora = value;

                OnPropertyChanged(nameof(SelloWpisywanieWagiPrzesylkiPrzezOperatora));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWpisaniewWymiarowPrzezOperatora
        {
            get => _selloWpisaniewWymiarowPrzezOperatora;
            set
            {
                if (_selloWpisaniewWymiarowPrzezOperatora == value)
                    return;

                _selloWpisaniewWymiarowPrzezOperatora = value;

                OnPropertyChanged(nameof(SelloWpisaniewWymiarowPrzezOperatora));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloPobranieWymiarowZSello
        {
            get => _selloPobranieWymiarowZSello;
            set
            {
                if (_selloPobranieWymiarowZSello == value)
                    return;

                _selloPobranieWymiarowZSello = value;

                OnPropertyChanged(nameof(SelloPobranieWymiarowZSello));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloPodpaczkiSterowaneJezykiemPodpaczek
        {
            get => _selloPodpaczkiSterowaneJezykiemPodpaczek;
            set
            {
                if (_selloPodpaczkiSterowaneJezykiemPodpaczek == value)
                    return;

                _selloPodpaczkiSterowaneJezykiemPodpaczek = value;

                OnPropertyChanged(nameof(SelloPodpaczkiSterowaneJezykiemPodpaczek));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloGenerowanieOpisuZawartosci
        {
            get => _selloGenerowanieOpisuZawartosci;
            set
            {
                if (_selloGenerowanieOpisuZawartosci == value)
                    return;

                _selloGenerowanieOpisuZawartosci = value;

                OnPropertyChanged(nameof(SelloGenerowanieOpisuZawartosci));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloZapisNumeruListuWZamowieniuSubiektaNexo
        {
            get => _selloZapisNumeruListuWZamowieniuSubiektaNexo;
            set
            {
                if (_selloZapisNumeruListuWZamowieniuSubiektaNexo == value)
                    return;

                _selloZapisNumeruListuWZamowieniuSubiektaNexo = value;

                OnPropertyChanged(nameof(SelloZapisNumeruListuWZamowieniuSubiektaNexo));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloZapisNumeruListuWDokumencieKoncowymSubiektaNexo
        {
            get => _selloZapisNumeruListuWDokumencieKoncowymSubiektaNexo;
            set
            {
                if (_selloZapisNumeruListuWDokumencieKoncowymSubiektaNexo == value)
                    return;

                _selloZapisNumeruListuWDokumencieKoncowymSubiektaNexo = value;

                OnPropertyChanged(nameof(SelloZapisNumeruListuWDokumencieKoncowymSubiektaNexo));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloDodatkowePowiazaniaZDokumentami
        {
            get => _selloDodatkowePowiazaniaZDokumentami;
            set
            {
                if (_selloDodatkowePowiazaniaZDokumentami == value)
                    return;

                _selloDodatkowePowiazaniaZDokumentami = value;

                OnPropertyChanged(nameof(SelloDodatkowePowiazaniaZDokumentami));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro, always together with
        /// SelloDodatkowePowiazaniaZDokumentami.
        /// </summary>
        public bool SelloDodatkowePowiazaniaZDokumentamiUzupelnianie
        {
            get => _selloDodatkowePowiazaniaZDokumentamiUzupelnianie;
            set
            {
                if (_selloDodatkowePowiazaniaZDokumentamiUzupelnianie == value)
                    return;

                _selloDodatkowePowiazaniaZDokumentamiUzupelnianie = value;

                OnPropertyChanged(nameof(SelloDodatkowePowiazaniaZDokumentamiUzupelnianie));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloFedexLiczbaPodpaczekZWagi
        {
            get => _selloFedexLiczbaPodpaczekZWagi;
            set
            {
                if (_selloFedexLiczbaPodpaczekZWagi == value)
                    return;

                _selloFedexLiczbaPodpaczekZWagi = value;

                OnPropertyChanged(nameof(SelloFedexLiczbaPodpaczekZWagi));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWyszukiwaniePoNumerachpaczek
        {
            get => _selloWyszukiwaniePoNumerachpaczek;
            set
            {
                if (_selloWyszukiwaniePoNumerachpaczek == value)
                    return;

                _selloWyszukiwaniePoNumerachpaczek = value;

                OnPropertyChanged(nameof(SelloWyszukiwaniePoNumerachpaczek));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWyszukiwaniePoLiscieMagazynowej
        {
            // Its Subiekt GT and Subiekt Nexo counterparts, SubiektGtFiltrListyMagazynowej and
            // SubiektNexoFiltrListyMagazynowej, are also granted only by the Premium group and
            // DorvaTorPro.
            get => _selloWyszukiwaniePoLiscieMagazynowej;
            set
            {
                if (_selloWyszukiwaniePoLiscieMagazynowej == value)
                    return;

                _selloWyszukiwaniePoLiscieMagazynowej = value;

                OnPropertyChanged(nameof(SelloWyszukiwaniePoLiscieMagazynowej));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloWyszukiwaniePoKodzieNosnika
        {
            // The Premium branch assigns this flag twice. The setter's equality check makes the
            // second assignment do nothing and raise no second event. SubiektGtFiltrKoduNosnika
            // and SubiektNexoFiltrKoduNosnika come from the same two branches.
            get => _selloWyszukiwaniePoKodzieNosnika;
            set
            {
                if (_selloWyszukiwaniePoKodzieNosnika == value)
                    return;

                _selloWyszukiwaniePoKodzieNosnika = value;

                OnPropertyChanged(nameof(SelloWyszukiwaniePoKodzieNosnika));
            }
        }

        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloKompletacjaWszystkiego
        {
            // A KompletacjaWszystkiego flag exists for Sello, Subiekt GT, Subiekt Nexo and
            // WaproMag. Each of the four is set by the Premium group and DorvaTorPro and by no
            // other branch.
            get => _selloKompletacjaWszystkiego;
            set
            {
                if (_selloKompletacjaWszystkiego == value)
                    return;

                _selloKompletacjaWszystkiego = value;

                OnPropertyChanged(nameof(SelloKompletacjaWszystkiego));
            }
        }
        
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloAutomatycznyWyborKontaWza
        {
            // This automatic account choice is granted from the Premium group up. The conditional
            // carrier-account flags for Subiekt GT and Subiekt Nexo, and
            // WaproMagWarunkowyWyborKonta, need DorvaTorPro.
            get => _selloAutomatycznyWyborKontaWza;
            set
            {
                if (_selloAutomatycznyWyborKontaWza == value)
                    return;

                _selloAutomatycznyWyborKontaWza = value;

                OnPropertyChanged(nameof(SelloAutomatycznyWyborKontaWza));
            }
        }
        
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloKompletacjaPrzerwanie
        {
            // The KompletacjaPrzerwanie flags for Sello, Subiekt GT, Subiekt Nexo and WaproMag are
            // always set in the same two branches, so after Odczytaj they are all on or all off.
            get => _selloKompletacjaPrzerwanie;
            set
            {
                if (_selloKompletacjaPrzerwanie == value)
                    return;

                _selloKompletacjaPrzerwanie = value;

                OnPropertyChanged(nameof(SelloKompletacjaPrzerwanie));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SelloLokalizacjaZPolaZewnetrznego
        {
            get => _selloLokalizacjaZPolaZewnetrznego;
            set
            {
                if (_selloLokalizacjaZPolaZewnetrznego == value)
                    return;

                _selloLokalizacjaZPolaZewnetrznego = value;

                OnPropertyChanged(nameof(SelloLokalizacjaZPolaZewnetrznego));
            }
        }
        /// <summary>
        /// Turned on by DorvaTorFree, DorvaTorStart, the Standard group, the Premium group
        /// and DorvaTorPro. The setter is private.
        /// </summary>
        public bool SubiektGt
        {
            get => _subiektGt;
            private set
            {
                if (_subiektGt == value)
                    return;

                _subiektGt = value;

                OnPropertyChanged(nameof(SubiektGt));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro. The setter is
        /// private.
        /// </summary>
        public bool SubiektGtKompletacja
        {
            // As with Sello, each branch that sets a SubiektGtKompletacja sub-flag also sets this
            // flag. On a fresh instance, a true sub-flag therefore means this is true. The
            // sub-flags' public setters can break that later.
            get => _subiektGtKompletacja;
            private set
            {
                if (_subiektGtKompletacja == value)
                    return;

                _subiektGtKompletacja = value;

                OnPropertyChanged(nameof(SubiektGtKompletacja));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaWidocznoscDanychDokumentu
        {
            get => _subiektGtKompletacjaWidocznoscDanychDokumentu;
            set
            {
                if (_subiektGtKompletacjaWidocznoscDanychDokumentu == value)
                    return;

                _subiektGtKompletacjaWidocznoscDanychDokumentu = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaWidocznoscDanychDokumentu));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaBlokowaniePrzezSfere
        {
            get => _subiektGtKompletacjaBlokowaniePrzezSfere;
            set
            {
                if (_subiektGtKompletacjaBlokowaniePrzezSfere == value)
                    return;

                _subiektGtKompletacjaBlokowaniePrzezSfere = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaBlokowaniePrzezSfere));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaDodatkoweSkany
        {
            get => _subiektGtKompletacjaDodatkoweSkany;
            set
            {
                if (_subiektGtKompletacjaDodatkoweSkany == value)
                    return;

                _subiektGtKompletacjaDodatkoweSkany = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaDodatkoweSkany));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaZmianaKoduSkanowania
        {
            get => _subiektGtKompletacjaZmianaKoduSkanowania;
            set
            {
                if (_subiektGtKompletacjaZmianaKoduSkanowania == value)
                    return;

                _subiektGtKompletacjaZmianaKoduSkanowania = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaZmianaKoduSkanowania));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaZmianaFlagi
        {
            get => _subiektGtKompletacjaZmianaFlagi;
            set
            {
                if (_subiektGtKompletacjaZmianaFlagi == value)
                    return;

                _subiektGtKompletacjaZmianaFlagi = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaZmianaFlagi));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaDoUwagPoBlednym
        {
            get => _subiektGtKompletacjaDoUwagPoBlednym;
            set
            {
                if (_subiektGtKompletacjaDoUwagPoBlednym == value)
                    return;

                _subiektGtKompletacjaDoUwagPoBlednym = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaDoUwagPoBlednym));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaZmianaIlosci
        {
            get => _subiektGtKompletacjaZmianaIlosci;
            set
            {
                if (_subiektGtKompletacjaZmianaIlosci == value)
                    return;

                _subiektGtKompletacjaZmianaIlosci = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaZmianaIlosci));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro. A second
        /// assignment within one branch has no effect because of the early return.
        /// </summary>
        public bool SubiektGtLaczenieDokumentow
        {
            get => _subiektGtLaczenieDokumentow;
            set
            {
                if (_subiektGtLaczenieDokumentow == value)
                    return;

                _subiektGtLaczenieDokumentow = value;

                OnPropertyChanged(nameof(SubiektGtLaczenieDokumentow));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtRegulyFiltrowania
        {
            get => _subiektGtRegulyFiltrowania;
            set
            {
                if (_subiektGtRegulyFiltrowania == value)
                    return;

                _subiektGtRegulyFiltrowania = value;

                OnPropertyChanged(nameof(SubiektGtRegulyFiltrowania));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtIgnorowanie
        {
            get => _subiektGtIgnorowanie;
            set
            {
                if (_subiektGtIgnorowanie == value)
                    return;

                _subiektGtIgnorowanie = value;

                OnPropertyChanged(nameof(SubiektGtIgnorowanie));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro. The single-document variant above is
        /// also in the Standard group.
        /// </summary>
        public bool SubiektGtIgnorowanieZbiorcze
        {
            get => _subiektGtIgnorowanieZbiorcze;
            set
            {
                if (_subiektGtIgnorowanieZbiorcze == value)
                    return;

                _subiektGtIgnorowanieZbiorcze = value;

                OnPropertyChanged(nameof(SubiektGtIgnorowanieZbiorcze));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtSterowaniePodtyTulem
        {
            get => _subiektGtSterowaniePodtyTulem;
            set
            {
                if (_subiektGtSterowaniePodtyTulem == value)
                    return;

                _subiektGtSterowaniePodtyTulem = value;

                OnPropertyChanged(nameof(SubiektGtSterowaniePodtyTulem));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtSterowanieUwagami
        {
            get => _subiektGtSterowanieUwagami;
            set
            {
                if (_subiektGtSterowanieUwagami == value)
                    return;

                _subiektGtSterowanieUwagami = value;

                OnPropertyChanged(nameof(SubiektGtSterowanieUwagami));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtSterowanieRodzajemKredytu
        {
            get => _subiektGtSterowanieRodzajemKredytu;
            set
            {
                if (_subiektGtSterowanieRodzajemKredytu == value)
                    return;

                _subiektGtSterowanieRodzajemKredytu = value;

                OnPropertyChanged(nameof(SubiektGtSterowanieRodzajemKredytu));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWydrukDokWNowejInstancji
        {
            get => _subiektGtWydrukDokWNowejInstancji;
            set
            {
                if (_subiektGtWydrukDokWNowejInstancji == value)
                    return;

                _subiektGtWydrukDokWNowejInstancji = value;

                OnPropertyChanged(nameof(SubiektGtWydrukDokWNowejInstancji));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna
        {
            get => _subiektGtDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna;
            set
            {
                if (_subiektGtDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna == value)
                    return;

                _subiektGtDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna = value;

                OnPropertyChanged(nameof(SubiektGtDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWydrukDokumentuKoncowegoWNowejInstancji
        {
            get => _subiektGtWydrukDokumentuKoncowegoWNowejInstancji;
            set
            {
                if (_subiektGtWydrukDokumentuKoncowegoWNowejInstancji == value)
                    return;

                _subiektGtWydrukDokumentuKoncowegoWNowejInstancji = value;

                OnPropertyChanged(nameof(SubiektGtWydrukDokumentuKoncowegoWNowejInstancji));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWyszukiwaniePoNumerzeZWieloznanikiem
        {
            get => _subiektGtWyszukiwaniePoNumerzeZWieloznanikiem;
            set
            {
                if (_subiektGtWyszukiwaniePoNumerzeZWieloznanikiem == value)
                    return;

                _subiektGtWyszukiwaniePoNumerzeZWieloznanikiem = value;

                OnPropertyChanged(nameof(SubiektGtWyszukiwaniePoNumerzeZWieloznanikiem));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWyszukiwaniePoPodtytule
        {
            get => _subiektGtWyszukiwaniePoPodtytule;
            set
            {
                if (_subiektGtWyszukiwaniePoPodtytule == value)
                    return;

                _subiektGtWyszukiwaniePoPodtytule = value;

                OnPropertyChanged(nameof(SubiektGtWyszukiwaniePoPodtytule));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWyszukiwaniePoPoNrOryginalu
        {
            get => _subiektGtWyszukiwaniePoPoNrOryginalu;
            set
            {
                if (_subiektGtWyszukiwaniePoPoNrOryginalu == value)
                    return;

                _subiektGtWyszukiwaniePoPoNrOryginalu = value;

                OnPropertyChanged(nameof(SubiektGtWyszukiwaniePoPoNrOryginalu));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaLiczbaPozycji
        {
            get => _subiektGtKompletacjaLiczbaPozycji;
            set
            {
                if (_subiektGtKompletacjaLiczbaPozycji == value)
                    return;

                _subiektGtKompletacjaLiczbaPozycji = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaLiczbaPozycji));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaDrobnica
        {
            get => _subiektGtKompletacjaDrobnica;
            set
            {
                if (_subiektGtKompletacjaDrobnica == value)
                    return;

                _subiektGtKompletacjaDrobnica = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaDrobnica));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtOgraniczeniePobieraniaMagazynow
        {
            get => _subiektGtOgraniczeniePobieraniaMagazynow;
            set
            {
                if (_subiektGtOgraniczeniePobieraniaMagazynow == value)
                    return;

                _subiektGtOgraniczeniePobieraniaMagazynow = value;

                OnPropertyChanged(nameof(SubiektGtOgraniczeniePobieraniaMagazynow));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtOgraniczeniePobieraniaKategorii
        {
            get => _subiektGtOgraniczeniePobieraniaKategorii;
            set
            {
                if (_subiektGtOgraniczeniePobieraniaKategorii == value)
                    return;

                _subiektGtOgraniczeniePobieraniaKategorii = value;

                OnPropertyChanged(nameof(SubiektGtOgraniczeniePobieraniaKategorii));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtFiltrKategorii
        {
            get => _subiektGtFiltrKategorii;
            set
            {
                if (_subiektGtFiltrKategorii == value)
                    return;

                _subiektGtFiltrKategorii = value;

                OnPropertyChanged(nameof(SubiektGtFiltrKategorii));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtZmianaKategoriiPoEksporcie
        {
            get => _subiektGtZmianaKategoriiPoEksporcie;
            set
            {
                if (_subiektGtZmianaKategoriiPoEksporcie == value)
                    return;

                _subiektGtZmianaKategoriiPoEksporcie = value;

                OnPropertyChanged(nameof(SubiektGtZmianaKategoriiPoEksporcie));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtOgraniczeniePobieraniaPoFlagach
        {
            get => _subiektGtOgraniczeniePobieraniaPoFlagach;
            set
            {
                if (_subiektGtOgraniczeniePobieraniaPoFlagach == value)
                    return;

                _subiektGtOgraniczeniePobieraniaPoFlagach = value;

                OnPropertyChanged(nameof(SubiektGtOgraniczeniePobieraniaPoFlagach));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag
        {
            get => _subiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag;
            set
            {
                if (_subiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag == value)
                    return;

                _subiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag = value;

                OnPropertyChanged(nameof(SubiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWstawienieNumeruListuDoAllegro
        {
            get => _subiektGtWstawienieNumeruListuDoAllegro;
            set
            {
                if (_subiektGtWstawienieNumeruListuDoAllegro == value)
                    return;

                _subiektGtWstawienieNumeruListuDoAllegro = value;

                OnPropertyChanged(nameof(SubiektGtWstawienieNumeruListuDoAllegro));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd
        {
            get => _subiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd;
            set
            {
                if (_subiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd == value)
                    return;

                _subiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd = value;

                OnPropertyChanged(nameof(SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost
        {
            get => _subiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost;
            set
            {
                if (_subiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost == value)
                    return;

                _subiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost = value;

                OnPropertyChanged(nameof(SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagApaczka
        {
            get => _subiektGtWstawianieZawartosciPolaWlasnegoDoUwagApaczka;
            set
            {
                if (_subiektGtWstawianieZawartosciPolaWlasnegoDoUwagApaczka == value)
                    return;

                _subiektGtWstawianieZawartosciPolaWlasnegoDoUwagApaczka = value;

                OnPropertyChanged(nameof(SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagApaczka));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost
        {
            get => _subiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost;
            set
            {
                if (_subiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost == value)
                    return;

                _subiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost = value;

                OnPropertyChanged(nameof(SubiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtUzupelniajPolaWlasneSlownikoweWartosciami
        {
            get => _subiektGtUzupelniajPolaWlasneSlownikoweWartosciami;
            set
            {
                if (_subiektGtUzupelniajPolaWlasneSlownikoweWartosciami == value)
                    return;

                _subiektGtUzupelniajPolaWlasneSlownikoweWartosciami = value;

                OnPropertyChanged(nameof(SubiektGtUzupelniajPolaWlasneSlownikoweWartosciami));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtRealizacjaZamowienia
        {
            get => _subiektGtRealizacjaZamowienia;
            set
            {
                if (_subiektGtRealizacjaZamowienia == value)
                    return;

                _subiektGtRealizacjaZamowienia = value;

                OnPropertyChanged(nameof(SubiektGtRealizacjaZamowienia));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on. The single-order variant above is also in
        /// the Premium group.
        /// </summary>
        public bool SubiektGtRealizacjaZbiorczaZamowien
        {
            get => _subiektGtRealizacjaZbiorczaZamowien;
            set
            {
                if (_subiektGtRealizacjaZbiorczaZamowien == value)
                    return;

                _subiektGtRealizacjaZbiorczaZamowien = value;

                OnPropertyChanged(nameof(SubiektGtRealizacjaZbiorczaZamowien));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWyborPowiadomienNrOryginalny
        {
            get => _subiektGtWyborPowiadomienNrOryginalny;
            set
            {
                if (_subiektGtWyborPowiadomienNrOryginalny == value)
                    return;

                _subiektGtWyborPowiadomienNrOryginalny = value;

                OnPropertyChanged(nameof(SubiektGtWyborPowiadomienNrOryginalny));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWstawianieNumeruLpDoDokumentuZrodlowego
        {
            get => _subiektGtWstawianieNumeruLpDoDokumentuZrodlowego;
            set
            {
                if (_subiektGtWstawianieNumeruLpDoDokumentuZrodlowego == value)
                    return;

                _subiektGtWstawianieNumeruLpDoDokumentuZrodlowego = value;

                OnPropertyChanged(nameof(SubiektGtWstawianieNumeruLpDoDokumentuZrodlowego));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWstawianieNumeruLpDoDokumentuKoncowego
        {
            get => _subiektGtWstawianieNumeruLpDoDokumentuKoncowego;
            set
            {
                if (_subiektGtWstawianieNumeruLpDoDokumentuKoncowego == value)
                    return;

                _subiektGtWstawianieNumeruLpDoDokumentuKoncowego = value;

                OnPropertyChanged(nameof(SubiektGtWstawianieNumeruLpDoDokumentuKoncowego));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtPobranieZPodtytulu
        {
            get => _subiektGtPobranieZPodtytulu;
            set
            {
                if (_subiektGtPobranieZPodtytulu == value)
                    return;

                _subiektGtPobranieZPodtytulu = value;

                OnPropertyChanged(nameof(SubiektGtPobranieZPodtytulu));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWstawianieTytuluDoUwagGeis
        {
            get => _subiektGtWstawianieTytuluDoUwagGeis;
            set
            {
                if (_subiektGtWstawianieTytuluDoUwagGeis == value)
                    return;

                _subiektGtWstawianieTytuluDoUwagGeis = value;

                OnPropertyChanged(nameof(SubiektGtWstawianieTytuluDoUwagGeis));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWyborDatyOdbioruGeis
        {
            get => _subiektGtWyborDatyOdbioruGeis;
            set
            {
                if (_subiektGtWyborDatyOdbioruGeis == value)
                    return;

                _subiektGtWyborDatyOdbioruGeis = value;

                OnPropertyChanged(nameof(SubiektGtWyborDatyOdbioruGeis));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWyborUslugiDlaPrzesylekZagranicznychDhl
        {
            get => _subiektGtWyborUslugiDlaPrzesylekZagranicznychDhl;
            set
            {
                if (_subiektGtWyborUslugiDlaPrzesylekZagranicznychDhl == value)
                    return;

                _subiektGtWyborUslugiDlaPrzesylekZagranicznychDhl = value;

                OnPropertyChanged(nameof(SubiektGtWyborUslugiDlaPrzesylekZagranicznychDhl));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl
        {
            get => _subiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl;
            set
            {
                if (_subiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl == value)
                    return;

                _subiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl = value;

                OnPropertyChanged(nameof(SubiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtAutomatycznePrzygotowanieEtykietyZwrotnej
        {
            get => _subiektGtAutomatycznePrzygotowanieEtykietyZwrotnej;
            set
            {
                if (_subiektGtAutomatycznePrzygotowanieEtykietyZwrotnej == value)
                    return;

                _subiektGtAutomatycznePrzygotowanieEtykietyZwrotnej = value;

                OnPropertyChanged(nameof(SubiektGtAutomatycznePrzygotowanieEtykietyZwrotnej));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtFiltrowanieStatusuDokumentu
        {
            get => _subiektGtFiltrowanieStatusuDokumentu;
            set
            {
                if (_subiektGtFiltrowanieStatusuDokumentu == value)
                    return;

                _subiektGtFiltrowanieStatusuDokumentu = value;

                OnPropertyChanged(nameof(SubiektGtFiltrowanieStatusuDokumentu));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWprowadzanieGabarytuPaczkomatu
        {
            get => _subiektGtWprowadzanieGabarytuPaczkomatu;
            set
            {
                if (_subiektGtWprowadzanieGabarytuPaczkomatu == value)
                    return;

                _subiektGtWprowadzanieGabarytuPaczkomatu = value;

                OnPropertyChanged(nameof(SubiektGtWprowadzanieGabarytuPaczkomatu));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtObliczanieGabarytuNaPodstawieWagi
        {
            get => _subiektGtObliczanieGabarytuNaPodstawieWagi;
            set
            {
                if (_subiektGtObliczanieGabarytuNaPodstawieWagi == value)
                    return;

                _subiektGtObliczanieGabarytuNaPodstawieWagi = value;

                OnPropertyChanged(nameof(SubiektGtObliczanieGabarytuNaPodstawieWagi));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWpisywanieWagiPrzesylkiPrzezOperatora
        {
            get => _subiektGtWpisywanieWagiPrzesylkiPrzezOperatora;
            set
            {
                if (_subiektGtWpisywanieWagiPrzesylkiPrzezOperatora == value)
                    return;

                _subiektGtWpisywanieWagiPrzesylkiPrzezOperatora = value;

                OnPropertyChanged(nameof(SubiektGtWpisywanieWagiPrzesylkiPrzezOperatora));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWpisaniewWymiarowPrzezOperatora
        {
            get => _subiektGtWpisaniewWymiarowPrzezOperatora;
            set
            {
                if (_subiektGtWpisaniewWymiarowPrzezOperatora == value)
                    return;

                _subiektGtWpisaniewWymiarowPrzezOperatora = value;

                OnPropertyChanged(nameof(SubiektGtWpisaniewWymiarowPrzezOperatora));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtPobrania
        {
            get => _subiektGtPobrania;
            set
            {
                if (_subiektGtPobrania == value)
                    return;

                _subiektGtPobrania = value;

                OnPropertyChanged(nameof(SubiektGtPobrania));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtListDoTowaru
        {
            get => _subiektGtListDoTowaru;
            set
            {
                if (_subiektGtListDoTowaru == value)
                    return;

                _subiektGtListDoTowaru = value;

                OnPropertyChanged(nameof(SubiektGtListDoTowaru));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtGlsTytulDoNrRef
        {
            get => _subiektGtGlsTytulDoNrRef;
            set
            {
                if (_subiektGtGlsTytulDoNrRef == value)
                    return;

                _subiektGtGlsTytulDoNrRef = value;

                OnPropertyChanged(nameof(SubiektGtGlsTytulDoNrRef));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWarunkowoWlaczaneUslugi
        {
            get => _subiektGtWarunkowoWlaczaneUslugi;
            set
            {
                if (_subiektGtWarunkowoWlaczaneUslugi == value)
                    return;

                _subiektGtWarunkowoWlaczaneUslugi = value;

                OnPropertyChanged(nameof(SubiektGtWarunkowoWlaczaneUslugi));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtRezerwacjaSfery
        {
            // Its Subiekt Nexo counterpart, SubiektNexoRezerwacjaSfery, comes from the same two
            // branches. The Nexo side also has an automatic variant, which Subiekt GT does not.
            // SubiektGtKompletacjaBlokowaniePrzezSfere is likewise set by exactly these branches.
            get => _subiektGtRezerwacjaSfery;
            set
            {
                if (_subiektGtRezerwacjaSfery == value)
                    return;

                _subiektGtRezerwacjaSfery = value;

                OnPropertyChanged(nameof(SubiektGtRezerwacjaSfery));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtpobranieZGotowki
        {
            get => _subiektGtpobranieZGotowki;
            set
            {
                if (_subiektGtpobranieZGotowki == value)
                    return;

                _subiektGtpobranieZGotowki = value;

                OnPropertyChanged(nameof(SubiektGtpobranieZGotowki));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtWyszukiwaniePoEanTowaru
        {
            get => _subiektGtWyszukiwaniePoEanTowaru;
            set
            {
                if (_subiektGtWyszukiwaniePoEanTowaru == value)
                    return;

                _subiektGtWyszukiwaniePoEanTowaru = value;

                OnPropertyChanged(nameof(SubiektGtWyszukiwaniePoEanTowaru));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtZapisEtykietyWLokalizacji
        {
            get => _subiektGtZapisEtykietyWLokalizacji;
            set
            {
                if (_subiektGtZapisEtykietyWLokalizacji == value)
                    return;

                _subiektGtZapisEtykietyWLokalizacji = value;

                OnPropertyChanged(nameof(SubiektGtZapisEtykietyWLokalizacji));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtZmianaStatusuZamowieniaAllegro
        {
            get => _subiektGtZmianaStatusuZamowieniaAllegro;
            set
            {
                if (_subiektGtZmianaStatusuZamowieniaAllegro == value)
                    return;

                _subiektGtZmianaStatusuZamowieniaAllegro = value;

                OnPropertyChanged(nameof(SubiektGtZmianaStatusuZamowieniaAllegro));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtAtrybuty
        {
            get => _subiektGtAtrybuty;
            set
            {
                if (_subiektGtAtrybuty == value)
                    return;

                _subiektGtAtrybuty = value;

                OnPropertyChanged(nameof(SubiektGtAtrybuty));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtEdycjaListuPrzySkanie
        {
            get => _subiektGtEdycjaListuPrzySkanie;
            set
            {
                if (_subiektGtEdycjaListuPrzySkanie == value)
                    return;

                _subiektGtEdycjaListuPrzySkanie = value;

                OnPropertyChanged(nameof(SubiektGtEdycjaListuPrzySkanie));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtEdycjaJednorazowaPrzySkanie
        {
            get => _subiektGtEdycjaJednorazowaPrzySkanie;
            set
            {
                if (_subiektGtEdycjaJednorazowaPrzySkanie == value)
                    return;

                _subiektGtEdycjaJednorazowaPrzySkanie = value;

                OnPropertyChanged(nameof(SubiektGtEdycjaJednorazowaPrzySkanie));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtDefinicjePaczek
        {
            get => _subiektGtDefinicjePaczek;
            set
            {
                if (_subiektGtDefinicjePaczek == value)
                    return;

                _subiektGtDefinicjePaczek = value;

                OnPropertyChanged(nameof(SubiektGtDefinicjePaczek));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtFiltrListyMagazynowej
        {
            get => _subiektGtFiltrListyMagazynowej;
            set
            {
                if (_subiektGtFiltrListyMagazynowej == value)
                    return;

                _subiektGtFiltrListyMagazynowej = value;

                OnPropertyChanged(nameof(SubiektGtFiltrListyMagazynowej));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtFiltrKoduNosnika
        {
            get => _subiektGtFiltrKoduNosnika;
            set
            {
                if (_subiektGtFiltrKoduNosnika == value)
                    return;

                _subiektGtFiltrKoduNosnika = value;

                OnPropertyChanged(nameof(SubiektGtFiltrKoduNosnika));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtZapisNumeruWPaczceSello
        {
            get => _subiektGtZapisNumeruWPaczceSello;
            set
            {
                if (_subiektGtZapisNumeruWPaczceSello == value)
                    return;

                _subiektGtZapisNumeruWPaczceSello = value;

                OnPropertyChanged(nameof(SubiektGtZapisNumeruWPaczceSello));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektGtPowiadomieniaZDokumentem
        {
            get => _subiektGtPowiadomieniaZDokumentem;
            set
            {
                if (_subiektGtPowiadomieniaZDokumentem == value)
                    return;

                _subiektGtPowiadomieniaZDokumentem = value;

                OnPropertyChanged(nameof(SubiektGtPowiadomieniaZDokumentem));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektGtAutomatycznePobieranieDokumentow
        {
            // SubiektNexoAutomatycznePobieranieDokumentow is also set only by DorvaTorPro, so the
            // two automatic document fetches appear only together.
            get => _subiektGtAutomatycznePobieranieDokumentow;
            set
            {
                if (_subiektGtAutomatycznePobieranieDokumentow == value)
                    return;

                _subiektGtAutomatycznePobieranieDokumentow = value;

                OnPropertyChanged(nameof(SubiektGtAutomatycznePobieranieDokumentow));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaOpakowaniaZbiorcze
        {
            get => _subiektGtKompletacjaOpakowaniaZbiorcze;
            set
            {
                if (_subiektGtKompletacjaOpakowaniaZbiorcze == value)
                    return;

                _subiektGtKompletacjaOpakowaniaZbiorcze = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaOpakowaniaZbiorcze));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaWJednostkachMagazynowych
        {
            get => _subiektGtKompletacjaWJednostkachMagazynowych;
            set
            {
                if (_subiektGtKompletacjaWJednostkachMagazynowych == value)
                    return;

                _subiektGtKompletacjaWJednostkachMagazynowych = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaWJednostkachMagazynowych));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtBrakGrupowaniaPozycjiZOpisem
        {
            get => _subiektGtBrakGrupowaniaPozycjiZOpisem;
            set
            {
                if (_subiektGtBrakGrupowaniaPozycjiZOpisem == value)
                    return;

                _subiektGtBrakGrupowaniaPozycjiZOpisem = value;

                OnPropertyChanged(nameof(SubiektGtBrakGrupowaniaPozycjiZOpisem));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektGtZapisPowiazanych
        {
            get => _subiektGtZapisPowiazanych;
            set
            {
                if (_subiektGtZapisPowiazanych == value)
                    return;

                _subiektGtZapisPowiazanych = value;

                OnPropertyChanged(nameof(SubiektGtZapisPowiazanych));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaWszystkiego
        {
            get => _subiektGtKompletacjaWszystkiego;
            set
            {
                if (_subiektGtKompletacjaWszystkiego == value)
                    return;

                _subiektGtKompletacjaWszystkiego = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaWszystkiego));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektGtWarunkowyWyborKontaPrzewoznika
        {
            // The matching Subiekt Nexo and WaproMag flags,
            // SubiektNexoWarunkowyWyborKontaPrzewoznika and WaproMagWarunkowyWyborKonta, are also
            // set only in the DorvaTorPro branch.
            get => _subiektGtWarunkowyWyborKontaPrzewoznika;
            set
            {
                if (_subiektGtWarunkowyWyborKontaPrzewoznika == value)
                    return;

                _subiektGtWarunkowyWyborKontaPrzewoznika = value;

                OnPropertyChanged(nameof(SubiektGtWarunkowyWyborKontaPrzewoznika));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtListZmianaFlagiWBazie
        {
            get => _subiektGtListZmianaFlagiWBazie;
            set
            {
                if (_subiektGtListZmianaFlagiWBazie == value)
                    return;

                _subiektGtListZmianaFlagiWBazie = value;

                OnPropertyChanged(nameof(SubiektGtListZmianaFlagiWBazie));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaPrzerwanie
        {
            get => _subiektGtKompletacjaPrzerwanie;
            set
            {
                if (_subiektGtKompletacjaPrzerwanie == value)
                    return;

                _subiektGtKompletacjaPrzerwanie = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaPrzerwanie));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektGtKompletacjaLokalizacja
        {
            get => _subiektGtKompletacjaLokalizacja;
            set
            {
                if (_subiektGtKompletacjaLokalizacja == value)
                    return;

                _subiektGtKompletacjaLokalizacja = value;

                OnPropertyChanged(nameof(SubiektGtKompletacjaLokalizacja));
            }
        }
        /// <summary>
        /// Turned on by DorvaTorFree, DorvaTorStart, the Standard group, the Premium group
        /// and DorvaTorPro. The setter is private.
        /// </summary>
        public bool SubiektNexo
        {
            get => _subiektNexo;
            private set
            {
                if (_subiektNexo == value)
                    return;

                _subiektNexo = value;

                OnPropertyChanged(nameof(SubiektNexo));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro. The setter is
        /// private.
        /// </summary>
        public bool SubiektNexoKompletacja
        {
            // Only Odczytaj can set this flag. Each of its branches that sets a
            // SubiektNexoKompletacja sub-flag, whether the Premium group or DorvaTorPro, sets this
            // one too.
            get => _subiektNexoKompletacja;
            private set
            {
                if (_subiektNexoKompletacja == value)
                    return;

                _subiektNexoKompletacja = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacja));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoKompletacjaWidocznoscDanychDokumentu
        {
            get => _subiektNexoKompletacjaWidocznoscDanychDokumentu;
            set
            {
                if (_subiektNexoKompletacjaWidocznoscDanychDokumentu == value)
                    return;

                _subiektNexoKompletacjaWidocznoscDanychDokumentu = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaWidocznoscDanychDokumentu));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoKompletacjaLiczbaPozycji
        {
            get => _subiektNexoKompletacjaLiczbaPozycji;
            set
            {
                if (_subiektNexoKompletacjaLiczbaPozycji == value)
                    return;

                _subiektNexoKompletacjaLiczbaPozycji = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaLiczbaPozycji));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoKompletacjaPoNumerzeListu
        {
            get => _subiektNexoKompletacjaPoNumerzeListu;
            set
            {
                if (_subiektNexoKompletacjaPoNumerzeListu == value)
                    return;

                _subiektNexoKompletacjaPoNumerzeListu = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaPoNumerzeListu));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoKompletacjaPoPoluWlasnym
        {
            get => _subiektNexoKompletacjaPoPoluWlasnym;
            set
            {
                if (_subiektNexoKompletacjaPoPoluWlasnym == value)
                    return;

                _subiektNexoKompletacjaPoPoluWlasnym = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaPoPoluWlasnym));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoKompletacjaPytanieOUzytkownika
        {
            get => _subiektNexoKompletacjaPytanieOUzytkownika;
            set
            {
                if (_subiektNexoKompletacjaPytanieOUzytkownika == value)
                    return;

                _subiektNexoKompletacjaPytanieOUzytkownika = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaPytanieOUzytkownika));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoKompletacjaMiniaturki
        {
            get => _subiektNexoKompletacjaMiniaturki;
            set
            {
                if (_subiektNexoKompletacjaMiniaturki == value)
                    return;

                _subiektNexoKompletacjaMiniaturki = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaMiniaturki));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoKompletacjaZmianaIlosci
        {
            get => _subiektNexoKompletacjaZmianaIlosci;
            set
            {
                if (_subiektNexoKompletacjaZmianaIlosci == value)
                    return;

                _subiektNexoKompletacjaZmianaIlosci = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaZmianaIlosci));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoZapisNrLp
        {
            get => _subiektNexoZapisNrLp;
            set
            {
                if (_subiektNexoZapisNrLp == value)
                    return;

                _subiektNexoZapisNrLp = value;

                OnPropertyChanged(nameof(SubiektNexoZapisNrLp));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on. SubiektNexoZapisNrLp above is granted
        /// more widely.
        /// </summary>
        public bool SubiektNexoZapisNrLpWDokRealizujacym
        {
            get => _subiektNexoZapisNrLpWDokRealizujacym;
            set
            {
                if (_subiektNexoZapisNrLpWDokRealizujacym == value)
                    return;

                _subiektNexoZapisNrLpWDokRealizujacym = value;

                OnPropertyChanged(nameof(SubiektNexoZapisNrLpWDokRealizujacym));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoLaczenieDokumentow
        {
            get => _subiektNexoLaczenieDokumentow;
            set
            {
                if (_subiektNexoLaczenieDokumentow == value)
                    return;

                _subiektNexoLaczenieDokumentow = value;

                OnPropertyChanged(nameof(SubiektNexoLaczenieDokumentow));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoWeryfikacjaWykluczeniaKoduPocztowego
        {
            get => _subiektNexoWeryfikacjaWykluczeniaKoduPocztowego;
            set
            {
                if (_subiektNexoWeryfikacjaWykluczeniaKoduPocztowego == value)
                    return;

                _subiektNexoWeryfikacjaWykluczeniaKoduPocztowego = value;

                OnPropertyChanged(nameof(SubiektNexoWeryfikacjaWykluczeniaKoduPocztowego));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoWyszkiwaniePoNrOryginalnym
        {
            get => _subiektNexoWyszkiwaniePoNrOryginalnym;
            set
            {
                if (_subiektNexoWyszkiwaniePoNrOryginalnym == value)
                    return;

                _subiektNexoWyszkiwaniePoNrOryginalnym = value;

                OnPropertyChanged(nameof(SubiektNexoWyszkiwaniePoNrOryginalnym));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoAutomatyczneEtykietyZwrotne
        {
            get => _subiektNexoAutomatyczneEtykietyZwrotne;
            set
            {
                if (_subiektNexoAutomatyczneEtykietyZwrotne == value)
                    return;

                _subiektNexoAutomatyczneEtykietyZwrotne = value;

                OnPropertyChanged(nameof(SubiektNexoAutomatyczneEtykietyZwrotne));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoAutomatyczneListyZwrotne
        {
            get => _subiektNexoAutomatyczneListyZwrotne;
            set
            {
                if (_subiektNexoAutomatyczneListyZwrotne == value)
                    return;

                _subiektNexoAutomatyczneListyZwrotne = value;

                OnPropertyChanged(nameof(SubiektNexoAutomatyczneListyZwrotne));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoFiltrowanieStatusow
        {
            get => _subiektNexoFiltrowanieStatusow;
            set
            {
                if (_subiektNexoFiltrowanieStatusow == value)
                    return;

                _subiektNexoFiltrowanieStatusow = value;

                OnPropertyChanged(nameof(SubiektNexoFiltrowanieStatusow));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora
        {
            get => _subiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora;
            set
            {
                if (_subiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora == value)
                    return;

                _subiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora = value;

                OnPropertyChanged(nameof(SubiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoWpisywanieWagiPrzesylkiPrzezOperatora
        {
            get => _subiektNexoWpisywanieWagiPrzesylkiPrzezOperatora;
            set
            {
                if (_subiektNexoWpisywanieWagiPrzesylkiPrzezOperatora == value)
                    return;

                _subiektNexoWpisywanieWagiPrzesylkiPrzezOperatora = value;

                OnPropertyChanged(nameof(SubiektNexoWpisywanieWagiPrzesylkiPrzezOperatora));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoWpisaniewWymiarowPrzezOperatora
        {
            get => _subiektNexoWpisaniewWymiarowPrzezOperatora;
            set
            {
                if (_subiektNexoWpisaniewWymiarowPrzezOperatora == value)
                    return;

                _subiektNexoWpisaniewWymiarowPrzezOperatora = value;

                OnPropertyChanged(nameof(SubiektNexoWpisaniewWymiarowPrzezOperatora));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoRealizacjaDokumentu
        {
            get => _subiektNexoRealizacjaDokumentu;
            set
            {
                if (_subiektNexoRealizacjaDokumentu == value)
                    return;

                _subiektNexoRealizacjaDokumentu = value;

                OnPropertyChanged(nameof(SubiektNexoRealizacjaDokumentu));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoWstawianieNrLpdoAllegro
        {
            get => _subiektNexoWstawianieNrLpdoAllegro;
            set
            {
                if (_subiektNexoWstawianieNrLpdoAllegro == value)
                    return;

                _subiektNexoWstawianieNrLpdoAllegro = value;

                OnPropertyChanged(nameof(SubiektNexoWstawianieNrLpdoAllegro));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoZaawansowanyZapisWPolach
        {
            get => _subiektNexoZaawansowanyZapisWPolach;
            set
            {
                if (_subiektNexoZaawansowanyZapisWPolach == value)
                    return;

                _subiektNexoZaawansowanyZapisWPolach = value;

                OnPropertyChanged(nameof(SubiektNexoZaawansowanyZapisWPolach));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoSterowanieSlownikiem
        {
            get => _subiektNexoSterowanieSlownikiem;
            set
            {
                if (_subiektNexoSterowanieSlownikiem == value)
                    return;

                _subiektNexoSterowanieSlownikiem = value;

                OnPropertyChanged(nameof(SubiektNexoSterowanieSlownikiem));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoUstawieniaPrzetwarzania
        {
            get => _subiektNexoUstawieniaPrzetwarzania;
            set
            {
                if (_subiektNexoUstawieniaPrzetwarzania == value)
                    return;

                _subiektNexoUstawieniaPrzetwarzania = value;

                OnPropertyChanged(nameof(SubiektNexoUstawieniaPrzetwarzania));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoPrzypisywanieKoduKreskowegoUstawieniu
        {
            get => _subiektNexoPrzypisywanieKoduKreskowegoUstawieniu;
            set
            {
                if (_subiektNexoPrzypisywanieKoduKreskowegoUstawieniu == value)
                    return;

                _subiektNexoPrzypisywanieKoduKreskowegoUstawieniu = value;

                OnPropertyChanged(nameof(SubiektNexoPrzypisywanieKoduKreskowegoUstawieniu));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoWstepnePrzygotowanieListu
        {
            get => _subiektNexoWstepnePrzygotowanieListu;
            set
            {
                if (_subiektNexoWstepnePrzygotowanieListu == value)
                    return;

                _subiektNexoWstepnePrzygotowanieListu = value;

                OnPropertyChanged(nameof(SubiektNexoWstepnePrzygotowanieListu));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoZapisOpakowanDoDokumentu
        {
            get => _subiektNexoZapisOpakowanDoDokumentu;
            set
            {
                if (_subiektNexoZapisOpakowanDoDokumentu == value)
                    return;

                _subiektNexoZapisOpakowanDoDokumentu = value;

                OnPropertyChanged(nameof(SubiektNexoZapisOpakowanDoDokumentu));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoRezerwacjaSfery
        {
            get => _subiektNexoRezerwacjaSfery;
            set
            {
                if (_subiektNexoRezerwacjaSfery == value)
                    return;

                _subiektNexoRezerwacjaSfery = value;

                OnPropertyChanged(nameof(SubiektNexoRezerwacjaSfery));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro, always together with
        /// SubiektNexoRezerwacjaSfery.
        /// </summary>
        public bool SubiektNexoAutomatycznaRezerwacjaSfery
        {
            get => _subiektNexoAutomatycznaRezerwacjaSfery;
            set
            {
                if (_subiektNexoAutomatycznaRezerwacjaSfery == value)
                    return;

                _subiektNexoAutomatycznaRezerwacjaSfery = value;

                OnPropertyChanged(nameof(SubiektNexoAutomatycznaRezerwacjaSfery));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoZawartoscPolWlasnychDoOpisu
        {
            get => _subiektNexoZawartoscPolWlasnychDoOpisu;
            set
            {
                if (_subiektNexoZawartoscPolWlasnychDoOpisu == value)
                    return;

                _subiektNexoZawartoscPolWlasnychDoOpisu = value;

                OnPropertyChanged(nameof(SubiektNexoZawartoscPolWlasnychDoOpisu));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoEmailITelefonZPolWlasnych
        {
            get => _subiektNexoEmailITelefonZPolWlasnych;
            set
            {
                if (_subiektNexoEmailITelefonZPolWlasnych == value)
                    return;

                _subiektNexoEmailITelefonZPolWlasnych = value;

                OnPropertyChanged(nameof(SubiektNexoEmailITelefonZPolWlasnych));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoOdczytLiczbyPaczek
        {
            get => _subiektNexoOdczytLiczbyPaczek;
            set
            {
                if (_subiektNexoOdczytLiczbyPaczek == value)
                    return;

                _subiektNexoOdczytLiczbyPaczek = value;

                OnPropertyChanged(nameof(SubiektNexoOdczytLiczbyPaczek));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoWyswietlaniePolWlasnych
        {
            get => _subiektNexoWyswietlaniePolWlasnych;
            set
            {
                if (_subiektNexoWyswietlaniePolWlasnych == value)
                    return;

                _subiektNexoWyswietlaniePolWlasnych = value;

                OnPropertyChanged(nameof(SubiektNexoWyswietlaniePolWlasnych));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoAutomatycznePobieranieDokumentow
        {
            get => _subiektNexoAutomatycznePobieranieDokumentow;
            set
            {
                if (_subiektNexoAutomatycznePobieranieDokumentow == value)
                    return;

                _subiektNexoAutomatycznePobieranieDokumentow = value;

                OnPropertyChanged(nameof(SubiektNexoAutomatycznePobieranieDokumentow));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoFiltrListyMagazynowej
        {
            get => _subiektNexoFiltrListyMagazynowej;
            set
            {
                if (_subiektNexoFiltrListyMagazynowej == value)
                    return;

                _subiektNexoFiltrListyMagazynowej = value;

                OnPropertyChanged(nameof(SubiektNexoFiltrListyMagazynowej));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoWydrukDokumentowPowiazanych
        {
            get => _subiektNexoWydrukDokumentowPowiazanych;
            set
            {
                if (_subiektNexoWydrukDokumentowPowiazanych == value)
                    return;

                _subiektNexoWydrukDokumentowPowiazanych = value;

                OnPropertyChanged(nameof(SubiektNexoWydrukDokumentowPowiazanych));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoZapisDokumentuDoPliku
        {
            get => _subiektNexoZapisDokumentuDoPliku;
            set
            {
                if (_subiektNexoZapisDokumentuDoPliku == value)
                    return;

                _subiektNexoZapisDokumentuDoPliku = value;

                OnPropertyChanged(nameof(SubiektNexoZapisDokumentuDoPliku));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoPowiadomieniaZDokumentem
        {
            get => _subiektNexoPowiadomieniaZDokumentem;
            set
            {
                if (_subiektNexoPowiadomieniaZDokumentem == value)
                    return;

                _subiektNexoPowiadomieniaZDokumentem = value;

                OnPropertyChanged(nameof(SubiektNexoPowiadomieniaZDokumentem));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoPrzenoszenieStatusow
        {
            get => _subiektNexoPrzenoszenieStatusow;
            set
            {
                if (_subiektNexoPrzenoszenieStatusow == value)
                    return;

                _subiektNexoPrzenoszenieStatusow = value;

                OnPropertyChanged(nameof(SubiektNexoPrzenoszenieStatusow));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoWarunkowyWyborKontaPrzewoznika
        {
            get => _subiektNexoWarunkowyWyborKontaPrzewoznika;
            set
            {
                if (_subiektNexoWarunkowyWyborKontaPrzewoznika == value)
                    return;

                _subiektNexoWarunkowyWyborKontaPrzewoznika = value;

                OnPropertyChanged(nameof(SubiektNexoWarunkowyWyborKontaPrzewoznika));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoListPoZawartosciPolaWlasnego
        {
            get => _subiektNexoListPoZawartosciPolaWlasnego;
            set
            {
                if (_subiektNexoListPoZawartosciPolaWlasnego == value)
                    return;

                _subiektNexoListPoZawartosciPolaWlasnego = value;

                OnPropertyChanged(nameof(SubiektNexoListPoZawartosciPolaWlasnego));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoKompletacjaWszystkiego
        {
            get => _subiektNexoKompletacjaWszystkiego;
            set
            {
                if (_subiektNexoKompletacjaWszystkiego == value)
                    return;

                _subiektNexoKompletacjaWszystkiego = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaWszystkiego));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoKompletacjaRozbijanie
        {
            get => _subiektNexoKompletacjaRozbijanie;
            set
            {
                if (_subiektNexoKompletacjaRozbijanie == value)
                    return;

                _subiektNexoKompletacjaRozbijanie = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaRozbijanie));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool SubiektNexoKompletacjaPrzeliczanieNaJmPodstawowe
        {
            get => _subiektNexoKompletacjaPrzeliczanieNaJmPodstawowe;
            set
            {
                if (_subiektNexoKompletacjaPrzeliczanieNaJmPodstawowe == value)
                    return;

                _subiektNexoKompletacjaPrzeliczanieNaJmPodstawowe = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaPrzeliczanieNaJmPodstawowe));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoFiltrKoduNosnika
        {
            get => _subiektNexoFiltrKoduNosnika;
            set
            {
                if (_subiektNexoFiltrKoduNosnika == value)
                    return;

                _subiektNexoFiltrKoduNosnika = value;

                OnPropertyChanged(nameof(SubiektNexoFiltrKoduNosnika));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoKompletacjaPrzerwanie
        {
            get => _subiektNexoKompletacjaPrzerwanie;
            set
            {
                if (_subiektNexoKompletacjaPrzerwanie == value)
                    return;

                _subiektNexoKompletacjaPrzerwanie = value;

                OnPropertyChanged(nameof(SubiektNexoKompletacjaPrzerwanie));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on. The Subiekt GT counterpart is also in the
        /// Premium group.
        /// </summary>
        public bool SubiektNexoZapisEtykietyWLokalizacji
        {
            get => _subiektNexoZapisEtykietyWLokalizacji;
            set
            {
                if (_subiektNexoZapisEtykietyWLokalizacji == value)
                    return;

                _subiektNexoZapisEtykietyWLokalizacji = value;

                OnPropertyChanged(nameof(SubiektNexoZapisEtykietyWLokalizacji));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool SubiektNexoWeryfikacjaIstnieniaPlatnosci
        {
            get => _subiektNexoWeryfikacjaIstnieniaPlatnosci;
            set
            {
                if (_subiektNexoWeryfikacjaIstnieniaPlatnosci == value)
                    return;

                _subiektNexoWeryfikacjaIstnieniaPlatnosci = value;

                OnPropertyChanged(nameof(SubiektNexoWeryfikacjaIstnieniaPlatnosci));
            }
        }
        /// <summary>
        /// Turned on by DorvaTorFree, DorvaTorStart, the Standard group, the Premium group
        /// and DorvaTorPro. The setter is private.
        /// </summary>
        public bool WaproMag
        {
            get => _waproMag;
            private set
            {
                if (_waproMag == value)
                    return;

                _waproMag = value;

                OnPropertyChanged(nameof(WaproMag));
            }
        }
        /// <summary>
        /// Turned on only by the Premium group and DorvaTorPro. The Standard group turns on
        /// WaproMag but not this, unlike the Sello and Subiekt kompletacja flags. The setter is
        /// private.
        /// </summary>
        public bool WaproMagKompletacja
        {
            get => _waproMagKompletacja;
            private set
            {
                if (_waproMagKompletacja == value)
                    return;

                _waproMagKompletacja = value;

                OnPropertyChanged(nameof(WaproMagKompletacja));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro. The setter is private.
        /// </summary>
        public bool WaproMagKompletacjaZmianaIlosci
        {
            get => _waproMagKompletacjaZmianaIlosci;
            // This setter is private, while the Sello, Subiekt GT and Subiekt Nexo ZmianaIlosci
            // flags have public setters. So only this WaproMag flag stays as Odczytaj left it.
            private set
            {
                if (_waproMagKompletacjaZmianaIlosci == value)
                    return;

                _waproMagKompletacjaZmianaIlosci = value;

                OnPropertyChanged(nameof(WaproMagKompletacjaZmianaIlosci));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool WaproMagKompletacjaWidocznoswcDanychDokumentu
        {
            get => _waproMagKompletacjaWidocznoswcDanychDokumentu;
            set
            {
                if (_waproMagKompletacjaWidocznoswcDanychDokumentu == value)
                    return;

                _waproMagKompletacjaWidocznoswcDanychDokumentu = value;

                OnPropertyChanged(nameof(WaproMagKompletacjaWidocznoswcDanychDokumentu));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool WaproMagWstawianieNrLpDoAllegro
        {
            get => _waproMagWstawianieNrLpDoAllegro;
            set
            {
                if (_waproMagWstawianieNrLpDoAllegro == value)
                    return;

                _waproMagWstawianieNrLpDoAllegro = value;

                OnPropertyChanged(nameof(WaproMagWstawianieNrLpDoAllegro));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool WaproMagEmailZUwag
        {
            get => _waproMagEmailZUwag;
            set
            {
                if (_waproMagEmailZUwag == value)
                    return;

                _waproMagEmailZUwag = value;

                OnPropertyChanged(nameof(WaproMagEmailZUwag));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool WaproMagKompletacjaWszystkiego
        {
            get => _waproMagKompletacjaWszystkiego;
            set
            {
                if (_waproMagKompletacjaWszystkiego == value)
                    return;

                _waproMagKompletacjaWszystkiego = value;

                OnPropertyChanged(nameof(WaproMagKompletacjaWszystkiego));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool WaproMagWarunkowyWyborKonta
        {
            get => _waproMagWarunkowyWyborKonta;
            set
            {
                if (_waproMagWarunkowyWyborKonta == value)
                    return;

                _waproMagWarunkowyWyborKonta = value;

                OnPropertyChanged(nameof(WaproMagWarunkowyWyborKonta));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool WaproMagEmailZOsobyKontaktowej
        {
            get => _waproMagEmailZOsobyKontaktowej;
            set
            {
                if (_waproMagEmailZOsobyKontaktowej == value)
                    return;

                _waproMagEmailZOsobyKontaktowej = value;

                OnPropertyChanged(nameof(WaproMagEmailZOsobyKontaktowej));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool WaproMagEmailDoPowiadomien
        {
            get => _waproMagEmailDoPowiadomien;
            set
            {
                if (_waproMagEmailDoPowiadomien == value)
                    return;

                _waproMagEmailDoPowiadomien = value;

                OnPropertyChanged(nameof(WaproMagEmailDoPowiadomien));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool WaproMagStanKompletacjiDoPola
        {
            get => _waproMagStanKompletacjiDoPola;
            set
            {
                if (_waproMagStanKompletacjiDoPola == value)
                    return;

                _waproMagStanKompletacjiDoPola = value;

                OnPropertyChanged(nameof(WaproMagStanKompletacjiDoPola));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool WaproMagZapisPaczekDoTabeli
        {
            get => _waproMagZapisPaczekDoTabeli;
            set
            {
                if (_waproMagZapisPaczekDoTabeli == value)
                    return;

                _waproMagZapisPaczekDoTabeli = value;

                OnPropertyChanged(nameof(WaproMagZapisPaczekDoTabeli));
            }
        }
        /// <summary>
        /// Turned on by the Premium group and DorvaTorPro.
        /// </summary>
        public bool WaproMagKompletacjaPrzerwanie
        {
            get => _waproMagKompletacjaPrzerwanie;
            set
            {
                if (_waproMagKompletacjaPrzerwanie == value)
                    return;

                _waproMagKompletacjaPrzerwanie = value;

                OnPropertyChanged(nameof(WaproMagKompletacjaPrzerwanie));
            }
        }
        /// <summary>
        /// Set only by the Wydania licence kind. That branch also grants the four notification
        /// flags, Uzytkownicy, GrupyUprawnien, ZarzadzanieUstawieniami, Skroty and
        /// HistoriaKonfiguracja. The setter is public.
        /// </summary>
        public bool Wydania
        {
            get => _wydania;
            set
            {
                if (_wydania == value)
                    return;

                _wydania = value;

                OnPropertyChanged(nameof(Wydania));
            }
        }
        /// <summary>
        /// Set only by the Przyjecia licence kind. Its branch grants the same supporting flags as
        /// Wydania but not Wydania itself. The setter is public.
        /// </summary>
        public bool Przyjecia
        {
            get => _przyjecia;
            set
            {
                if (_przyjecia == value)
                    return;

                _przyjecia = value;

                OnPropertyChanged(nameof(Przyjecia));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group, DorvaTorPro,
        /// EtykietatorDorvaTor and the AllegroStart, AllegroStandard and AllegroPremium
        /// licences. AllegroFree does not turn it on.
        /// </summary>
        public bool Allegro
        {
            get => _allegro;
            set
            {
                if (_allegro == value)
                    return;

                _allegro = value;

                OnPropertyChanged(nameof(Allegro));
            }
        }
        /// <summary>
        /// Assigned right after Allegro in every branch that sets Allegro: the Standard group, the
        /// Premium group, DorvaTorPro, EtykietatorDorvaTor and the three paid Allegro tiers. The
        /// setter is public, so later code could change one of the two without the other.
        /// </summary>
        public bool AllegroKonfiguracjaKont
        {
            get => _allegroKonfiguracjaKont;
            set
            {
                if (_allegroKonfiguracjaKont == value)
                    return;

                _allegroKonfiguracjaKont = value;

                OnPropertyChanged(nameof(AllegroKonfiguracjaKont));
            }
        }
        /// <summary>
        /// Turned on only by AllegroStart, AllegroStandard and AllegroPremium. No DorvaTor tier
        /// grants it.
        /// </summary>
        public bool AllegroSynchronizacjaTransakcji
        {
            get => _allegroSynchronizacjaTransakcji;
            set
            {
                if (_allegroSynchronizacjaTransakcji == value)
                    return;

                _allegroSynchronizacjaTransakcji = value;

                OnPropertyChanged(nameof(AllegroSynchronizacjaTransakcji));
            }
        }
        /// <summary>
        /// Set only by AllegroStart, AllegroStandard and AllegroPremium, together with
        /// AllegroSynchronizacjaTransakcji, AllegroOpakowaniaDoAukcji and
        /// AllegroGabarytPaczkomatuZOpakowania. A DorvaTor tier on its own turns Allegro on but
        /// leaves this off.
        /// </summary>
        public bool AllegroAutomatycznePrzekazanieListu
        {
            get => _allegroAutomatycznePrzekazanieListu;
            set
            {
                if (_allegroAutomatycznePrzekazanieListu == value)
                    return;

                _allegroAutomatycznePrzekazanieListu = value;

                OnPropertyChanged(nameof(AllegroAutomatycznePrzekazanieListu));
            }
        }
        /// <summary>
        /// Set by the same three Allegro branches. It is a separate flag from Opakowania, which
        /// those branches also set; nothing in the class ties the two together.
        /// </summary>
        public bool AllegroOpakowaniaDoAukcji
        {
            get => _allegroOpakowaniaDoAukcji;
            set
            {
                if (_allegroOpakowaniaDoAukcji == value)
                    return;

                _allegroOpakowaniaDoAukcji = value;

                OnPropertyChanged(nameof(AllegroOpakowaniaDoAukcji));
            }
        }
        /// <summary>
        /// Set by the same three Allegro branches. The weight-based size flags for Sello and
        /// Subiekt GT are separate, and nothing here links them to this one.
        /// </summary>
        public bool AllegroGabarytPaczkomatuZOpakowania
        {
            get => _allegroGabarytPaczkomatuZOpakowania;
            set
            {
                if (_allegroGabarytPaczkomatuZOpakowania == value)
                    return;

                _allegroGabarytPaczkomatuZOpakowania = value;

                OnPropertyChanged(nameof(AllegroGabarytPaczkomatuZOpakowania));
            }
        }

        /// <summary>
        /// Set only by the SuperAdmin branch. No Allegro or DorvaTor licence grants it, even though
        /// its name groups it with the Allegro flags.
        /// </summary>
        public bool AllegroPobieraniePrzewoznikow
        {
            get => _allegroPobieraniePrzewoznikow;
            set
            {
                if (_allegroPobieraniePrzewoznikow == value)
                    return;

                _allegroPobieraniePrzewoznikow = value;

                OnPropertyChanged(nameof(AllegroPobieraniePrzewoznikow));
            }
        }

        /// <summary>
        /// Set by MagazynSubiektGtStart, MagazynSubiektGtStandard and MagazynSubiektGtPremium.
        /// Start grants only this flag and ZarzadzanieUstawieniami.
        /// </summary>
        public bool MagazynSubiektGt
        {
            get => _magazynSubiektGt;
            set
            {
                if (_magazynSubiektGt == value)
                    return;

                _magazynSubiektGt = value;

                OnPropertyChanged(nameof(MagazynSubiektGt));
            }
        }

        /// <summary>
        /// Granted by MagazynSubiektGtStandard and MagazynSubiektGtPremium; Start leaves it off.
        /// </summary>
        public bool MagazynSubiektGtPriorytetyzacja
        {
            get => _magazynSubiektGtPriorytetyzacja;
            set
            {
                if (_magazynSubiektGtPriorytetyzacja == value)
                    return;

                _magazynSubiektGtPriorytetyzacja = value;

                OnPropertyChanged(nameof(MagazynSubiektGtPriorytetyzacja));
            }
        }

        /// <summary>
        /// Granted by MagazynSubiektGtStandard and MagazynSubiektGtPremium.
        /// </summary>
        public bool MagazynSubiektGtAkcjePoStatusie
        {
            get => _magazynSubiektGtAkcjePoStatusie;
            set
            {
                if (_magazynSubiektGtAkcjePoStatusie == value)
                    return;

                _magazynSubiektGtAkcjePoStatusie = value;

                OnPropertyChanged(nameof(MagazynSubiektGtAkcjePoStatusie));
            }
        }

        /// <summary>
        /// Granted only by MagazynSubiektGtPremium. The Subiekt Nexo warehouse group has no flag of
        /// this kind.
        /// </summary>
        public bool MagazynSubiektGtUzupelnianieSlownikow
        {
            get => _magazynSubiektGtUzupelnianieSlownikow;
            set
            {
                if (_magazynSubiektGtUzupelnianieSlownikow == value)
                    return;

                _magazynSubiektGtUzupelnianieSlownikow = value;

                OnPropertyChanged(nameof(MagazynSubiektGtUzupelnianieSlownikow));
            }
        }

        /// <summary>
        /// Granted by MagazynSubiektGtStandard and MagazynSubiektGtPremium.
        /// </summary>
        public bool MagazynSubiektGtOperacjePoStatusie
        {
            get => _magazynSubiektGtOperacjePoStatusie;
            set
            {
                if (_magazynSubiektGtOperacjePoStatusie == value)
                    return;

                _magazynSubiektGtOperacjePoStatusie = value;

                OnPropertyChanged(nameof(MagazynSubiektGtOperacjePoStatusie));
            }
        }
        /// <summary>
        /// Granted only by MagazynSubiektGtPremium, which also turns on Uzytkownicy and
        /// GrupyUprawnien in the same branch.
        /// </summary>
        public bool MagazynSubiektGtOperacjeZUzytkownikami
        {
            get => _magazynSubiektGtOperacjeZUzytkownikami;
            set
            {
                if (_magazynSubiektGtOperacjeZUzytkownikami == value)
                    return;

                _magazynSubiektGtOperacjeZUzytkownikami = value;

                OnPropertyChanged(nameof(MagazynSubiektGtOperacjeZUzytkownikami));
            }
        }
        /// <summary>
        /// Granted by MagazynSubiektGtStandard and MagazynSubiektGtPremium.
        /// </summary>
        public bool MagazynSubiektGtAkcjePoSkanowaniu
        {
            get => _magazynSubiektGtAkcjePoSkanowaniu;
            set
            {
                if (_magazynSubiektGtAkcjePoSkanowaniu == value)
                    return;

                _magazynSubiektGtAkcjePoSkanowaniu = value;

                OnPropertyChanged(nameof(MagazynSubiektGtAkcjePoSkanowaniu));
            }
        }
        /// <summary>
        /// Granted only by MagazynSubiektGtPremium.
        /// </summary>
        public bool MagazynSubiektGtDefinicjeWydrukow
        {
            get => _magazynSubiektGtDefinicjeWydrukow;
            set
            {
                if (_magazynSubiektGtDefinicjeWydrukow == value)
                    return;

                _magazynSubiektGtDefinicjeWydrukow = value;

                OnPropertyChanged(nameof(MagazynSubiektGtDefinicjeWydrukow));
            }
        }
        /// <summary>
        /// Granted only by MagazynSubiektGtPremium.
        /// </summary>
        public bool MagazynSubiektGtPodjeciaDokumentow
        {
            get => _magazynSubiektGtPodjeciaDokumentow;
            set
            {
                if (_magazynSubiektGtPodjeciaDokumentow == value)
                    return;

                _magazynSubiektGtPodjeciaDokumentow = value;

                OnPropertyChanged(nameof(MagazynSubiektGtPodjeciaDokumentow));
            }
        }
        /// <summary>
        /// Granted only by MagazynSubiektGtPremium, the last of the five flags that separate
        /// Premium from Standard in this group.
        /// </summary>
        public bool MagazynSubiektGtWyznaczanieMiejsca
        {
            get => _magazynSubiektGtWyznaczanieMiejsca;
            set
            {
                if (_magazynSubiektGtWyznaczanieMiejsca == value)
                    return;

                _magazynSubiektGtWyznaczanieMiejsca = value;

                OnPropertyChanged(nameof(MagazynSubiektGtWyznaczanieMiejsca));
            }
        }

        /// <summary>
        /// Set by SuperAdminKolektor and by SuperAdmin. No customer licence tier grants it.
        /// </summary>
        public bool ZakladkaKolektora
        {
            get => _zakladkaKolektora;
            set
            {
                if (_zakladkaKolektora == value)
                    return;

                _zakladkaKolektora = value;

                OnPropertyChanged(nameof(ZakladkaKolektora));
            }
        }

        /// <summary>
        /// Set only by SuperAdminKolektor. SuperAdmin turns on ZakladkaKolektora but not this one.
        /// </summary>
        public bool ZakladkaKolektorAdmin
        {
            get => _zakladkaKolektorAdmin;
            set
            {
                if (_zakladkaKolektorAdmin == value)
                    return;

                _zakladkaKolektorAdmin = value;

                OnPropertyChanged(nameof(ZakladkaKolektorAdmin));
            }
        }

        /// <summary>
        /// Set by MagazynSubiektNexoStart, MagazynSubiektNexoStandard, MagazynSubiektNexoPremium
        /// and SuperAdmin.
        /// </summary>
        public bool MagazynSubiektNexo
        {
            get => _magazynSubiektNexo;
            set
            {
                if (_magazynSubiektNexo == value)
                    return;

                _magazynSubiektNexo = value;

                OnPropertyChanged(nameof(MagazynSubiektNexo));
            }
        }

        /// <summary>
        /// Set by MagazynSubiektNexoStandard, MagazynSubiektNexoPremium and SuperAdmin.
        /// </summary>
        public bool MagazynSubiektNexoPriorytetyzacja
        {
            get => _magazynSubiektNexoPriorytetyzacja;
            set
            {
                if (_magazynSubiektNexoPriorytetyzacja == value)
                    return;

                _magazynSubiektNexoPriorytetyzacja = value;

                OnPropertyChanged(nameof(MagazynSubiektNexoPriorytetyzacja));
            }
        }

        /// <summary>
        /// Set by MagazynSubiektNexoStandard, MagazynSubiektNexoPremium and SuperAdmin.
        /// </summary>
        public bool MagazynSubiektNexoAkcjePoStatusie
        {
            get => _magazynSubiektNexoAkcjePoStatusie;
            set
            {
                if (_magazynSubiektNexoAkcjePoStatusie == value)
                    return;

                _magazynSubiektNexoAkcjePoStatusie = value;

                OnPropertyChanged(nameof(MagazynSubiektNexoAkcjePoStatusie));
            }
        }

        /// <summary>
        /// Set by MagazynSubiektNexoStandard and MagazynSubiektNexoPremium; SuperAdmin does not set
        /// it.
        /// </summary>
        public bool MagazynSubiektNexoOperacjePoStatusie
        {
            get => _magazynSubiektNexoOperacjePoStatusie;
            set
            {
                if (_magazynSubiektNexoOperacjePoStatusie == value)
                    return;

                _magazynSubiektNexoOperacjePoStatusie = value;

                OnPropertyChanged(nameof(MagazynSubiektNexoOperacjePoStatusie));
            }
        }
        /// <summary>
        /// Set only by MagazynSubiektNexoPremium.
        /// </summary>
        public bool MagazynSubiektNexoOperacjeZUzytkownikami
        {
            get => _magazynSubiektNexoOperacjeZUzytkownikami;
            set
            {
                if (_magazynSubiektNexoOperacjeZUzytkownikami == value)
                    return;

                _magazynSubiektNexoOperacjeZUzytkownikami = value;

                OnPropertyChanged(nameof(MagazynSubiektNexoOperacjeZUzytkownikami));
            }
        }
        /// <summary>
        /// Set by MagazynSubiektNexoStandard and MagazynSubiektNexoPremium; SuperAdmin does not set
        /// it.
        /// </summary>
        public bool MagazynSubiektNexoAkcjePoSkanowaniu
        {
            get => _magazynSubiektNexoAkcjePoSkanowaniu;
            set
            {
                if (_magazynSubiektNexoAkcjePoSkanowaniu == value)
                    return;

                _magazynSubiektNexoAkcjePoSkanowaniu = value;

                OnPropertyChanged(nameof(MagazynSubiektNexoAkcjePoSkanowaniu));
            }
        }
        /// <summary>
        /// Set only by MagazynSubiektNexoPremium.
        /// </summary>
        public bool MagazynSubiektNexoDefinicjeWydrukow
        {
            get => _magazynSubiektNexoDefinicjeWydrukow;
            set
            {
                if (_magazynSubiektNexoDefinicjeWydrukow == value)
                    return;

                _magazynSubiektNexoDefinicjeWydrukow = value;

                OnPropertyChanged(nameof(MagazynSubiektNexoDefinicjeWydrukow));
            }
        }
        /// <summary>
        /// Set only by MagazynSubiektNexoPremium.
        /// </summary>
        public bool MagazynSubiektNexoPodjeciaDokumentow
        {
            get => _magazynSubiektNexoPodjeciaDokumentow;
            set
            {
                if (_magazynSubiektNexoPodjeciaDokumentow == value)
                    return;

                _magazynSubiektNexoPodjeciaDokumentow = value;

                OnPropertyChanged(nameof(MagazynSubiektNexoPodjeciaDokumentow));
            }
        }
        /// <summary>
        /// Set only by MagazynSubiektNexoPremium.
        /// </summary>
        public bool MagazynSubiektNexoWyznaczanieMiejsca
        {
            get => _magazynSubiektNexoWyznaczanieMiejsca;
            set
            {
                if (_magazynSubiektNexoWyznaczanieMiejsca == value)
                    return;

                _magazynSubiektNexoWyznaczanieMiejsca = value;

                OnPropertyChanged(nameof(MagazynSubiektNexoWyznaczanieMiejsca));
            }
        }

        /// <summary>
        /// Set by SuperAdminKolektor and SuperAdmin, always together with MagazynTypyNosnikow and
        /// MagazynZarzadzanieNosnikami.
        /// </summary>
        public bool MagazynDostepDoDesingera
        {
            get => _magazynDostepDoDesingera;
            set
            {
                if (_magazynDostepDoDesingera == value)
                    return;

                _magazynDostepDoDesingera = value;

                OnPropertyChanged(nameof(MagazynDostepDoDesingera));
            }
        }
        /// <summary>
        /// Set by SuperAdminKolektor and SuperAdmin only.
        /// </summary>
        public bool MagazynTypyNosnikow
        {
            get => _magazynTypyNosnikow;
            set
            {
                if (_magazynTypyNosnikow == value)
                    return;

                _magazynTypyNosnikow = value;

                OnPropertyChanged(nameof(MagazynTypyNosnikow));
            }
        }
        /// <summary>
        /// Set by SuperAdminKolektor and SuperAdmin only.
        /// </summary>
        public bool MagazynZarzadzanieNosnikami
        {
            get => _magazynZarzadzanieNosnikami;
            set
            {
                if (_magazynZarzadzanieNosnikami == value)
                    return;

                _magazynZarzadzanieNosnikami = value;

                OnPropertyChanged(nameof(MagazynZarzadzanieNosnikami));
            }
        }

        /// <summary>
        /// Turned on by DorvaTorFree, DorvaTorStart, the Standard group, the Premium group
        /// and DorvaTorPro. EtykietatorDorvaTor does not grant it. The setter is private.
        /// </summary>
        public bool InneZrodlo
        {
            get => _inneZrodlo;
            private set
            {
                if (_inneZrodlo == value)
                    return;

                _inneZrodlo = value;

                OnPropertyChanged(nameof(InneZrodlo));
            }
        }
        /// <summary>
        /// Turned on by WlaczWszystkichPrzewoznikow, by the ProsteZleceniaStart list and by the
        /// three paid Allegro lists. The setter is public, so other code can also change it after
        /// Odczytaj.
        /// </summary>
        public bool Apaczka
        {
            get => _apaczka;
            set
            {
                if (_apaczka == value)
                    return;

                _apaczka = value;

                OnPropertyChanged(nameof(Apaczka));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow, so ProsteZleceniaStart and the Allegro
        /// tiers leave it off. The setter is public.
        /// </summary>
        public bool CzechLogistic
        {
            get => _czechLogistic;
            set
            {
                if (_czechLogistic == value)
                    return;

                _czechLogistic = value;

                OnPropertyChanged(nameof(CzechLogistic));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths: the helper, ProsteZleceniaStart and the paid Allegro
        /// tiers. The setter is public.
        /// </summary>
        public bool DeltaKurier
        {
            get => _deltaKurier;
            set
            {
                if (_deltaKurier == value)
                    return;

                _deltaKurier = value;

                OnPropertyChanged(nameof(DeltaKurier));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private, so only Odczytaj and
        /// WlaczWszystkichPrzewoznikow can turn it on.
        /// </summary>
        public bool Dpd
        {
            get => _dpd;
            private set
            {
                if (_dpd == value)
                    return;

                _dpd = value;

                OnPropertyChanged(nameof(Dpd));
            }
        }
        /// <summary>
        /// Set by WlaczWszystkichPrzewoznikow and by the paid Allegro lists. The
        /// ProsteZleceniaStart list does not include it. The setter is public.
        /// </summary>
        public bool Dsv
        {
            get => _dsv;
            set
            {
                if (_dsv == value)
                    return;

                _dsv = value;

                OnPropertyChanged(nameof(Dsv));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is public.
        /// </summary>
        public bool Eurohermes
        {
            get => _eurohermes;
            set
            {
                if (_eurohermes == value)
                    return;

                _eurohermes = value;

                OnPropertyChanged(nameof(Eurohermes));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool FedEx
        {
            get => _fedEx;
            private set
            {
                if (_fedEx == value)
                    return;

                _fedEx = value;

                OnPropertyChanged(nameof(FedEx));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool Tba
        {
            get => _tba;
            private set
            {
                if (_tba == value)
                    return;

                _tba = value;

                OnPropertyChanged(nameof(Tba));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool PocztaPolska
        {
            get => _pocztaPolska;
            private set
            {
                if (_pocztaPolska == value)
                    return;

                _pocztaPolska = value;

                OnPropertyChanged(nameof(PocztaPolska));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. Neither ProsteZleceniaStart nor the
        /// Allegro lists include it. The setter is public.
        /// </summary>
        public bool PostInternational
        {
            get => _postInternational;
            set
            {
                if (_postInternational == value)
                    return;

                _postInternational = value;

                OnPropertyChanged(nameof(PostInternational));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private. InPostShipX and Paczkomaty
        /// are separate flags that happen to come from the same paths.
        /// </summary>
        public bool InPost
        {
            get => _inPost;
            private set
            {
                if (_inPost == value)
                    return;

                _inPost = value;

                OnPropertyChanged(nameof(InPost));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. Unlike InPost, its setter is public.
        /// </summary>
        public bool InPostShipX
        {
            get => _inPostShipX;
            set
            {
                if (_inPostShipX == value)
                    return;

                _inPostShipX = value;

                OnPropertyChanged(nameof(InPostShipX));
            }
        }
        /// <summary>
        /// Set by WlaczWszystkichPrzewoznikow and the paid Allegro lists, not by
        /// ProsteZleceniaStart. The setter is public.
        /// </summary>
        public bool JasFbg
        {
            get => _jasFbg;
            set
            {
                if (_jasFbg == value)
                    return;

                _jasFbg = value;

                OnPropertyChanged(nameof(JasFbg));
            }
        }

        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The setter is public.
        /// </summary>
        public bool Packeta
        {
            get => _packeta;
            set
            {
                if (_packeta == value)
                    return;

                _packeta = value;

                OnPropertyChanged(nameof(Packeta));
            }
        } 

        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool Paczkomaty
        {
            get => _paczkomaty;
            private set
            {
                if (_paczkomaty == value)
                    return;

                _paczkomaty = value;

                OnPropertyChanged(nameof(Paczkomaty));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool PaczkaWRuchu
        {
            get => _paczkaWRuchu;
            private set
            {
                if (_paczkaWRuchu == value)
                    return;

                _paczkaWRuchu = value;

                OnPropertyChanged(nameof(PaczkaWRuchu));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool PatronService
        {
            get => _patronService;
            private set
            {
                if (_patronService == value)
                    return;

                _patronService = value;

                OnPropertyChanged(nameof(PatronService));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool Suus
        {
            get => _suus;
            private set
            {
                if (_suus == value)
                    return;

                _suus = value;

                OnPropertyChanged(nameof(Suus));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool Rhenus
        {
            get => _rhenus;
            private set
            {
                if (_rhenus == value)
                    return;

                _rhenus = value;

                OnPropertyChanged(nameof(Rhenus));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private. The Geis flags in the Subiekt
        /// GT group are granted by other branches, and nothing ties them to this one.
        /// </summary>
        public bool Geis
        {
            get => _geis;
            private set
            {
                if (_geis == value)
                    return;

                _geis = value;

                OnPropertyChanged(nameof(Geis));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool Gls
        {
            get => _gls;
            private set
            {
                if (_gls == value)
                    return;

                _gls = value;

                OnPropertyChanged(nameof(Gls));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths, the only country GLS flag found in the hand-written
        /// lists. The setter is private.
        /// </summary>
        public bool GlsCz
        {
            get => _glsCz;
            private set
            {
                if (_glsCz == value)
                    return;

                _glsCz = value;

                OnPropertyChanged(nameof(GlsCz));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The setter is private, unlike the other
        /// helper-only GLS variants below.
        /// </summary>
        public bool GlsDe
        {
            get => _glsDe;
            private set
            {
                if (_glsDe == value)
                    return;

                _glsDe = value;

                OnPropertyChanged(nameof(GlsDe));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The setter is public.
        /// </summary>
        public bool GlsHu
        {
            get => _glsHu;
            set
            {
                if (_glsHu == value)
                    return;

                _glsHu = value;

                OnPropertyChanged(nameof(GlsHu));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The setter is public.
        /// </summary>
        public bool GlsRo
        {
            get => _glsRo;
            set
            {
                if (_glsRo == value)
                    return;

                _glsRo = value;

                OnPropertyChanged(nameof(GlsRo));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The setter is public.
        /// </summary>
        public bool GlsSk
        {
            get => _glsSk;
            set
            {
                if (_glsSk == value)
                    return;

                _glsSk = value;

                OnPropertyChanged(nameof(GlsSk));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool Dhl
        {
            get => _dhl;
            private set
            {
                if (_dhl == value)
                    return;

                _dhl = value;

                OnPropertyChanged(nameof(Dhl));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool DhlParcelShop
        {
            get => _dhlParcelShop;
            private set
            {
                if (_dhlParcelShop == value)
                    return;

                _dhlParcelShop = value;

                OnPropertyChanged(nameof(DhlParcelShop));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow, where it is the last assignment. The
        /// setter is public.
        /// </summary>
        public bool OlzaLogistic
        {
            get => _olzaLogistic;
            set
            {
                if (_olzaLogistic == value)
                    return;

                _olzaLogistic = value;

                OnPropertyChanged(nameof(OlzaLogistic));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool Paketo
        {
            get => _paketo;
            private set
            {
                if (_paketo == value)
                    return;

                _paketo = value;

                OnPropertyChanged(nameof(Paketo));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool Pekaes
        {
            get => _pekaes;
            private set
            {
                if (_pekaes == value)
                    return;

                _pekaes = value;

                OnPropertyChanged(nameof(Pekaes));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is public.
        /// </summary>
        public bool SwiatPrzesylek
        {
            get => _swiatPrzesylek;
            set
            {
                if (_swiatPrzesylek == value)
                    return;

                _swiatPrzesylek = value;

                OnPropertyChanged(nameof(SwiatPrzesylek));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The setter is public.
        /// </summary>
        public bool Schenker
        {
            get => _schenker;
            set
            {
                if (_schenker == value)
                    return;

                _schenker = value;

                OnPropertyChanged(nameof(Schenker));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is public.
        /// </summary>
        public bool SkyLogistic
        {
            get => _skyLogistic;
            set
            {
                if (_skyLogistic == value)
                    return;

                _skyLogistic = value;

                OnPropertyChanged(nameof(SkyLogistic));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The paid Allegro tier lists do not include
        /// it, so an AllegroStart customer without a DorvaTor tier has it off. The setter is
        /// public.
        /// </summary>
        public bool WysylamZAllegro
        {
            get => _wysylamZAllegro;
            set
            {
                if (_wysylamZAllegro == value)
                    return;

                _wysylamZAllegro = value;

                OnPropertyChanged(nameof(WysylamZAllegro));
            }
        }
        /// <summary>
        /// Granted by all three carrier paths. The setter is private.
        /// </summary>
        public bool Ups
        {
            get => _ups;
            private set
            {
                if (_ups == value)
                    return;

                _ups = value;

                OnPropertyChanged(nameof(Ups));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The setter is public.
        /// </summary>
        public bool Raben
        {
            get => _raben;
            set
            {
                if (_raben == value)
                    return;

                _raben = value;

                OnPropertyChanged(nameof(Raben));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The setter is public.
        /// </summary>
        public bool Polkurier
        {
            get => _polkurier;
            set
            {
                if (_polkurier == value)
                    return;

                _polkurier = value;

                OnPropertyChanged(nameof(Polkurier));
            }
        }
        /// <summary>
        /// Set only through WlaczWszystkichPrzewoznikow. The setter is public.
        /// </summary>
        public bool Pharmalink
        {
            get => _pharmalink;
            set
            {
                if (_pharmalink == value)
                    return;

                _pharmalink = value;

                OnPropertyChanged(nameof(Pharmalink));
            }
        }

        /// <summary>
        /// Turned on by the Standard group, the Premium group and DorvaTorPro.
        /// </summary>
        public bool WyszukiwanieOdbiorcyNaFormularzuListu
        {
            get => _wyszukiwanieOdbiorcyNaFormularzuListu;
            set
            {
                if (_wyszukiwanieOdbiorcyNaFormularzuListu == value)
                    return;

                _wyszukiwanieOdbiorcyNaFormularzuListu = value;

                OnPropertyChanged(nameof(WyszukiwanieOdbiorcyNaFormularzuListu));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group, DorvaTorPro and
        /// ProsteZleceniaStart. WlaczWszystkichPrzewoznikow does not set it, so Free, Start and
        /// EtykietatorDorvaTor leave it off.
        /// </summary>
        public bool InnyPrzewoznik
        {
            get => _innyPrzewoznik;
            set
            {
                if (_innyPrzewoznik == value)
                    return;

                _innyPrzewoznik = value;

                OnPropertyChanged(nameof(InnyPrzewoznik));
            }
        }

        /// <summary>
        /// Turned on by DorvaTorPro, Etykietator, EtykietatorZestawienie and
        /// EtykietatorCmdView.
        /// </summary>
        public bool OknoListuSkanowanieOpakowania
        {
            get => _oknoListuSkanowanieOpakowania;
            set
            {
                if (_oknoListuSkanowanieOpakowania == value)
                    return;

                _oknoListuSkanowanieOpakowania = value;

                OnPropertyChanged(nameof(OknoListuSkanowanieOpakowania));
            }
        }

        /// <summary>
        /// Set by DorvaTorPro, Etykietator, EtykietatorZestawienie and EtykietatorCmdView. These
        /// are exactly the branches that set OknoListuSkanowanieOpakowania, so the two agree on a
        /// fresh instance.
        /// </summary>
        public bool OknoListuWyborOpakowania
        {
            get => _oknoListuWyborOpakowania;
            set
            {
                if (_oknoListuWyborOpakowania == value)
                    return;

                _oknoListuWyborOpakowania = value;

                OnPropertyChanged(nameof(OknoListuWyborOpakowania));
            }
        }

        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro, Etykietator, EtykietatorZestawienie and
        /// EtykietatorCmdView.
        /// </summary>
        public bool OknoListuSkrotyKlawiaturowe
        {
            get => _oknoListuSkrotyKlawiaturowe;
            set
            {
                if (_oknoListuSkrotyKlawiaturowe == value)
                    return;

                _oknoListuSkrotyKlawiaturowe = value;

                OnPropertyChanged(nameof(OknoListuSkrotyKlawiaturowe));
            }
        }

        /// <summary>
        /// Turned on by every DorvaTor tier except DorvaTorFree. Also turned on by
        /// ProsteZleceniaStart, EtykietatorDorvaTor, the Standard and Premium warehouse
        /// licences, Wydania, Przyjecia and AllegroPremium. The setter is private.
        /// </summary>
        public bool Powiadomienia
        {
            get => _powiadomienia;
            private set
            {
                if (_powiadomienia == value)
                    return;

                _powiadomienia = value;

                OnPropertyChanged(nameof(Powiadomienia));
            }
        }
        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro, EtykietatorDorvaTor, both Premium
        /// warehouse licences, Wydania, Przyjecia and AllegroPremium.
        /// </summary>
        public bool PowiadomieniaEdycja
        {
            get => _powiadomieniaEdycja;
            set
            {
                if (_powiadomieniaEdycja == value)
                    return;

                _powiadomieniaEdycja = value;

                OnPropertyChanged(nameof(PowiadomieniaEdycja));
            }
        }
        /// <summary>
        /// Assigned in exactly the branches that assign PowiadomieniaEdycja: the Premium group,
        /// DorvaTorPro, EtykietatorDorvaTor, both Premium warehouse licences, Wydania, Przyjecia
        /// and AllegroPremium.
        /// </summary>
        public bool PowiadomieniaPodglad
        {
            get => _powiadomieniaPodglad;
            set
            {
                if (_powiadomieniaPodglad == value)
                    return;

                _powiadomieniaPodglad = value;

                OnPropertyChanged(nameof(PowiadomieniaPodglad));
            }
        }
        /// <summary>
        /// Set by the Standard group, the Premium group, DorvaTorPro, EtykietatorDorvaTor, both
        /// Premium warehouse licences, Wydania, Przyjecia and AllegroPremium. The Standard group
        /// grants it without PowiadomieniaEdycja.
        /// </summary>
        public bool PowiadomieniaEdycjaPolWlasnych
        {
            get => _powiadomieniaEdycjaPolWlasnych;
            set
            {
                if (_powiadomieniaEdycjaPolWlasnych == value)
                    return;

                _powiadomieniaEdycjaPolWlasnych = value;

                OnPropertyChanged(nameof(PowiadomieniaEdycjaPolWlasnych));
            }
        }
        /// <summary>
        /// Turned on by DorvaTorPro and EtykietatorDorvaTor.
        /// </summary>
        public bool PowiadomieniaZalaczniki
        {
            get => _powiadomieniaZalaczniki;
            set
            {
                if (_powiadomieniaZalaczniki == value)
                    return;

                _powiadomieniaZalaczniki = value;

                OnPropertyChanged(nameof(PowiadomieniaZalaczniki));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool PowiadomieniaDlaDokumentu
        {
            get => _powiadomieniaDlaDokumentu;
            set
            {
                if (_powiadomieniaDlaDokumentu == value)
                    return;

                _powiadomieniaDlaDokumentu = value;

                OnPropertyChanged(nameof(PowiadomieniaDlaDokumentu));
            }
        }

        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro, EtykietatorDorvaTor and
        /// AllegroPremium.
        /// </summary>
        public bool RozliczaniePobran
        {
            get => _rozliczaniePobran;
            set
            {
                if (_rozliczaniePobran == value)
                    return;

                _rozliczaniePobran = value;

                OnPropertyChanged(nameof(RozliczaniePobran));
            }
        }

        /// <summary>
        /// Turned on by every DorvaTor tier, ProsteZleceniaStart, EtykietatorDorvaTor and
        /// the three paid Allegro tiers. The setter is private.
        /// </summary>
        public bool Historia
        {
            get => _historia;
            private set
            {
                if (_historia == value)
                    return;

                _historia = value;

                OnPropertyChanged(nameof(Historia));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group, DorvaTorPro,
        /// ProsteZleceniaStart, EtykietatorDorvaTor, AllegroStandard and AllegroPremium. The
        /// Standard and Premium warehouse licences, Wydania and Przyjecia also turn it on, without
        /// turning on Historia. The setter is private.
        /// </summary>
        public bool HistoriaKonfiguracja
        {
            get => _historiaKonfiguracja;
            private set
            {
                if (_historiaKonfiguracja == value)
                    return;

                _historiaKonfiguracja = value;

                OnPropertyChanged(nameof(HistoriaKonfiguracja));
            }
        }
        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro, EtykietatorDorvaTor and
        /// AllegroPremium.
        /// </summary>
        public bool HistoriaZapisywanieDanychListu
        {
            get => _historiaZapisywanieDanychListu;
            set
            {
                if (_historiaZapisywanieDanychListu == value)
                    return;

                _historiaZapisywanieDanychListu = value;

                OnPropertyChanged(nameof(HistoriaZapisywanieDanychListu));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group, DorvaTorPro,
        /// EtykietatorDorvaTor and AllegroPremium. The setter is private.
        /// </summary>
        public bool HistoriaAktualizacjaStatusow
        {
            // Private, while HistoriaZapisywanieDanychListu just above has a public setter. Only
            // this one of the two stays as Odczytaj left it.
            get => _historiaAktualizacjaStatusow;
            private set
            {
                if (_historiaAktualizacjaStatusow == value)
                    return;

                _historiaAktualizacjaStatusow = value;

                OnPropertyChanged(nameof(HistoriaAktualizacjaStatusow));
            }
        }
        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro and ProsteZleceniaStart.
        /// EtykietatorDorvaTor does not grant it. The setter is private.
        /// </summary>
        public bool Dostawy
        {
            get => _dostawy;
            private set
            {
                if (_dostawy == value)
                    return;

                _dostawy = value;

                OnPropertyChanged(nameof(Dostawy));
            }
        }
        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro, ProsteZleceniaStart and
        /// EtykietatorDorvaTor. The setter is private.
        /// </summary>
        public bool Biblioteka
        {
            get => _biblioteka;
            private set
            {
                if (_biblioteka == value)
                    return;

                _biblioteka = value;

                OnPropertyChanged(nameof(Biblioteka));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group, DorvaTorPro, ProsteZleceniaStart
        /// and EtykietatorDorvaTor. The setter is private.
        /// </summary>
        public bool Raporty
        {
            get => _raporty;
            private set
            {
                if (_raporty == value)
                    return;

                _raporty = value;

                OnPropertyChanged(nameof(Raporty));
            }
        }
        /// <summary>
        /// Only the DorvaTorPro branch turns this on.
        /// </summary>
        public bool WalidacjePrzesylek
        {
            get => _walidacjePrzesylek;
            set
            {
                if (_walidacjePrzesylek == value)
                    return;

                _walidacjePrzesylek = value;

                OnPropertyChanged(nameof(WalidacjePrzesylek));
            }
        }
        
        /// <summary>
        /// Set by ProsteZleceniaFree and ProsteZleceniaStart. No other licence grants it. The
        /// setter is private.
        /// </summary>
        public bool Zlecenia
        {
            get => _zlecenia;
            private set
            {
                if (_zlecenia == value)
                    return;

                _zlecenia = value;

                OnPropertyChanged(nameof(Zlecenia));
            }
        }
        /// <summary>
        /// Set only by ProsteZleceniaStart. ProsteZleceniaFree grants Zlecenia without this. The
        /// setter is private.
        /// </summary>
        public bool ZleceniaKurierzy
        {
            get => _zleceniaKurierzy;
            private set
            {
                if (_zleceniaKurierzy == value)
                    return;

                _zleceniaKurierzy = value;

                OnPropertyChanged(nameof(ZleceniaKurierzy));
            }
        }
        /// <summary>
        /// Set by ProsteZleceniaFree and ProsteZleceniaStart only. The setter is private.
        /// </summary>
        public bool Kontrahenci
        {
            get => _kontrahenci;
            private set
            {
                if (_kontrahenci == value)
                    return;

                _kontrahenci = value;

                OnPropertyChanged(nameof(Kontrahenci));
            }
        }
        /// <summary>
        /// Set by ProsteZleceniaFree and ProsteZleceniaStart only. The setter is private.
        /// </summary>
        public bool Asortyment
        {
            get => _asortyment;
            private set
            {
                if (_asortyment == value)
                    return;

                _asortyment = value;

                OnPropertyChanged(nameof(Asortyment));
            }
        }
        
        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro, ProsteZleceniaStart,
        /// EtykietatorDorvaTor, both Premium warehouse licences, Wydania, Przyjecia and
        /// AllegroPremium. The setter is private.
        /// </summary>
        public bool Uzytkownicy
        {
            get => _uzytkownicy;
            private set
            {
                if (_uzytkownicy == value)
                    return;

                _uzytkownicy = value;

                OnPropertyChanged(nameof(Uzytkownicy));
            }
        }
        /// <summary>
        /// Assigned in exactly the branches that assign Uzytkownicy, so the two agree after
        /// Odczytaj. The setter is private.
        /// </summary>
        public bool GrupyUprawnien
        {
            get => _grupyUprawnien;
            private set
            {
                if (_grupyUprawnien == value)
                    return;

                _grupyUprawnien = value;

                OnPropertyChanged(nameof(GrupyUprawnien));
            }
        }
        /// <summary>
        /// Turned on by the Standard group, the Premium group, DorvaTorPro, both ProsteZlecenia
        /// tiers, EtykietatorDorvaTor and AllegroPremium. The setter is private.
        /// </summary>
        public bool Slowniki
        {
            get => _slowniki;
            private set
            {
                if (_slowniki == value)
                    return;

                _slowniki = value;

                OnPropertyChanged(nameof(Slowniki));
            }
        }
        /// <summary>
        /// Assigned in 18 Odczytaj branches, the most of any flag: the five DorvaTor branches,
        /// ProsteZleceniaStart, EtykietatorDorvaTor, all six warehouse kinds, Wydania, Przyjecia
        /// and the three paid Allegro tiers. ProsteZleceniaFree, the other Etykietator kinds,
        /// AutoTask and the two SuperAdmin kinds leave it off. The setter is private.
        /// </summary>
        public bool ZarzadzanieUstawieniami
        {
            get => _zarzadzanieUstawieniami;
            private set
            {
                if (_zarzadzanieUstawieniami == value)
                    return;

                _zarzadzanieUstawieniami = value;

                OnPropertyChanged(nameof(ZarzadzanieUstawieniami));
            }
        }
        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro and EtykietatorDorvaTor.
        /// </summary>
        public bool EdycjaDanychUstawienia
        {
            get => _edycjaDanychUstawienia;
            set
            {
                if (_edycjaDanychUstawienia == value)
                    return;

                _edycjaDanychUstawienia = value;

                OnPropertyChanged(nameof(EdycjaDanychUstawienia));
            }
        }
        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro and EtykietatorDorvaTor.
        /// </summary>
        public bool ZapisLayoutuDoBazy
        {
            get => _zapisLayoutuDoBazy;
            set
            {
                if (_zapisLayoutuDoBazy == value)
                    return;

                _zapisLayoutuDoBazy = value;

                OnPropertyChanged(nameof(ZapisLayoutuDoBazy));
            }
        }
        /// <summary>
        /// Turned on by the Premium group, DorvaTorPro, ProsteZleceniaStart,
        /// EtykietatorCmdView, EtykietatorDorvaTor, both Premium warehouse licences, Wydania,
        /// Przyjecia and AllegroPremium. The setter is private.
        /// </summary>
        public bool Skroty
        {
            get => _skroty;
            private set
            {
                if (_skroty == value)
                    return;

                _skroty = value;

                OnPropertyChanged(nameof(Skroty));
            }
        }

        /// <summary>
        /// Turned on by DorvaTorPro, EtykietatorCmdView, EtykietatorDorvaTor, the three
        /// paid Allegro tiers and SuperAdmin.
        /// </summary>
        public bool Opakowania
        {
            // Every branch that sets OpakowaniaZbiorcze or OpakowaniaPrzypisanieKoduKreskowego
            // also sets this flag. The reverse does not hold: the Allegro tiers and SuperAdmin set
            // only this one.
            get => _opakowania;
            set
            {
                if (_opakowania == value)
                    return;

                _opakowania = value;

                OnPropertyChanged(nameof(Opakowania));
            }
        }

        /// <summary>
        /// Turned on by DorvaTorPro, EtykietatorCmdView and EtykietatorDorvaTor.
        /// </summary>
        public bool OpakowaniaZbiorcze
        {
            get => _opakowaniaZbiorcze;
            set
            {
                if (_opakowaniaZbiorcze == value)
                    return;

                _opakowaniaZbiorcze = value;

                OnPropertyChanged(nameof(OpakowaniaZbiorcze));
            }
        }

        /// <summary>
        /// Turned on by DorvaTorPro and EtykietatorDorvaTor.
        /// </summary>
        public bool OpakowaniaPrzypisanieKoduKreskowego
        {
            get => _opakowaniaPrzypisanieKoduKreskowego;
            set
            {
                if (_opakowaniaPrzypisanieKoduKreskowego == value)
                    return;

                _opakowaniaPrzypisanieKoduKreskowego = value;

                OnPropertyChanged(nameof(OpakowaniaPrzypisanieKoduKreskowego));
            }
        }

        /// <summary>
        /// Turned on by the Standard group, the Premium group, DorvaTorPro,
        /// EtykietatorDorvaTor and the three paid Allegro tiers.
        /// </summary>
        public bool KonfiguracjaProgramuWydruku
        {
            // Separate from EtykietatorKonfiguracjaWydruku, which only Etykietator and
            // EtykietatorZestawienie set. Neither flag turns the other on.
            get => _konfiguracjaProgramuWydruku;
            set
            {
                if (_konfiguracjaProgramuWydruku == value)
                    return;

                _konfiguracjaProgramuWydruku = value;

                OnPropertyChanged(nameof(KonfiguracjaProgramuWydruku));
            }
        }
        #endregion
        #region Auto task
        /// <summary>
        /// Set only by the AutoTask licence kind, together with the two AutoTask flags below.
        /// </summary>
        public bool AutoTask
        {
            get => _autoTask;
            set
            {
                if (_autoTask == value)
                    return;

                _autoTask = value;

                OnPropertyChanged(nameof(AutoTask));
            }
        }

        /// <summary>
        /// Set only by the AutoTask licence kind.
        /// </summary>
        public bool AutoTaskAktualizacjaStatusowLogistycznych
        {
            get => _autoTaskAktualizacjaStatusowLogistycznych;
            set
            {
                if (_autoTaskAktualizacjaStatusowLogistycznych == value)
                    return;

                _autoTaskAktualizacjaStatusowLogistycznych = value;

                OnPropertyChanged(nameof(AutoTaskAktualizacjaStatusowLogistycznych));
            }
        }

        /// <summary>
        /// Set only by the AutoTask licence kind. Having it does not require SubiektGt, which
        /// AutoTask does not grant.
        /// </summary>
        public bool AutoTaskPrzeniesienieStatusowDoSubiektaGt
        {
            get => _autoTaskPrzeniesienieStatusowDoSubiektaGt;
            set
            {
                if (_autoTaskPrzeniesienieStatusowDoSubiektaGt == value)
                    return;

                _autoTaskPrzeniesienieStatusowDoSubiektaGt = value;

                OnPropertyChanged(nameof(AutoTaskPrzeniesienieStatusowDoSubiektaGt));
            }
        }
        #endregion
        #region Etykietator

        #region Lista

        /// <summary>
        /// Set by EtykietatorZestawienie and EtykietatorKompletacja. The plain Etykietator licence
        /// leaves it off.
        /// </summary>
        public bool EtykietatorPobieranieListy
        {
            get => _etykietatorPobieranieListy;
            set
            {
                if (_etykietatorPobieranieListy == value)
                    return;

                _etykietatorPobieranieListy = value;

                OnPropertyChanged(nameof(EtykietatorPobieranieListy));
            }
        }
        /// <summary>
        /// Set by Etykietator, EtykietatorZestawienie and EtykietatorKompletacja, the widest grant
        /// of any Etykietator flag along with EtykietatorKonfiguracjaBazyPp.
        /// </summary>
        public bool EtykietatorKonfiguracjaZrodla
        {
            get => _etykietatorKonfiguracjaZrodla;
            set
            {
                if (_etykietatorKonfiguracjaZrodla == value)
                    return;

                _etykietatorKonfiguracjaZrodla = value;

                OnPropertyChanged(nameof(EtykietatorKonfiguracjaZrodla));
            }
        }
        /// <summary>
        /// Set by Etykietator and EtykietatorZestawienie.
        /// </summary>
        public bool EtykietatorKonfiguracjaPolPrzewoznika
        {
            get => _etykietatorKonfiguracjaPolPrzewoznika;
            set
            {
                if (_etykietatorKonfiguracjaPolPrzewoznika == value)
                    return;

                _etykietatorKonfiguracjaPolPrzewoznika = value;

                OnPropertyChanged(nameof(EtykietatorKonfiguracjaPolPrzewoznika));
            }
        }

        /// <summary>
        /// Set only by EtykietatorZestawienie.
        /// </summary>
        public bool EtykietatorPrzygotowanieListu
        {
            get => _etykietatorPrzygotowanieListu;
            set
            {
                if (_etykietatorPrzygotowanieListu == value)
                    return;

                _etykietatorPrzygotowanieListu = value;

                OnPropertyChanged(nameof(EtykietatorPrzygotowanieListu));
            }
        }

        /// <summary>
        /// Set only by EtykietatorZestawienie.
        /// </summary>
        public bool EtykietatorListZIdentyfikatoraObiektu
        {
            get => _etykietatorListZIdentyfikatoraObiektu;
            set
            {
                if (_etykietatorListZIdentyfikatoraObiektu == value)
                    return;

                _etykietatorListZIdentyfikatoraObiektu = value;

                OnPropertyChanged(nameof(EtykietatorListZIdentyfikatoraObiektu));
            }
        }

        /// <summary>
        /// Set only by EtykietatorZestawienie.
        /// </summary>
        public bool EtykietatorListZNumeruObiektu
        {
            get => _etykietatorListZNumeruObiektu;
            set
            {
                if (_etykietatorListZNumeruObiektu == value)
                    return;

                _etykietatorListZNumeruObiektu = value;

                OnPropertyChanged(nameof(EtykietatorListZNumeruObiektu));
            }
        }

        /// <summary>
        /// Set only by EtykietatorZestawienie.
        /// </summary>
        public bool EtykietatorListZNumeruReferencyjnego
        {
            get => _etykietatorListZNumeruReferencyjnego;
            set
            {
                if (_etykietatorListZNumeruReferencyjnego == value)
                    return;

                _etykietatorListZNumeruReferencyjnego = value;

                OnPropertyChanged(nameof(EtykietatorListZNumeruReferencyjnego));
            }
        }

        /// <summary>
        /// Set only by EtykietatorZestawienie.
        /// </summary>
        public bool EtykietatorLaczenieRekordowWJedenList
        {
            get => _etykietatorLaczenieRekordowWJedenList;
            set
            {
                if (_etykietatorLaczenieRekordowWJedenList == value)
                    return;

                _etykietatorLaczenieRekordowWJedenList = value;

                OnPropertyChanged(nameof(EtykietatorLaczenieRekordowWJedenList));
            }
        }

        /// <summary>
        /// Set only by EtykietatorZestawienie.
        /// </summary>
        public bool EtykietatorKonfiguracjaMetod
        {
            get => _etykietatorKonfiguracjaMetod;
            set
            {
                if (_etykietatorKonfiguracjaMetod == value)
                    return;

                _etykietatorKonfiguracjaMetod = value;

                OnPropertyChanged(nameof(EtykietatorKonfiguracjaMetod));
            }
        }

        /// <summary>
        /// Set by Etykietator, EtykietatorZestawienie and EtykietatorKompletacja.
        /// </summary>
        public bool EtykietatorKonfiguracjaBazyPp
        {
            get => _etykietatorKonfiguracjaBazyPp;
            set
            {
                if (_etykietatorKonfiguracjaBazyPp == value)
                    return;

                _etykietatorKonfiguracjaBazyPp = value;

                OnPropertyChanged(nameof(EtykietatorKonfiguracjaBazyPp));
            }
        }

        /// <summary>
        /// Set by Etykietator and EtykietatorZestawienie. It is separate from the Allegro flags,
        /// which neither of these branches sets.
        /// </summary>
        public bool EtykietatorKonfiguracjaAllegro
        {
            get => _etykietatorKonfiguracjaAllegro;
            set
            {
                if (_etykietatorKonfiguracjaAllegro == value)
                    return;

                _etykietatorKonfiguracjaAllegro = value;

                OnPropertyChanged(nameof(EtykietatorKonfiguracjaAllegro));
            }
        }

        /// <summary>
        /// Set by Etykietator and EtykietatorZestawienie.
        /// </summary>
        public bool EtykietatorKonfiguracjaWydruku
        {
            get => _etykietatorKonfiguracjaWydruku;
            set
            {
                if (_etykietatorKonfiguracjaWydruku == value)
                    return;

                _etykietatorKonfiguracjaWydruku = value;

                OnPropertyChanged(nameof(EtykietatorKonfiguracjaWydruku));
            }
        }

        /// <summary>
        /// Set only by the EtykietatorKompletacja licence kind. It is not linked to the kompletacja
        /// flags of the document sources.
        /// </summary>
        public bool EtykietatorKompletacja
        {
            get => _etykietatorKompletacja;
            set
            {
                if (_etykietatorKompletacja == value)
                    return;

                _etykietatorKompletacja = value;

                OnPropertyChanged(nameof(EtykietatorKompletacja));
            }
        }

        /// <summary>
        /// Set only by EtykietatorCmd, which grants nothing else.
        /// </summary>
        public bool EtykietatorWywolanieCmd
        {
            get => _etykietatorWywolanieCmd;
            set
            {
                if (_etykietatorWywolanieCmd == value)
                    return;

                _etykietatorWywolanieCmd = value;

                OnPropertyChanged(nameof(EtykietatorWywolanieCmd));
            }
        }

        /// <summary>
        /// Set only by EtykietatorCmdAuto, which grants nothing else.
        /// </summary>
        public bool EtykietatorWywolanieCmdAuto
        {
            get => _etykietatorWywolanieCmdAuto;
            set
            {
                if (_etykietatorWywolanieCmdAuto == value)
                    return;

                _etykietatorWywolanieCmdAuto = value;

                OnPropertyChanged(nameof(EtykietatorWywolanieCmdAuto));
            }
        }

        /// <summary>
        /// Set only by EtykietatorCmdView, whose branch also grants shortcuts and packaging flags.
        /// </summary>
        public bool EtykietatorWywolanieCmdView
        {
            get => _etykietatorWywolanieCmdView;
            set
            {
                if (_etykietatorWywolanieCmdView == value)
                    return;

                _etykietatorWywolanieCmdView = value;

                OnPropertyChanged(nameof(EtykietatorWywolanieCmdView));
            }
        }

        /// <summary>
        /// Set by Etykietator and EtykietatorZestawienie.
        /// </summary>
        public bool EtykietatorKonfiguracjaParametrowAlternatywnych
        {
            get => _etykietatorKonfiguracjaParametrowAlternatywnych;
            set
            {
                if (_etykietatorKonfiguracjaParametrowAlternatywnych == value)
                    return;

                _etykietatorKonfiguracjaParametrowAlternatywnych = value;

                OnPropertyChanged(nameof(EtykietatorKonfiguracjaParametrowAlternatywnych));
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Builds the feature set for a customer from their licence records. Only active records
        /// count. Every branch only turns flags on, so the result is the union of what each active
        /// licence grants. The order of the records does not matter, and a duplicate record changes
        /// nothing. Passing a null list throws ArgumentNullException from Where. A null record
        /// throws when its CzyAktywna is read. Example: active DorvaTorFree and AutoTask
        /// records, plus an inactive DorvaTorPro record, give 49 true flags. These are the five
        /// source flags, 39 carriers, Historia, ZarzadzanieUstawieniami and the three AutoTask
        /// flags. Nothing from Pro is included.
        /// </summary>
        public static FunkcjeWWersjachProduktu Odczytaj(List<IDaneLicencjiDoWersjonowania> daneLicencji)
        {
            // Start from an instance with every flag false. The branches below only raise flags to
            // true, so anything not granted by an active record stays off.
            FunkcjeWWersjachProduktu wynik = new FunkcjeWWersjachProduktu();

            // Filter once and materialise with ToList, so CzyAktywna is read a single time per
            // record. Inactive records are dropped here and add nothing, even when they name the
            // widest licence.
            List<IDaneLicencjiDoWersjonowania> aktywne = daneLicencji.Where(x => x.CzyAktywna).ToList();
            // With no active record, whether the list is empty or all its records are inactive,
            // the loop is skipped. The caller then gets the all-false instance, not null or an
            // exception.
            if (aktywne.Any())
            {
                // Records are handled one at a time, each matched only against its own
                // RodzajLicencji. No branch turns a flag off, so handling a Premium record after a
                // DorvaTorPro record keeps DorvaTorPro's extra flags on.
                foreach (var aktywna in aktywne)
                {
                    // First chain: the DorvaTor tiers and the two ProsteZlecenia kinds are joined
                    // by else-if, so at most one of these branches runs per record. Whatever
                    // happens here, the record is still tested against the separate checks further
                    // down.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.DorvaTorFree)
                    {
                        // DorvaTorFree gives the five document sources, every carrier,
                        // Historia and ZarzadzanieUstawieniami, with no sub-features.
                        // DorvaTorStart differs only by adding Powiadomienia.
                        wynik.Sello = true;

                        wynik.SubiektGt = true;

                        wynik.SubiektNexo = true;
                        
                        wynik.WaproMag = true;

                        wynik.InneZrodlo = true;
                        // Carriers come from the shared helper, not a local list, so a carrier
                        // added there also reaches DorvaTorFree. InnyPrzewoznik and
                        // WyszukiwanieOdbiorcyNaFormularzuListu are not in the helper, so Free
                        // leaves both off.
                        WlaczWszystkichPrzewoznikow(wynik);
                        wynik.Historia = true;

                        // This is the only settings flag Free grants. EdycjaDanychUstawienia and
                        // ZapisLayoutuDoBazy need the Premium group, DorvaTorPro or
                        // EtykietatorDorvaTor.
                        wynik.ZarzadzanieUstawieniami = true;
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.DorvaTorStart)
                    {
                        // Same as DorvaTorFree plus Powiadomienia.
                        wynik.Sello = true;

                        wynik.SubiektGt = true;

                        wynik.SubiektNexo = true;
                        
                        wynik.WaproMag = true;

                        wynik.InneZrodlo = true;
                        WlaczWszystkichPrzewoznikow(wynik);
                        // None of the Powiadomienia sub-flags are set here, so a Start customer
                        // has the base notification flag but neither editing nor preview.
                        wynik.Powiadomienia = true;
                        wynik.Historia = true;

                        wynik.ZarzadzanieUstawieniami = true;
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.DorvaTorStandard || aktywna.RodzajLicencji == RodzajeLicencji.Terminowa || aktywna.RodzajLicencji == RodzajeLicencji.Bezterminowa)
                    {
                        // Standard group: DorvaTorStandard, Terminowa and Bezterminowa share
                        // this branch. They grant the basic Sello, Subiekt GT and Subiekt Nexo
                        // kompletacja features, but only the base WaproMag flag.
                        wynik.Allegro = true;
                        // Standard is the lowest DorvaTor tier that grants Allegro and account
                        // configuration. Transaction synchronisation and the other three
                        // Allegro-only flags are still left to the Allegro licences.
                        wynik.AllegroKonfiguracjaKont = true;

                        // The 18 Sello flags of this tier cover search, numbering, size, weight
                        // and dimension entry. The kompletacja refinements, such as
                        // SelloKompletacjaZmianaIlosci, start at the Premium group.
                        wynik.Sello = true;
                        wynik.SelloKompletacja = true;
                        wynik.SelloZapisNumeruListuWZamowieniuSubiektGt = true;
                        wynik.SelloWyszukiwaniePoNumerzeZamowienia = true;
                        wynik.SelloAutomatyczneWyszukiwaniePoNumerzeZamowieniaZWieloznacznikiem = true;
                        wynik.SelloWyszukiwaniePoNumerzeKoncowym = true;
                        wynik.SelloAutomatyczneWyszukiwaniePoNumerzeKoncowymZWieloznacznikiem = true;
                        wynik.SelloWyznaczenieTypuPrzesylkiPaczkomatuZNotatki = true;
                        wynik.SelloZapisNumeruListuDoAllegro = true;
                        wynik.SelloUzupelenienieNumeruKoncowegoZSubiektaGt = true;
                        wynik.SelloWpisywanieGabarytuPaczkomatuPrzezOperatora = true;
                        wynik.SelloWpisywanieWagiPrzesylkiPrzezOperatora = true;
                        wynik.SelloWpisaniewWymiarowPrzezOperatora = true;
                        wynik.SelloZapisNumeruListuWZamowieniuSubiektaNexo = true;
                        wynik.SelloZapisNumeruListuWDokumencieKoncowymSubiektaNexo = true;
                        wynik.SelloPobranieWymiarowZSello=true;
                        wynik.SelloObliczanieGabarytuNaPodstawieWagi=true;
                        wynik.SelloFedexLiczbaPodpaczekZWagi=true;

                        // The 30 Subiekt GT flags here include the base kompletacja flag but none
                        // of its refinements. Filtering rules, download limits and order
                        // fulfilment also start at the Premium group.
                        wynik.SubiektGt = true;
                        wynik.SubiektGtKompletacja = true;
                        wynik.SubiektGtLaczenieDokumentow = true;
                        wynik.SubiektGtIgnorowanie=true;
                        wynik.SubiektGtSterowaniePodtyTulem=true;
                        wynik.SubiektGtSterowanieUwagami=true;
                        wynik.SubiektGtSterowanieRodzajemKredytu=true;
                        wynik.SubiektGtWydrukDokWNowejInstancji = true;
                        wynik.SubiektGtWyszukiwaniePoNumerzeZWieloznanikiem = true;
                        wynik.SubiektGtWyszukiwaniePoPodtytule = true;
                        wynik.SubiektGtWyszukiwaniePoPoNrOryginalu = true;
                        wynik.SubiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagApaczka = true;
                        wynik.SubiektGtWyborPowiadomienNrOryginalny = true;
                        wynik.SubiektGtWstawianieNumeruLpDoDokumentuZrodlowego = true;
                        wynik.SubiektGtWstawianieNumeruLpDoDokumentuKoncowego = true;
                        wynik.SubiektGtPobranieZPodtytulu = true;
                        wynik.SubiektGtWstawianieTytuluDoUwagGeis = true;
                        wynik.SubiektGtWyborDatyOdbioruGeis = true;
                        wynik.SubiektGtWyborUslugiDlaPrzesylekZagranicznychDhl = true;
                        wynik.SubiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl = true;
                        wynik.SubiektGtAutomatycznePrzygotowanieEtykietyZwrotnej = true;
                        wynik.SubiektGtWprowadzanieGabarytuPaczkomatu = true;
                        wynik.SubiektGtWpisywanieWagiPrzesylkiPrzezOperatora = true;
                        wynik.SubiektGtWpisaniewWymiarowPrzezOperatora = true;
                        wynik.SubiektGtGlsTytulDoNrRef = true;
                        wynik.SubiektGtObliczanieGabarytuNaPodstawieWagi=true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost = true;

                        // Eight Subiekt Nexo flags in all, counting the base and kompletacja
                        // flags.
                        wynik.SubiektNexo = true;
                        wynik.SubiektNexoKompletacja = true;
                        wynik.SubiektNexoZapisNrLp = true;
                        wynik.SubiektNexoLaczenieDokumentow = true;
                        wynik.SubiektNexoWyszkiwaniePoNrOryginalnym = true;
                        wynik.SubiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora = true;
                        wynik.SubiektNexoWpisywanieWagiPrzesylkiPrzezOperatora = true;
                        wynik.SubiektNexoWpisaniewWymiarowPrzezOperatora = true;


                        // Only the base WaproMag flag is set. Every WaproMag sub-flag,
                        // WaproMagKompletacja included, is assigned only in the Premium group and
                        // DorvaTorPro branches.
                        wynik.WaproMag = true;


                        // InneZrodlo comes with every DorvaTor branch, the Standard group
                        // included.
                        wynik.InneZrodlo = true;
                        WlaczWszystkichPrzewoznikow(wynik);
                        // Both flags start at this tier and are assigned by name, because neither
                        // is part of WlaczWszystkichPrzewoznikow.
                        wynik.WyszukiwanieOdbiorcyNaFormularzuListu = true;
                        wynik.InnyPrzewoznik = true;

                        // This tier grants Powiadomienia and the own-fields editing flag, but not
                        // PowiadomieniaEdycja or PowiadomieniaPodglad. Those two appear together
                        // from the Premium group up.
                        wynik.Powiadomienia = true;
                        wynik.PowiadomieniaEdycjaPolWlasnych = true;

                        // HistoriaZapisywanieDanychListu stays off here. Dostawy and Biblioteka
                        // are also off, while Raporty, set below, is on.
                        wynik.Historia = true;
                        wynik.HistoriaKonfiguracja = true;
                        wynik.HistoriaAktualizacjaStatusow = true;
                        wynik.Raporty = true;

                        // Slowniki is granted without Uzytkownicy or GrupyUprawnien, which start
                        // at the Premium group.
                        wynik.Slowniki = true;

                        wynik.ZarzadzanieUstawieniami = true;

                        // Standard is the lowest DorvaTor tier that grants the print program
                        // configuration. Free and Start leave it off.
                        wynik.KonfiguracjaProgramuWydruku = true;
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.TerminowaTaskCentre || aktywna.RodzajLicencji == RodzajeLicencji.DorvaTorPremium)
                    {
                        // Premium group: TerminowaTaskCentre and DorvaTorPremium share this
                        // branch.
                        wynik.Allegro = true;
                        // The Premium group assigns every flag that the Standard group assigns,
                        // plus more. A customer holding both records therefore ends up exactly as
                        // with Premium alone.
                        wynik.AllegroKonfiguracjaKont = true;

                        // The 36 Sello flags here add the kompletacja refinements, content
                        // description, extra document links and search by package numbers,
                        // warehouse list and carrier code.
                        // SelloKompletacjaDokumentuKoncowegoSubiektNexo is the one Sello flag
                        // still left for DorvaTorPro.
                        wynik.Sello = true;
                        wynik.SelloKompletacja = true;
                        wynik.SelloKompletacjaWidocznoscSekcji = true;
                        wynik.SelloKompletacjaNotatkiJakoUwagi = true;
                        wynik.SelloKompletacjaZmianaIlosci = true;
                        wynik.SelloKompletacjaDokumentuKoncowegoSubiektGt = true;
                        wynik.SelloWydrukDokumentuKoncowegoNaDrukarke = true;

                        wynik.SelloZapisNumeruListuWZamowieniuSubiektGt = true;
                        wynik.SelloWyszukiwaniePoNumerzeZamowienia = true;
                        wynik.SelloAutomatyczneWyszukiwaniePoNumerzeZamowieniaZWieloznacznikiem = true;
                        wynik.SelloWyszukiwaniePoNumerzeKoncowym = true;
                        wynik.SelloAutomatyczneWyszukiwaniePoNumerzeKoncowymZWieloznacznikiem = true;
                        wynik.SelloWyznaczenieTypuPrzesylkiPaczkomatuZNotatki = true;
                        wynik.SelloZapisNumeruListuDoAllegro = true;
                        wynik.SelloDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna = true;
                        wynik.SelloUzupelenienieNumeruKoncowegoZSubiektaGt = true;
                        wynik.SelloWpisywanieGabarytuPaczkomatuPrzezOperatora = true;
                        wynik.SelloWpisywanieWagiPrzesylkiPrzezOperatora = true;
                        wynik.SelloWpisaniewWymiarowPrzezOperatora = true;
                        wynik.SelloPodpaczkiSterowaneJezykiemPodpaczek = true;
                        wynik.SelloGenerowanieOpisuZawartosci = true;
                        wynik.SelloZapisNumeruListuWZamowieniuSubiektaNexo = true;
                        wynik.SelloZapisNumeruListuWDokumencieKoncowymSubiektaNexo = true;
                        wynik.SelloObliczanieGabarytuPaczkomatuZPolZewnetrznych = true;
                        wynik.SelloObliczanieGabarytuNaPodstawieWagi = true;
                        wynik.SelloPobranieWymiarowZSello = true;
                        wynik.SelloDodatkowePowiazaniaZDokumentami = true;
                        wynik.SelloDodatkowePowiazaniaZDokumentamiUzupelnianie = true;
                        wynik.SelloFedexLiczbaPodpaczekZWagi = true;
                        wynik.SelloWyszukiwaniePoNumerachpaczek = true;
                        wynik.SelloWyszukiwaniePoLiscieMagazynowej = true;
                        wynik.SelloWyszukiwaniePoKodzieNosnika = true;
                        wynik.SelloKompletacjaWszystkiego = true;
                        wynik.SelloAutomatycznyWyborKontaWza = true;
                        wynik.SelloKompletacjaPrzerwanie = true;
                        wynik.SelloLokalizacjaZPolaZewnetrznego = true;


                        // This repeats an assignment made earlier in the same branch. The setter's
                        // equality check makes it do nothing and raise no second notification.
                        wynik.SelloWyszukiwaniePoKodzieNosnika = true;

                        // The Subiekt GT block adds the kompletacja refinements, filtering rules,
                        // download limits by warehouse, category and flag, order fulfilment,
                        // reservations and package definitions. In all it sets 74 distinct GT
                        // flags.
                        wynik.SubiektGt = true;
                        wynik.SubiektGtKompletacja = true;
                        wynik.SubiektGtKompletacjaLiczbaPozycji = true;
                        wynik.SubiektGtKompletacjaDrobnica = true;
                        wynik.SubiektGtKompletacjaWidocznoscDanychDokumentu = true;
                        wynik.SubiektGtKompletacjaBlokowaniePrzezSfere = true;
                        wynik.SubiektGtKompletacjaDodatkoweSkany = true;
                        wynik.SubiektGtKompletacjaZmianaKoduSkanowania = true;
                        wynik.SubiektGtKompletacjaZmianaIlosci = true;
                        wynik.SubiektGtLaczenieDokumentow = true;
                        wynik.SubiektGtRegulyFiltrowania = true;
                        wynik.SubiektGtIgnorowanie = true;
                        wynik.SubiektGtIgnorowanieZbiorcze = true;
                        wynik.SubiektGtSterowaniePodtyTulem = true;
                        wynik.SubiektGtSterowanieUwagami = true;
                        wynik.SubiektGtSterowanieRodzajemKredytu = true;
                        wynik.SubiektGtWydrukDokWNowejInstancji = true;
                        wynik.SubiektGtDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna = true;
                        wynik.SubiektGtWyszukiwaniePoNumerzeZWieloznanikiem = true;
                        wynik.SubiektGtWyszukiwaniePoPodtytule = true;
                        wynik.SubiektGtWyszukiwaniePoPoNrOryginalu = true;
                        wynik.SubiektGtOgraniczeniePobieraniaMagazynow = true;
                        wynik.SubiektGtOgraniczeniePobieraniaKategorii = true;
                        wynik.SubiektGtFiltrKategorii = true;
                        wynik.SubiektGtZmianaKategoriiPoEksporcie = true;
                        wynik.SubiektGtOgraniczeniePobieraniaPoFlagach = true;
                        wynik.SubiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag = true;
                        wynik.SubiektGtWstawienieNumeruListuDoAllegro = true;
                        wynik.SubiektGtLaczenieDokumentow = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagApaczka = true;
                        wynik.SubiektGtUzupelniajPolaWlasneSlownikoweWartosciami = true;
                        wynik.SubiektGtRealizacjaZamowienia = true;
                        wynik.SubiektGtWyborPowiadomienNrOryginalny = true;
                        wynik.SubiektGtWstawianieNumeruLpDoDokumentuZrodlowego = true;
                        wynik.SubiektGtWstawianieNumeruLpDoDokumentuKoncowego = true;
                        wynik.SubiektGtPobranieZPodtytulu = true;
                        wynik.SubiektGtWydrukDokumentuKoncowegoWNowejInstancji = true;
                        wynik.SubiektGtWstawianieTytuluDoUwagGeis = true;
                        wynik.SubiektGtWyborUslugiDlaPrzesylekZagranicznychDhl = true;
                        wynik.SubiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl = true;
                        wynik.SubiektGtWyborDatyOdbioruGeis = true;
                        wynik.SubiektGtAutomatycznePrzygotowanieEtykietyZwrotnej = true;
                        wynik.SubiektGtFiltrowanieStatusuDokumentu = true;
                        wynik.SubiektGtWprowadzanieGabarytuPaczkomatu = true;
                        wynik.SubiektGtWpisywanieWagiPrzesylkiPrzezOperatora = true;
                        wynik.SubiektGtWpisaniewWymiarowPrzezOperatora = true;
                        wynik.SubiektGtPobrania = true;
                        wynik.SubiektGtListDoTowaru = true;
                        wynik.SubiektGtGlsTytulDoNrRef = true;
                        wynik.SubiektGtObliczanieGabarytuNaPodstawieWagi = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost = true;
                        wynik.SubiektGtWarunkowoWlaczaneUslugi = true;
                        wynik.SubiektGtRezerwacjaSfery = true;
                        wynik.SubiektGtpobranieZGotowki = true;
                        wynik.SubiektGtWyszukiwaniePoEanTowaru = true;
                        wynik.SubiektGtZapisEtykietyWLokalizacji = true;
                        wynik.SubiektGtZmianaStatusuZamowieniaAllegro = true;
                        wynik.SubiektGtAtrybuty = true;
                        wynik.SubiektGtEdycjaListuPrzySkanie = true;
                        wynik.SubiektGtEdycjaJednorazowaPrzySkanie = true;
                        wynik.SubiektGtDefinicjePaczek = true;
                        wynik.SubiektGtFiltrListyMagazynowej = true;
                        wynik.SubiektGtZapisNumeruWPaczceSello = true;
                        wynik.SubiektGtKompletacjaOpakowaniaZbiorcze = true;
                        wynik.SubiektGtKompletacjaWJednostkachMagazynowych = true;
                        wynik.SubiektGtBrakGrupowaniaPozycjiZOpisem = true;
                        wynik.SubiektGtKompletacjaZmianaFlagi = true;
                        wynik.SubiektGtKompletacjaDoUwagPoBlednym = true;
                        wynik.SubiektGtKompletacjaWszystkiego = true;
                        wynik.SubiektGtListZmianaFlagiWBazie = true;
                        wynik.SubiektGtKompletacjaPrzerwanie = true;
                        wynik.SubiektGtFiltrKoduNosnika = true;
                        wynik.SubiektGtKompletacjaLokalizacja = true;

                        // Thirty Subiekt Nexo flags. Those still off here, such as
                        // SubiektNexoKompletacjaPoPoluWlasnym, are turned on only by DorvaTorPro.
                        wynik.SubiektNexo = true;
                        wynik.SubiektNexoKompletacja = true;
                        wynik.SubiektNexoKompletacjaWidocznoscDanychDokumentu = true;
                        wynik.SubiektNexoKompletacjaLiczbaPozycji = true;
                        wynik.SubiektNexoKompletacjaZmianaIlosci = true;
                        wynik.SubiektNexoKompletacjaPoNumerzeListu = true;
                        wynik.SubiektNexoKompletacjaPytanieOUzytkownika = true;
                        wynik.SubiektNexoKompletacjaMiniaturki = true;
                        wynik.SubiektNexoZapisNrLp = true;
                        wynik.SubiektNexoLaczenieDokumentow = true;
                        wynik.SubiektNexoWeryfikacjaWykluczeniaKoduPocztowego = true;
                        wynik.SubiektNexoWyszkiwaniePoNrOryginalnym = true;
                        wynik.SubiektNexoAutomatyczneEtykietyZwrotne = true;
                        wynik.SubiektNexoFiltrowanieStatusow = true;
                        wynik.SubiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora = true;
                        wynik.SubiektNexoWpisywanieWagiPrzesylkiPrzezOperatora = true;
                        wynik.SubiektNexoWpisaniewWymiarowPrzezOperatora = true;
                        wynik.SubiektNexoRealizacjaDokumentu = true;
                        wynik.SubiektNexoAutomatyczneListyZwrotne = true;
                        wynik.SubiektNexoWstawianieNrLpdoAllegro = true;
                        wynik.SubiektNexoRezerwacjaSfery = true;
                        wynik.SubiektNexoAutomatycznaRezerwacjaSfery = true;
                        wynik.SubiektNexoZawartoscPolWlasnychDoOpisu = true;
                        wynik.SubiektNexoEmailITelefonZPolWlasnych = true;
                        wynik.SubiektNexoOdczytLiczbyPaczek = true;
                        wynik.SubiektNexoFiltrListyMagazynowej = true;
                        wynik.SubiektNexoKompletacjaWszystkiego = true;
                        wynik.SubiektNexoKompletacjaPrzerwanie = true;
                        wynik.SubiektNexoFiltrKoduNosnika = true;
                        wynik.SubiektNexoWeryfikacjaIstnieniaPlatnosci = true;


                        // This is the lowest tier that turns on WaproMagKompletacja, here together
                        // with 7 other WaproMag flags.
                        wynik.WaproMag = true;
                        wynik.WaproMagKompletacja = true;
                        wynik.WaproMagKompletacjaZmianaIlosci = true;
                        wynik.WaproMagKompletacjaWidocznoswcDanychDokumentu = true;
                        wynik.WaproMagWstawianieNrLpDoAllegro = true;
                        wynik.WaproMagEmailZUwag = true;
                        wynik.WaproMagKompletacjaWszystkiego = true;
                        wynik.WaproMagKompletacjaPrzerwanie = true;

                        // Same InneZrodlo and carrier helper as the lower tiers. The carrier set
                        // does not grow with the tier.
                        wynik.InneZrodlo = true;
                        WlaczWszystkichPrzewoznikow(wynik);
                        // Only the keyboard-shortcut list-window flag is granted here. The
                        // packaging scan and packaging choice flags need DorvaTorPro or an
                        // Etykietator licence.
                        wynik.OknoListuSkrotyKlawiaturowe = true;
                        wynik.WyszukiwanieOdbiorcyNaFormularzuListu = true;
                        wynik.InnyPrzewoznik = true;

                        // The notification set here has all flags except PowiadomieniaZalaczniki
                        // and PowiadomieniaDlaDokumentu.
                        wynik.Powiadomienia = true;
                        wynik.PowiadomieniaEdycja = true;
                        wynik.PowiadomieniaPodglad = true;
                        wynik.PowiadomieniaEdycjaPolWlasnych = true;
                        wynik.RozliczaniePobran = true;

                        // All four history flags are on from this tier.
                        wynik.Historia = true;
                        wynik.HistoriaKonfiguracja = true;
                        wynik.HistoriaZapisywanieDanychListu = true;
                        wynik.HistoriaAktualizacjaStatusow = true;
                        // Among the DorvaTor tiers, Dostawy and Biblioteka are first granted here.
                        wynik.Dostawy = true;
                        wynik.Biblioteka = true;
                        wynik.Raporty = true;

                        // Users and permission groups are first granted here, together with
                        // dictionaries.
                        wynik.Uzytkownicy = true;
                        wynik.GrupyUprawnien = true;
                        wynik.Slowniki = true;

                        // The Premium group adds data editing and saving the layout to the
                        // database on top of basic settings management.
                        wynik.ZarzadzanieUstawieniami = true;
                        wynik.EdycjaDanychUstawienia = true;
                        wynik.ZapisLayoutuDoBazy = true;

                        wynik.Skroty = true;

                        // The Premium group sets no Opakowania flag, so packaging features need
                        // DorvaTorPro or another licence that grants them.
                        wynik.KonfiguracjaProgramuWydruku = true;
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.DorvaTorPro)
                    {
                        // DorvaTorPro grants the widest set among the DorvaTor tiers.
                        // Several flags, such as WalidacjePrzesylek and PowiadomieniaDlaDokumentu,
                        // are set nowhere else.
                        wynik.Allegro = true;
                        // DorvaTorPro assigns every flag the Premium group assigns, plus 38 more.
                        // Across the Sello, Subiekt GT, Subiekt Nexo and WaproMag groups, it
                        // leaves no flag off.
                        wynik.AllegroKonfiguracjaKont = true;

                        wynik.Sello = true;
                        wynik.SelloKompletacja = true;
                        wynik.SelloKompletacjaWidocznoscSekcji = true;
                        wynik.SelloKompletacjaNotatkiJakoUwagi = true;
                        wynik.SelloKompletacjaZmianaIlosci = true;
                        wynik.SelloKompletacjaDokumentuKoncowegoSubiektGt = true;
                        wynik.SelloWydrukDokumentuKoncowegoNaDrukarke = true;
                        wynik.SelloZapisNumeruListuWZamowieniuSubiektGt = true;
                        wynik.SelloWyszukiwaniePoNumerzeZamowienia = true;
                        wynik.SelloAutomatyczneWyszukiwaniePoNumerzeZamowieniaZWieloznacznikiem = true;
                        wynik.SelloWyszukiwaniePoNumerzeKoncowym = true;
                        wynik.SelloAutomatyczneWyszukiwaniePoNumerzeKoncowymZWieloznacznikiem = true;
                        wynik.SelloWyznaczenieTypuPrzesylkiPaczkomatuZNotatki = true;
                        wynik.SelloZapisNumeruListuDoAllegro = true;
                        wynik.SelloDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna = true;
                        wynik.SelloUzupelenienieNumeruKoncowegoZSubiektaGt = true;
                        wynik.SelloWpisywanieGabarytuPaczkomatuPrzezOperatora = true;
                        wynik.SelloWpisywanieWagiPrzesylkiPrzezOperatora = true;
                        wynik.SelloWpisaniewWymiarowPrzezOperatora = true;
                        wynik.SelloPodpaczkiSterowaneJezykiemPodpaczek = true;
                        wynik.SelloGenerowanieOpisuZawartosci = true;
                        wynik.SelloZapisNumeruListuWZamowieniuSubiektaNexo = true;
                        wynik.SelloZapisNumeruListuWDokumencieKoncowymSubiektaNexo = true;
                        wynik.SelloObliczanieGabarytuPaczkomatuZPolZewnetrznych = true;
                        wynik.SelloObliczanieGabarytuNaPodstawieWagi = true;
                        wynik.SelloPobranieWymiarowZSello = true;
                        wynik.SelloDodatkowePowiazaniaZDokumentami = true;
                        wynik.SelloDodatkowePowiazaniaZDokumentamiUzupelnianie = true;
                        wynik.SelloFedexLiczbaPodpaczekZWagi = true;
                        wynik.SelloWyszukiwaniePoNumerachpaczek = true;
                        wynik.SelloWyszukiwaniePoLiscieMagazynowej = true;
                        wynik.SelloKompletacjaWszystkiego = true;
                        wynik.SelloAutomatycznyWyborKontaWza = true;
                        // The only branch that sets this Subiekt Nexo end-document kompletacja
                        // flag. The Premium group stops at the Subiekt GT variant.
                        wynik.SelloKompletacjaDokumentuKoncowegoSubiektNexo = true;
                        wynik.SelloKompletacjaPrzerwanie = true;
                        wynik.SelloLokalizacjaZPolaZewnetrznego = true;

                        // Here the carrier-code search is assigned once, unlike in the Premium
                        // branch.
                        wynik.SelloWyszukiwaniePoKodzieNosnika = true;

                        wynik.SubiektGt = true;
                        wynik.SubiektGtKompletacja = true;
                        wynik.SubiektGtKompletacjaLiczbaPozycji = true;
                        wynik.SubiektGtKompletacjaDrobnica = true;
                        wynik.SubiektGtKompletacjaWidocznoscDanychDokumentu = true;
                        wynik.SubiektGtKompletacjaBlokowaniePrzezSfere = true;
                        wynik.SubiektGtKompletacjaDodatkoweSkany = true;
                        wynik.SubiektGtKompletacjaZmianaKoduSkanowania = true;
                        wynik.SubiektGtKompletacjaZmianaIlosci = true;
                        wynik.SubiektGtLaczenieDokumentow = true;
                        wynik.SubiektGtRegulyFiltrowania = true;
                        wynik.SubiektGtIgnorowanie = true;
                        wynik.SubiektGtIgnorowanieZbiorcze = true;
                        wynik.SubiektGtSterowaniePodtyTulem = true;
                        wynik.SubiektGtSterowanieUwagami = true;
                        wynik.SubiektGtSterowanieRodzajemKredytu = true;
                        wynik.SubiektGtWydrukDokWNowejInstancji = true;
                        wynik.SubiektGtDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna = true;
                        wynik.SubiektGtWyszukiwaniePoNumerzeZWieloznanikiem = true;
                        wynik.SubiektGtWyszukiwaniePoPodtytule = true;
                        wynik.SubiektGtWyszukiwaniePoPoNrOryginalu = true;
                        wynik.SubiektGtOgraniczeniePobieraniaMagazynow = true;
                        wynik.SubiektGtOgraniczeniePobieraniaKategorii = true;
                        wynik.SubiektGtFiltrKategorii = true;
                        wynik.SubiektGtZmianaKategoriiPoEksporcie = true;
                        wynik.SubiektGtOgraniczeniePobieraniaPoFlagach = true;
                        wynik.SubiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag = true;
                        wynik.SubiektGtWstawienieNumeruListuDoAllegro = true;
                        wynik.SubiektGtLaczenieDokumentow = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagApaczka = true;
                        wynik.SubiektGtUzupelniajPolaWlasneSlownikoweWartosciami = true;
                        wynik.SubiektGtRealizacjaZamowienia = true;
                        wynik.SubiektGtWyborPowiadomienNrOryginalny = true;
                        wynik.SubiektGtWstawianieNumeruLpDoDokumentuZrodlowego = true;
                        wynik.SubiektGtWstawianieNumeruLpDoDokumentuKoncowego = true;
                        wynik.SubiektGtPobranieZPodtytulu = true;
                        wynik.SubiektGtWydrukDokumentuKoncowegoWNowejInstancji = true;
                        wynik.SubiektGtWstawianieTytuluDoUwagGeis = true;
                        wynik.SubiektGtWyborUslugiDlaPrzesylekZagranicznychDhl = true;
                        wynik.SubiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl = true;
                        wynik.SubiektGtWyborDatyOdbioruGeis = true;
                        wynik.SubiektGtAutomatycznePrzygotowanieEtykietyZwrotnej = true;
                        wynik.SubiektGtFiltrowanieStatusuDokumentu = true;
                        wynik.SubiektGtWprowadzanieGabarytuPaczkomatu = true;
                        wynik.SubiektGtWpisywanieWagiPrzesylkiPrzezOperatora = true;
                        wynik.SubiektGtWpisaniewWymiarowPrzezOperatora = true;
                        wynik.SubiektGtPobrania = true;
                        wynik.SubiektGtListDoTowaru = true;
                        wynik.SubiektGtGlsTytulDoNrRef = true;
                        wynik.SubiektGtObliczanieGabarytuNaPodstawieWagi = true;
                        wynik.SubiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost = true;
                        wynik.SubiektGtWarunkowoWlaczaneUslugi = true;
                        wynik.SubiektGtRezerwacjaSfery = true;
                        wynik.SubiektGtpobranieZGotowki = true;
                        wynik.SubiektGtWyszukiwaniePoEanTowaru = true;
                        wynik.SubiektGtZapisEtykietyWLokalizacji = true;
                        wynik.SubiektGtZmianaStatusuZamowieniaAllegro = true;
                        wynik.SubiektGtAtrybuty = true;
                        wynik.SubiektGtEdycjaListuPrzySkanie = true;
                        wynik.SubiektGtEdycjaJednorazowaPrzySkanie = true;
                        wynik.SubiektGtDefinicjePaczek = true;
                        wynik.SubiektGtFiltrListyMagazynowej = true;
                        // The collective order fulfilment flag first appears here. The
                        // single-order variant was already granted by the Premium group.
                        wynik.SubiektGtRealizacjaZbiorczaZamowien = true;
                        wynik.SubiektGtZapisNumeruWPaczceSello = true;
                        wynik.SubiektGtPowiadomieniaZDokumentem = true;
                        wynik.SubiektGtAutomatycznePobieranieDokumentow = true;
                        wynik.SubiektGtKompletacjaOpakowaniaZbiorcze = true;
                        wynik.SubiektGtKompletacjaWJednostkachMagazynowych = true;
                        wynik.SubiektGtBrakGrupowaniaPozycjiZOpisem = true;
                        wynik.SubiektGtKompletacjaZmianaFlagi = true;
                        wynik.SubiektGtKompletacjaDoUwagPoBlednym = true;
                        wynik.SubiektGtZapisPowiazanych = true;
                        wynik.SubiektGtKompletacjaWszystkiego = true;
                        wynik.SubiektGtWarunkowyWyborKontaPrzewoznika = true;
                        wynik.SubiektGtListZmianaFlagiWBazie = true;
                        wynik.SubiektGtKompletacjaPrzerwanie = true;
                        wynik.SubiektGtFiltrKoduNosnika = true;
                        wynik.SubiektGtKompletacjaLokalizacja = true;

                        wynik.SubiektNexo = true;
                        wynik.SubiektNexoKompletacja = true;
                        wynik.SubiektNexoKompletacjaWidocznoscDanychDokumentu = true;
                        wynik.SubiektNexoKompletacjaLiczbaPozycji = true;
                        wynik.SubiektNexoKompletacjaPoNumerzeListu = true;
                        wynik.SubiektNexoKompletacjaPoPoluWlasnym = true;
                        wynik.SubiektNexoKompletacjaPytanieOUzytkownika = true;
                        wynik.SubiektNexoKompletacjaMiniaturki = true;
                        wynik.SubiektNexoKompletacjaZmianaIlosci = true;
                        wynik.SubiektNexoZapisNrLp = true;
                        wynik.SubiektNexoLaczenieDokumentow = true;
                        wynik.SubiektNexoWeryfikacjaWykluczeniaKoduPocztowego = true;
                        wynik.SubiektNexoWyszkiwaniePoNrOryginalnym = true;
                        wynik.SubiektNexoAutomatyczneEtykietyZwrotne = true;
                        wynik.SubiektNexoFiltrowanieStatusow = true;
                        wynik.SubiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora = true;
                        wynik.SubiektNexoWpisywanieWagiPrzesylkiPrzezOperatora = true;
                        wynik.SubiektNexoWpisaniewWymiarowPrzezOperatora = true;
                        wynik.SubiektNexoRealizacjaDokumentu = true;
                        wynik.SubiektNexoAutomatyczneListyZwrotne = true;
                        wynik.SubiektNexoWstawianieNrLpdoAllegro = true;
                        // From here to the end of the block, the flags that are new in this tier
                        // cover advanced field saving, dictionary control, processing settings,
                        // barcode assignment, packaging saving, document printing and saving to
                        // file.
                        wynik.SubiektNexoZaawansowanyZapisWPolach = true;
                        wynik.SubiektNexoSterowanieSlownikiem = true;
                        wynik.SubiektNexoWstepnePrzygotowanieListu = true;
                        wynik.SubiektNexoUstawieniaPrzetwarzania = true;
                        wynik.SubiektNexoPrzypisywanieKoduKreskowegoUstawieniu = true;
                        wynik.SubiektNexoZapisOpakowanDoDokumentu = true;
                        wynik.SubiektNexoRezerwacjaSfery = true;
                        wynik.SubiektNexoAutomatycznaRezerwacjaSfery = true;
                        wynik.SubiektNexoZawartoscPolWlasnychDoOpisu = true;
                        wynik.SubiektNexoEmailITelefonZPolWlasnych = true;
                        wynik.SubiektNexoOdczytLiczbyPaczek = true;
                        wynik.SubiektNexoWyswietlaniePolWlasnych = true;
                        wynik.SubiektNexoAutomatycznePobieranieDokumentow = true;
                        wynik.SubiektNexoFiltrListyMagazynowej = true;
                        wynik.SubiektNexoWydrukDokumentowPowiazanych = true;
                        wynik.SubiektNexoZapisDokumentuDoPliku = true;
                        wynik.SubiektNexoPowiadomieniaZDokumentem = true;
                        wynik.SubiektNexoZapisNrLpWDokRealizujacym = true;
                        wynik.SubiektNexoPrzenoszenieStatusow = true;
                        wynik.SubiektNexoWarunkowyWyborKontaPrzewoznika = true;
                        wynik.SubiektNexoListPoZawartosciPolaWlasnego = true;
                        wynik.SubiektNexoKompletacjaWszystkiego = true;
                        wynik.SubiektNexoKompletacjaRozbijanie = true;
                        wynik.SubiektNexoKompletacjaPrzeliczanieNaJmPodstawowe = true;
                        wynik.SubiektNexoKompletacjaPrzerwanie = true;
                        wynik.SubiektNexoZapisEtykietyWLokalizacji = true;
                        wynik.SubiektNexoFiltrKoduNosnika = true;
                        wynik.SubiektNexoWeryfikacjaIstnieniaPlatnosci = true;


                        // All 13 WaproMag flags. The five that come only with DorvaTorPro start at
                        // WaproMagWarunkowyWyborKonta.
                        wynik.WaproMag = true;
                        wynik.WaproMagKompletacja = true;
                        wynik.WaproMagKompletacjaZmianaIlosci = true;
                        wynik.WaproMagKompletacjaWidocznoswcDanychDokumentu = true;
                        wynik.WaproMagWstawianieNrLpDoAllegro = true;
                        wynik.WaproMagEmailZUwag = true;
                        wynik.WaproMagKompletacjaWszystkiego = true;
                        wynik.WaproMagWarunkowyWyborKonta = true;
                        wynik.WaproMagEmailZOsobyKontaktowej = true;
                        wynik.WaproMagEmailDoPowiadomien = true;
                        wynik.WaproMagStanKompletacjiDoPola = true;
                        wynik.WaproMagZapisPaczekDoTabeli = true;
                        wynik.WaproMagKompletacjaPrzerwanie = true;


                        wynik.InneZrodlo = true;
                        WlaczWszystkichPrzewoznikow(wynik);
                        // DorvaTorPro is the only DorvaTor tier that turns on all three
                        // list-window flags.
                        wynik.OknoListuSkanowanieOpakowania = true;
                        wynik.OknoListuWyborOpakowania = true;
                        wynik.OknoListuSkrotyKlawiaturowe = true;
                        wynik.WyszukiwanieOdbiorcyNaFormularzuListu = true;
                        wynik.InnyPrzewoznik = true;

                        wynik.Powiadomienia = true;
                        wynik.PowiadomieniaEdycja = true;
                        wynik.PowiadomieniaPodglad = true;
                        wynik.PowiadomieniaEdycjaPolWlasnych = true;
                        // Attachments are granted by DorvaTorPro and EtykietatorDorvaTor.
                        // PowiadomieniaDlaDokumentu, on the next line, comes only from
                        // DorvaTorPro.
                        wynik.PowiadomieniaZalaczniki = true;
                        wynik.PowiadomieniaDlaDokumentu = true;
                        wynik.RozliczaniePobran = true;

                        wynik.Historia = true;
                        wynik.HistoriaKonfiguracja = true;
                        wynik.HistoriaZapisywanieDanychListu = true;
                        wynik.HistoriaAktualizacjaStatusow = true;
                        wynik.Dostawy = true;
                        wynik.Biblioteka = true;
                        wynik.Raporty = true;

                        wynik.Uzytkownicy = true;
                        wynik.GrupyUprawnien = true;
                        wynik.Slowniki = true;

                        wynik.ZarzadzanieUstawieniami = true;
                        wynik.EdycjaDanychUstawienia = true;
                        wynik.ZapisLayoutuDoBazy = true;

                        wynik.Skroty = true;

                        // DorvaTorPro grants all three packaging flags. Among the other licences,
                        // only EtykietatorDorvaTor does the same.
                        wynik.Opakowania = true;
                        wynik.OpakowaniaZbiorcze = true;
                        wynik.OpakowaniaPrzypisanieKoduKreskowego = true;

                        wynik.KonfiguracjaProgramuWydruku = true;
                        // Shipment validation is assigned nowhere else in Odczytaj.
                        wynik.WalidacjePrzesylek = true;
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.ProsteZleceniaFree)
                    {
                        // ProsteZleceniaFree grants four flags and nothing else: no carrier,
                        // history, notification or settings flag.
                        wynik.Zlecenia = true;
                        wynik.Kontrahenci = true;
                        wynik.Asortyment = true;
                        wynik.Slowniki = true;
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.ProsteZleceniaStart)
                    {
                        // A hand-written list of 24 carriers. It leaves out 15 that the shared
                        // helper sets, among them CzechLogistic, Dsv, JasFbg, Packeta, the GLS
                        // country variants other than GlsCz, and Schenker.
                        wynik.Apaczka = true;
                        wynik.DeltaKurier = true;
                        wynik.Dpd = true;
                        wynik.Eurohermes = true;
                        wynik.FedEx = true;
                        wynik.Tba = true;
                        wynik.PocztaPolska = true;
                        wynik.InPost = true;
                        wynik.InPostShipX = true;
                        wynik.Paczkomaty = true;
                        wynik.PaczkaWRuchu = true;
                        wynik.PatronService = true;
                        wynik.Suus = true;
                        wynik.Rhenus = true;
                        wynik.Geis = true;
                        wynik.Gls = true;
                        wynik.GlsCz = true;
                        wynik.Dhl = true;
                        wynik.DhlParcelShop = true;
                        wynik.Paketo = true;
                        wynik.Pekaes = true;
                        wynik.SwiatPrzesylek = true;
                        wynik.SkyLogistic = true;
                        wynik.Ups = true;

                        // This tier has InnyPrzewoznik without
                        // WyszukiwanieOdbiorcyNaFormularzuListu.
                        wynik.InnyPrzewoznik = true;

                        // Only the base notification flag is set, with no editing, preview or
                        // attachment flags.
                        wynik.Powiadomienia = true;

                        // History and its configuration are granted, but not status updates or
                        // saving list data.
                        wynik.Historia = true;
                        wynik.HistoriaKonfiguracja = true;
                        wynik.Dostawy = true;
                        wynik.Biblioteka = true;
                        wynik.Raporty = true;

                        // The only branch that sets ZleceniaKurierzy. Everything
                        // ProsteZleceniaFree grants is repeated here.
                        wynik.Zlecenia = true;
                        wynik.ZleceniaKurierzy = true;

                        wynik.Kontrahenci = true;
                        wynik.Asortyment = true;

                        wynik.Uzytkownicy = true;
                        wynik.GrupyUprawnien = true;
                        wynik.Slowniki = true;

                        // This tier has settings management, but not data editing or layout
                        // saving.
                        wynik.ZarzadzanieUstawieniami = true;

                        // ProsteZleceniaStart grants shortcuts without the keyboard-shortcut
                        // list-window flag.
                        wynik.Skroty = true;
                    }

                    // From here on, each licence check is a separate if, tested for every record
                    // whatever the first chain did. A record has only one kind, so at most one of
                    // these matches it. The plain Etykietator kind grants configuration and
                    // list-window flags but no list fetching.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.Etykietator)
                    {
                        wynik.EtykietatorKonfiguracjaZrodla = true;
                        wynik.EtykietatorKonfiguracjaPolPrzewoznika = true;
                        wynik.EtykietatorKonfiguracjaBazyPp = true;
                        wynik.EtykietatorKonfiguracjaParametrowAlternatywnych = true;
                        wynik.EtykietatorKonfiguracjaAllegro = true;
                        wynik.EtykietatorKonfiguracjaWydruku = true;
                        wynik.OknoListuSkanowanieOpakowania = true;
                        wynik.OknoListuWyborOpakowania = true;
                        wynik.OknoListuSkrotyKlawiaturowe = true;
                    }

                    // EtykietatorZestawienie grants everything the plain Etykietator kind grants,
                    // plus list fetching, list preparation from an object id, number or reference,
                    // record joining and method configuration.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.EtykietatorZestawienie)
                    {
                        wynik.EtykietatorPobieranieListy = true;

                        wynik.EtykietatorKonfiguracjaZrodla = true;
                        wynik.EtykietatorKonfiguracjaPolPrzewoznika = true;
                        wynik.EtykietatorPrzygotowanieListu = true;
                        wynik.EtykietatorListZIdentyfikatoraObiektu = true;
                        wynik.EtykietatorListZNumeruObiektu = true;
                        wynik.EtykietatorListZNumeruReferencyjnego = true;
                        wynik.EtykietatorKonfiguracjaMetod = true;
                        wynik.EtykietatorKonfiguracjaParametrowAlternatywnych = true;
                        wynik.EtykietatorLaczenieRekordowWJedenList = true;
                        wynik.EtykietatorKonfiguracjaBazyPp = true;
                        wynik.EtykietatorKonfiguracjaAllegro = true;
                        wynik.EtykietatorKonfiguracjaWydruku = true;
                        wynik.OknoListuSkanowanieOpakowania = true;
                        wynik.OknoListuWyborOpakowania = true;
                        wynik.OknoListuSkrotyKlawiaturowe = true;
                    }

                    // Four flags only, with no list-window or printing configuration.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.EtykietatorKompletacja)
                    {
                        wynik.EtykietatorPobieranieListy = true;
                        wynik.EtykietatorKonfiguracjaZrodla = true;
                        wynik.EtykietatorKonfiguracjaBazyPp = true;
                        wynik.EtykietatorKompletacja = true;
                    }

                    // A single flag. Invoking from the command line grants nothing else.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.EtykietatorCmd)
                    {
                        wynik.EtykietatorWywolanieCmd = true;
                    }

                    // Besides its own flag, this kind grants shortcuts, all three list-window
                    // flags and two of the three packaging flags, but not barcode assignment.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.EtykietatorCmdView)
                    {
                        wynik.EtykietatorWywolanieCmdView = true;
                        
                        wynik.Skroty = true;
                        wynik.OknoListuSkrotyKlawiaturowe = true;
                        wynik.Opakowania = true;
                        wynik.OpakowaniaZbiorcze = true;
                        wynik.OknoListuSkanowanieOpakowania = true;
                        wynik.OknoListuWyborOpakowania = true;
                    }

                    // A single flag, with nothing else granted.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.EtykietatorCmdAuto)
                    {
                        wynik.EtykietatorWywolanieCmdAuto = true;
                    }

                    // EtykietatorDorvaTor grants Allegro, carriers, notifications, history,
                    // users, settings and packaging. It does not grant any document source such as
                    // InneZrodlo, Sello or the Subiekt flags.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.EtykietatorDorvaTor)
                    {
                        // EtykietatorDorvaTor grants no Etykietator flag at all.
                        wynik.Allegro = true;
                        wynik.AllegroKonfiguracjaKont = true;

                        // Shares the carrier helper with the DorvaTor tiers, so it gets all 39
                        // carriers, but not InnyPrzewoznik or
                        // WyszukiwanieOdbiorcyNaFormularzuListu.
                        WlaczWszystkichPrzewoznikow(wynik);

                        wynik.Powiadomienia = true;
                        wynik.PowiadomieniaEdycja = true;
                        wynik.PowiadomieniaPodglad = true;
                        wynik.PowiadomieniaEdycjaPolWlasnych = true;
                        wynik.PowiadomieniaZalaczniki = true;
                        wynik.RozliczaniePobran = true;

                        wynik.Historia = true;
                        wynik.HistoriaKonfiguracja = true;
                        wynik.HistoriaZapisywanieDanychListu = true;
                        wynik.HistoriaAktualizacjaStatusow = true;
                        wynik.Biblioteka = true;
                        wynik.Raporty = true;

                        wynik.Uzytkownicy = true;
                        wynik.GrupyUprawnien = true;
                        wynik.Slowniki = true;

                        wynik.ZarzadzanieUstawieniami = true;
                        wynik.EdycjaDanychUstawienia = true;
                        wynik.ZapisLayoutuDoBazy = true;

                        wynik.Skroty = true;

                        wynik.Opakowania = true;
                        wynik.OpakowaniaZbiorcze = true;
                        wynik.OpakowaniaPrzypisanieKoduKreskowego = true;

                        wynik.KonfiguracjaProgramuWydruku = true;
                    }

                    // AutoTask grants only its three flags. They are the only way to turn these
                    // on.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.AutoTask)
                    {
                        wynik.AutoTask = true;
                        wynik.AutoTaskAktualizacjaStatusowLogistycznych = true;
                        wynik.AutoTaskPrzeniesienieStatusowDoSubiektaGt = true;
                    }

                    // The Start warehouse kind grants the base warehouse flag and settings
                    // management only.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.MagazynSubiektGtStart)
                    {
                        wynik.MagazynSubiektGt = true;
                        wynik.ZarzadzanieUstawieniami = true;
                    }

                    // Standard adds four warehouse flags, base notifications and history
                    // configuration, but not Historia.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.MagazynSubiektGtStandard)
                    {
                        wynik.MagazynSubiektGt = true;
                        wynik.MagazynSubiektGtAkcjePoStatusie = true;
                        wynik.MagazynSubiektGtPriorytetyzacja = true;
                        wynik.MagazynSubiektGtAkcjePoSkanowaniu = true;
                        wynik.MagazynSubiektGtOperacjePoStatusie = true;
                        wynik.Powiadomienia = true;
                        wynik.ZarzadzanieUstawieniami = true;
                        wynik.HistoriaKonfiguracja = true;
                    }

                    // Premium grants all ten Subiekt GT warehouse flags plus notification editing,
                    // users, permission groups and shortcuts.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.MagazynSubiektGtPremium)
                    {
                        wynik.MagazynSubiektGt = true;
                        wynik.MagazynSubiektGtAkcjePoStatusie = true;
                        wynik.MagazynSubiektGtPriorytetyzacja = true;
                        wynik.MagazynSubiektGtDefinicjeWydrukow = true;
                        wynik.MagazynSubiektGtUzupelnianieSlownikow = true;
                        wynik.MagazynSubiektGtAkcjePoSkanowaniu = true;
                        wynik.MagazynSubiektGtOperacjePoStatusie = true;
                        wynik.MagazynSubiektGtOperacjeZUzytkownikami = true;
                        wynik.MagazynSubiektGtPodjeciaDokumentow = true;
                        wynik.MagazynSubiektGtWyznaczanieMiejsca = true;
                        wynik.Powiadomienia = true;
                        wynik.PowiadomieniaEdycja = true;
                        wynik.PowiadomieniaPodglad = true;
                        wynik.PowiadomieniaEdycjaPolWlasnych = true;
                        wynik.Uzytkownicy = true;
                        wynik.GrupyUprawnien = true;                        
                        wynik.ZarzadzanieUstawieniami = true;
                        wynik.Skroty = true;
                        wynik.HistoriaKonfiguracja = true;
                    }

                    // Mirrors MagazynSubiektGtStart for Subiekt Nexo.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.MagazynSubiektNexoStart)
                    {
                        wynik.MagazynSubiektNexo = true;
                        wynik.ZarzadzanieUstawieniami = true;
                    }

                    // Mirrors MagazynSubiektGtStandard for Subiekt Nexo.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.MagazynSubiektNexoStandard)
                    {
                        wynik.MagazynSubiektNexo = true;
                        wynik.MagazynSubiektNexoAkcjePoStatusie = true;
                        wynik.MagazynSubiektNexoPriorytetyzacja = true;
                        wynik.MagazynSubiektNexoAkcjePoSkanowaniu = true;
                        wynik.MagazynSubiektNexoOperacjePoStatusie = true;
                        wynik.Powiadomienia = true;
                        wynik.ZarzadzanieUstawieniami = true;
                        wynik.HistoriaKonfiguracja = true;
                    }

                    // Mirrors MagazynSubiektGtPremium, except that there is no dictionary-filling
                    // flag on the Nexo side.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.MagazynSubiektNexoPremium)
                    {
                        wynik.MagazynSubiektNexo = true;
                        wynik.MagazynSubiektNexoAkcjePoStatusie = true;
                        wynik.MagazynSubiektNexoPriorytetyzacja = true;
                        wynik.MagazynSubiektNexoDefinicjeWydrukow = true;
                        wynik.MagazynSubiektNexoAkcjePoSkanowaniu = true;
                        wynik.MagazynSubiektNexoOperacjePoStatusie = true;
                        wynik.MagazynSubiektNexoOperacjeZUzytkownikami = true;
                        wynik.MagazynSubiektNexoPodjeciaDokumentow = true;
                        wynik.MagazynSubiektNexoWyznaczanieMiejsca = true;
                        wynik.Powiadomienia = true;
                        wynik.PowiadomieniaEdycja = true;
                        wynik.PowiadomieniaPodglad = true;
                        wynik.PowiadomieniaEdycjaPolWlasnych = true;
                        wynik.Uzytkownicy = true;
                        wynik.GrupyUprawnien = true;
                        wynik.ZarzadzanieUstawieniami = true;
                        wynik.Skroty = true;
                        wynik.HistoriaKonfiguracja = true;
                    }

                    // Wydania and Przyjecia grant the same supporting flags. Each differs only in
                    // its own flag.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.Wydania)
                    {
                        wynik.Wydania = true;
                        wynik.Powiadomienia = true;
                        wynik.PowiadomieniaEdycja = true;
                        wynik.PowiadomieniaPodglad = true;
                        wynik.PowiadomieniaEdycjaPolWlasnych = true;
                        wynik.Uzytkownicy = true;
                        wynik.GrupyUprawnien = true;
                        wynik.ZarzadzanieUstawieniami = true;
                        wynik.Skroty = true;
                        wynik.HistoriaKonfiguracja = true;
                    }

                    // The Allegro checks below hang off this if with else-if. They run only when
                    // the record is not Przyjecia; since a record has one kind, the result is the
                    // same as separate checks. AllegroFree's branch is empty, so that kind grants
                    // nothing.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.Przyjecia)
                    {
                        wynik.Przyjecia = true;
                        wynik.Powiadomienia = true;
                        wynik.PowiadomieniaEdycja = true;
                        wynik.PowiadomieniaPodglad = true;
                        wynik.PowiadomieniaEdycjaPolWlasnych = true;
                        wynik.Uzytkownicy = true;
                        wynik.GrupyUprawnien = true;
                        wynik.ZarzadzanieUstawieniami = true;
                        wynik.Skroty = true;
                        wynik.HistoriaKonfiguracja = true;
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.AllegroFree)
                    {
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.AllegroStart)
                    {
                        // AllegroStart grants Allegro, account configuration and the four
                        // Allegro-only flags.
                        wynik.Allegro = true;
                        wynik.AllegroKonfiguracjaKont = true;

                        wynik.AllegroSynchronizacjaTransakcji = true;
                        wynik.AllegroAutomatycznePrzekazanieListu = true;
                        wynik.AllegroOpakowaniaDoAukcji = true;
                        wynik.AllegroGabarytPaczkomatuZOpakowania = true;

                        // A hand-written list of 26 carriers: the ProsteZleceniaStart list plus
                        // Dsv and JasFbg. The other 13 helper carriers, WysylamZAllegro among
                        // them, stay off.
                        wynik.Apaczka = true;
                        wynik.DeltaKurier = true;
                        wynik.Dpd = true;
                        wynik.Dsv = true;
                        wynik.Eurohermes = true;
                        wynik.FedEx = true;
                        wynik.Tba = true;
                        wynik.PocztaPolska = true;
                        wynik.InPost = true;
                        wynik.InPostShipX = true;
                        wynik.JasFbg = true;
                        wynik.Paczkomaty = true;
                        wynik.PaczkaWRuchu = true;
                        wynik.PatronService = true;
                        wynik.Suus = true;
                        wynik.Rhenus = true;
                        wynik.Geis = true;
                        wynik.Gls = true;
                        wynik.GlsCz = true;
                        wynik.Dhl = true;
                        wynik.DhlParcelShop = true;
                        wynik.Paketo = true;
                        wynik.Pekaes = true;
                        wynik.SwiatPrzesylek = true;
                        wynik.SkyLogistic = true;
                        wynik.Ups = true;

                        // Historia without HistoriaKonfiguracja. AllegroStandard is the Allegro
                        // tier that adds the configuration.
                        wynik.Historia = true;

                        wynik.ZarzadzanieUstawieniami = true;

                        // Opakowania alone, without the collective packaging or barcode flags.
                        wynik.Opakowania = true;
                       
                        wynik.KonfiguracjaProgramuWydruku = true;
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.AllegroStandard)
                    {
                        // AllegroStandard grants the same flags as AllegroStart plus
                        // HistoriaKonfiguracja.
                        wynik.Allegro = true;
                        wynik.AllegroKonfiguracjaKont = true;

                        wynik.AllegroSynchronizacjaTransakcji = true;
                        wynik.AllegroAutomatycznePrzekazanieListu = true;
                        wynik.AllegroOpakowaniaDoAukcji = true;
                        wynik.AllegroGabarytPaczkomatuZOpakowania = true;

                        wynik.Apaczka = true;
                        wynik.DeltaKurier = true;
                        wynik.Dpd = true;
                        wynik.Dsv = true;
                        wynik.Eurohermes = true;
                        wynik.FedEx = true;
                        wynik.Tba = true;
                        wynik.PocztaPolska = true;
                        wynik.InPost = true;
                        wynik.InPostShipX = true;
                        wynik.JasFbg = true;
                        wynik.Paczkomaty = true;
                        wynik.PaczkaWRuchu = true;
                        wynik.PatronService = true;
                        wynik.Suus = true;
                        wynik.Rhenus = true;
                        wynik.Geis = true;
                        wynik.Gls = true;
                        wynik.GlsCz = true;
                        wynik.Dhl = true;
                        wynik.DhlParcelShop = true;
                        wynik.Paketo = true;
                        wynik.Pekaes = true;
                        wynik.SwiatPrzesylek = true;
                        wynik.SkyLogistic = true;
                        wynik.Ups = true;

                        wynik.Historia = true;
                        wynik.HistoriaKonfiguracja = true;

                        wynik.ZarzadzanieUstawieniami = true;

                        wynik.Opakowania = true;
                        
                        wynik.KonfiguracjaProgramuWydruku = true;
                    }

                    else if (aktywna.RodzajLicencji == RodzajeLicencji.AllegroPremium)
                    {
                        // AllegroPremium grants everything AllegroStandard grants, plus
                        // notifications, history updates and list data, users, groups,
                        // dictionaries, shortcuts and RozliczaniePobran.
                        wynik.Allegro = true;
                        wynik.AllegroKonfiguracjaKont = true;

                        wynik.AllegroSynchronizacjaTransakcji = true;
                        wynik.AllegroAutomatycznePrzekazanieListu = true;
                        wynik.AllegroOpakowaniaDoAukcji = true;
                        wynik.AllegroGabarytPaczkomatuZOpakowania = true;

                        wynik.Apaczka = true;
                        wynik.DeltaKurier = true;
                        wynik.Dpd = true;
                        wynik.Dsv = true;
                        wynik.Eurohermes = true;
                        wynik.FedEx = true;
                        wynik.Tba = true;
                        wynik.PocztaPolska = true;
                        wynik.InPost = true;
                        wynik.InPostShipX = true;
                        wynik.JasFbg = true;
                        wynik.Paczkomaty = true;
                        wynik.PaczkaWRuchu = true;
                        wynik.PatronService = true;
                        wynik.Suus = true;
                        wynik.Rhenus = true;
                        wynik.Geis = true;
                        wynik.Gls = true;
                        wynik.GlsCz = true;
                        wynik.Dhl = true;
                        wynik.DhlParcelShop = true;
                        wynik.Paketo = true;
                        wynik.Pekaes = true;
                        wynik.SwiatPrzesylek = true;
                        wynik.SkyLogistic = true;
                        wynik.Ups = true;

                        // Four notification flags, with no attachments and no per-document
                        // notifications.
                        wynik.Powiadomienia = true;
                        wynik.PowiadomieniaEdycja = true;
                        wynik.PowiadomieniaEdycjaPolWlasnych = true;
                        wynik.PowiadomieniaPodglad = true;

                        wynik.Historia = true;
                        wynik.HistoriaKonfiguracja = true;
                        wynik.HistoriaZapisywanieDanychListu = true;
                        wynik.HistoriaAktualizacjaStatusow = true;

                        wynik.Uzytkownicy = true;
                        wynik.GrupyUprawnien = true;
                        wynik.Slowniki = true;

                        wynik.Skroty = true;

                        // Granted here as in the Premium group, DorvaTorPro and
                        // EtykietatorDorvaTor.
                        wynik.RozliczaniePobran = true;

                        wynik.ZarzadzanieUstawieniami = true;

                        wynik.Opakowania = true;
                        
                        wynik.KonfiguracjaProgramuWydruku = true;
                    }

                    // SuperAdminKolektor grants the three designer and carrier-management flags
                    // and both collector tab flags.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.SuperAdminKolektor)
                    {
                        wynik.MagazynDostepDoDesingera = true;
                        wynik.MagazynTypyNosnikow = true;
                        wynik.MagazynZarzadzanieNosnikami = true;

                        wynik.ZakladkaKolektora = true;
                        wynik.ZakladkaKolektorAdmin = true;
                    }

                    // SuperAdmin grants the designer and carrier-management trio, Opakowania,
                    // three Subiekt Nexo warehouse flags, the collector tab without its admin
                    // flag, and AllegroPobieraniePrzewoznikow.
                    if (aktywna.RodzajLicencji == RodzajeLicencji.SuperAdmin)
                    {
                        wynik.MagazynDostepDoDesingera = true;
                        wynik.MagazynTypyNosnikow = true;
                        wynik.MagazynZarzadzanieNosnikami = true;
                        wynik.Opakowania = true;

                        wynik.MagazynSubiektNexo = true;
                        wynik.MagazynSubiektNexoPriorytetyzacja = true;
                        wynik.MagazynSubiektNexoAkcjePoStatusie = true;

                        wynik.ZakladkaKolektora = true;

                        wynik.AllegroPobieraniePrzewoznikow = true;
                    }
                }
            }

            // The same instance is returned whether or not any record matched. Its flags reflect
            // only the active records processed above.
            return wynik;
        }

        /// <summary>
        /// Turns on all 39 individual carrier flags. It is used by every DorvaTor tier and by
        /// EtykietatorDorvaTor. A new carrier flag reaches those licences only if it is added
        /// here. ProsteZleceniaStart and the Allegro tiers keep their own hand-written lists, so
        /// they would need the new flag added separately.
        /// </summary>
        private static void WlaczWszystkichPrzewoznikow(FunkcjeWWersjachProduktu funkcje)
        {
            // The first of 39 carrier assignments. Most setters here are private but still
            // reachable, because this static method is declared inside the class.
            funkcje.Apaczka = true;
            // CzechLogistic is one of 15 carriers that only this helper sets. The
            // ProsteZleceniaStart and Allegro lists omit it.
            funkcje.CzechLogistic = true;
            funkcje.DeltaKurier = true;
            funkcje.Dpd = true;
            funkcje.Dsv = true;
            funkcje.Eurohermes = true;
            funkcje.FedEx = true;
            funkcje.Tba = true;
            funkcje.PocztaPolska = true;
            funkcje.InPost = true;
            funkcje.InPostShipX = true;
            funkcje.JasFbg = true;
            // Packeta is set only here.
            funkcje.Packeta = true;
            funkcje.Paczkomaty = true;
            funkcje.PaczkaWRuchu = true;
            funkcje.PatronService = true;
            funkcje.Suus = true;
            funkcje.Rhenus = true;
            funkcje.Geis = true;
            funkcje.Gls = true;
            funkcje.GlsCz = true;
            // GlsDe, GlsHu, GlsRo and GlsSk are set only here. GlsCz, two lines up, also appears
            // in the hand-written lists.
            funkcje.GlsDe = true;
            funkcje.GlsHu = true;
            funkcje.GlsRo = true;
            funkcje.GlsSk = true;
            funkcje.Dhl = true;
            funkcje.DhlParcelShop = true;
            funkcje.Paketo = true;
            funkcje.Pekaes = true;
            // PostInternational is set only here.
            funkcje.PostInternational = true;
            funkcje.SwiatPrzesylek = true;
            funkcje.Schenker = true;
            funkcje.SkyLogistic = true;
            funkcje.Ups = true;
            // WysylamZAllegro is set only here, so the Allegro tiers on their own leave it off.
            funkcje.WysylamZAllegro = true;
            funkcje.Raben = true;
            funkcje.Polkurier = true;
            funkcje.Pharmalink = true;
            // OlzaLogistic is set only here and is the last carrier assigned.
            funkcje.OlzaLogistic = true;
        }

        /// <summary>
        /// Static guard for one feature: the caller passes a flag read from a
        /// FunkcjeWWersjachProduktu and a display name. When the flag is true the method returns
        /// and has no other effect.
        /// </summary>
        public static void Kontroluj(bool funkcja, string nazwaFunkcji)
        {
            // A false flag throws KomunikatException. Its message is a fixed Polish sentence, then
            // Environment.NewLine, then nazwaFunkcji. Example: for a DorvaTorStandard customer,
            // Kontroluj(funkcje.Dostawy, "Dostawy") throws, because the Standard group leaves
            // Dostawy false. A null name is joined as an empty string, leaving just the sentence
            // and the newline.
            if (!funkcja)
                throw new KomunikatException("Funkcja nie jsest dostępna w tej wersji produktu!" + Environment.NewLine + nazwaFunkcji);
        }

        /// <summary>
        /// field: targets the delegate field the compiler generates for this event. Serializers
        /// that honour NonSerialized then skip the subscriber list when an instance is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so a derived type can raise the event with its own arguments.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // ?. reads the event field once, so with no subscribers nothing is invoked and no
            // NullReferenceException occurs. The sender passed is this instance.
            this.PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// The private overload used by the flag setters. It builds a new PropertyChangedEventArgs
        /// for each change that passes the equality check.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
