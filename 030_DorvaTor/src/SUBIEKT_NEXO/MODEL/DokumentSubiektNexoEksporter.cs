/*
 * Wraps a DokumentSubiektNexo so that it meets the IEksportowalny contract and can be turned into
 * a shipment record for many carriers. Identity, source and history calls go straight through to
 * the wrapped document. Each GetList... method picks a converter for the requested
 * MetodaEksportuEnum value, loads that converter's settings and hands it the document and the
 * carrier account. Settings come from one of three places: the file-based settings base passed in
 * on each call, the database-backed settings base given to the constructor, or static Odczytaj
 * helpers on the settings types. Most dispatch methods throw NotImplementedException for a method
 * value they do not handle. A missing account service list or missing mappings ends in a
 * KomunikatException with a message meant for the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_NEXO.DO_ALLEGRO_INPOST;
using DorvaTor.SUBIEKT_NEXO.DO_APACZKA;
using DorvaTor.SUBIEKT_NEXO.DO_DHL;
using DorvaTor.SUBIEKT_NEXO.DO_DHL_PARCELSHOP;
using DorvaTor.SUBIEKT_NEXO.DO_DPD;
using DorvaTor.SUBIEKT_NEXO.DO_FEDEX;
using DorvaTor.SUBIEKT_NEXO.DO_GEIS;
using DorvaTor.SUBIEKT_NEXO.DO_GLS;
using DorvaTor.SUBIEKT_NEXO.DO_INPOST;
using DorvaTor.SUBIEKT_NEXO.DO_INPOST_KURIER;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.GLS_DE;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.JAS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.ORLEN_PACZKA;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.SUUS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA;
using DorvaTor.SUBIEKT_NEXO.DO_ONISELL;
using DorvaTor.SUBIEKT_NEXO.DO_PACZKOMATY;
using DorvaTor.SUBIEKT_NEXO.DO_PEKAES;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO;
using DorvaTor.SUBIEKT_NEXO.DO_UPS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.WZA;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Fields are assigned only in the constructor, and each GetList call reads its settings again,
    /// so a changed settings file or record takes effect on the next call without rebuilding this
    /// object.
    /// </summary>
    public class DokumentSubiektNexoEksporter : IEksportowalny

    {
        /// <summary>
        /// The wrapped document: every pass-through getter and every converter call in this class
        /// works on this one instance.
        /// </summary>
        private readonly DokumentSubiektNexo _dokument;
        private readonly ISubiektNexoDefinicjePolWlasnych _polaWlasne;
        MetodaEksportuEnum _metoda;
        Ustawienie _ustawienie;
        List<Opakowanie> _opakowania;
        /// <summary>
        /// Database-backed settings store, separate from the file-based base that GetList receives
        /// as a parameter. The Dsv, GlsDe, JasFbg and SwiatPrzesylek branches, GetListSuus and
        /// SprawdzWarunkiWyboruKonta read from this field.
        /// </summary>
        IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Both UI services are handed to each new SubiektNexoDoWzaKonwerter; the window service
        /// also drives the interactive pickers in the WysylamZAllegro and Polkurier branches.
        /// </summary>
        IMessageBoxService _messageService;
        IWindowService _windowService;

        /// <summary>
        /// Only stores its arguments; nothing is checked or loaded here, so a null dependency shows
        /// up only when a method that uses it runs.
        /// </summary>
        public DokumentSubiektNexoEksporter(
            DokumentSubiektNexo dokument,
            MetodaEksportuEnum metoda,
            Ustawienie ustawienie,
            List<Opakowanie> opakowania,
            IBazaUstawien bazaUstawien,
            IMessageBoxService messageService,
            IWindowService windowService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne)
        {
            _dokument = dokument;
            _metoda = metoda;
            _ustawienie = ustawienie;
            _opakowania = opakowania;
            _bazaUstawien = bazaUstawien;
            _messageService = messageService;
            _windowService = windowService;
            _polaWlasne = polaWlasne;
        }

        /// <summary>
        /// Identity, database name, source and import date all come from the wrapped document
        /// unchanged.
        /// </summary>
        public string GetIdPms()
        {
            return _dokument.GetIdPms();
        }

        public string GetNumerPms()
        {
            return _dokument.GetNumerPms();
        }

        public string GetNazwaBazy()
        {
            return _dokument.GetNazwaBazy();
        }

        public Zrodlo GetZrodlo()
        {
            return _dokument.GetZrodlo();
        }

        public DateTime GetDataImportu()
        {
            return _dokument.GetDataImportu();
        }

        public DaneZrodla GetDaneZrodla()
        {
            return _dokument.GetDaneZrodla();
        }

        public List<DaneZrodla> GetDanePowiazanychZrodel()
        {
            return _dokument.GetDanePowiazanychZrodel();
        }

        /// <summary>
        /// Builds a new DaneObiektuEksportowalnego on every call, through this class's own
        /// delegating getters for the source data and the import date.
        /// </summary>
        public DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
        {
            return new DaneObiektuEksportowalnego(GetDaneZrodla(), GetDataImportu());
        }

        public bool CzyListPobraniowy()
        {
            return _dokument.CzyListPobraniowy();
        }

        /// <summary>
        /// Always returns false, whatever the wrapped document holds.
        /// </summary>
        public bool CzyDokumentZbiorczy()
        {
            return false;
        }

        /// <summary>
        /// The history record is stored on the wrapped document, and GetNadanie and
        /// GetSkroconeNadanie also read from it, so this wrapper keeps no copy of its own.
        /// </summary>
        public void SetNadanie(RekordHistorii getRekordHistorii)
        {
            _dokument.SetNadanie(getRekordHistorii);
        }

        public RekordHistorii GetNadanie()
        {
            return _dokument.GetNadanie();
        }

        public RekordHistoriiSkrocony GetSkroconeNadanie()
        {
            return _dokument.GetSkroconeNadanie();
        }

        /// <summary>
        /// Chooses a converter by metoda and returns its result as RekordNadaniaBase. The konto
        /// argument is cast to the account type that the branch expects, so passing another
        /// carrier's account throws InvalidCastException. File settings come from the bazaUstawien
        /// parameter, while some branches read the _bazaUstawien field instead.
        /// </summary>
        public RekordNadaniaBase GetList(MetodaEksportuEnum metoda, IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien)
        {
            
            switch (metoda)
            {
                // Uses the same DPD converter as the plain DPD branch below, but with its own
                // settings file. It then overwrites MetodaEksportu on the result, so the record is
                // tagged AllegroDpd whatever the converter set.
                case MetodaEksportuEnum.AllegroDpd: //DPD dla aliegro
                    UstawieniaDokumentSnDoListAllegroDpd ustawienieAllegroDpd = bazaUstawien.ZPliku<UstawieniaDokumentSnDoListAllegroDpd>(UstawieniaDokumentSnDoListAllegroDpd.NAZWA_PLIKU);
                    ListDPD doDodania = DokumentSnDoListDPD.Konwertuj(_dokument, ustawienieAllegroDpd, (KontoDPD)konto);
                    doDodania.MetodaEksportu = MetodaEksportuEnum.AllegroDpd;
                    return doDodania;
                case MetodaEksportuEnum.DPD:
                    UstawieniaDokumentSnDoListDPD ustawienieDpd = bazaUstawien.ZPliku<UstawieniaDokumentSnDoListDPD>(UstawieniaDokumentSnDoListDPD.NAZWA_PLIKU);
                    return DokumentSnDoListDPD.Konwertuj(_dokument, ustawienieDpd, (KontoDPD)konto);
                case MetodaEksportuEnum.PaczkaWRuch:
                    SubiektNexoDoPwrUstawienia ustawieniaPwr = bazaUstawien.ZPliku<SubiektNexoDoPwrUstawienia>(SubiektNexoDoPwrUstawienia.NAZWA_PLIKU);
                    return SubiektNexoDoPwr.Konwertuj(_dokument, ustawieniaPwr, (KontoPWR)konto, metoda);
                // The settings file name is a literal here, not a NAZWA_PLIKU constant, so
                // renaming that file means changing this string.
                case MetodaEksportuEnum.Pekaes:
                    SubiektNexoDoPekaesUstawienia pekaesUstawienie = bazaUstawien.ZPliku<SubiektNexoDoPekaesUstawienia>("subiekt_nexo_pekaes_ustawienia.xml");
                    return SubiektNexoDoPekaes.Konwertuj(_dokument, pekaesUstawienie, (KontoPekaes)konto);

                // DPD pickup has its own settings type and converter, separate from the DPD ones
                // above, but it still needs a KontoDPD account.
                case MetodaEksportuEnum.DpdPickUp:
                    UstawieniaDokumentSnDoListDpdPickup ustawieniaDokumentSnDoListDpdPickup = bazaUstawien.ZPliku<UstawieniaDokumentSnDoListDpdPickup>(UstawieniaDokumentSnDoListDpdPickup.NAZWA_PLIKU);
                    
                    return DokumentSnDoListDpdPickup.Konwertuj(dokument:_dokument, ustawienia: ustawieniaDokumentSnDoListDpdPickup, kontoDPD: (KontoDPD)konto);

                case MetodaEksportuEnum.Dsv:
                    // If PobierzUstawienie finds no record, or Dekoduj yields null, the ?? falls
                    // back to a newly built default settings object, so the converter never gets
                    // null settings.
                    SubiektNexoDoDsvUstawienia ustawieniaDsv = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(),RodzajUstawienia.SubiektNexoDoDsv)?.Dekoduj<SubiektNexoDoDsvUstawienia>()
                                               ?? new SubiektNexoDoDsvUstawienia();
                    return SubiektNexoDoDsv.Konwertuj(_dokument, ustawieniaDsv, (KontoDsv)konto);
                    
                // Return labels use their own settings file and need a KontoDhl24 account. The
                // regular DHL list is built in GetListDhl24.
                case MetodaEksportuEnum.Dhl24Zwrot:
                    SubiektNexoDoListZwrotnyDhlUstawienia ustawieniaZwrotu = bazaUstawien.ZPliku<SubiektNexoDoListZwrotnyDhlUstawienia>("subiekt_nexo_dhl_zwrot_ustawienia.xml");
                    KontoDhl24 kontoZwrotu = (KontoDhl24)konto;                    
                    return SubiektNexoDoListZwrotnyDhl.Konwertuj(_dokument, ustawieniaZwrotu, kontoZwrotu);
                // Both GLS methods share this branch. metoda is passed both to the settings
                // reader, together with the file base, and to the converter.
                case MetodaEksportuEnum.Gls:
                case MetodaEksportuEnum.GlsPlShopDelivery:
                    SubiektNexoDoGlsUstawienia ustawienia = SubiektNexoDoGlsUstawieniaOdczyt.Get(bazaUstawien,metoda);
                    return SubiektNexoDoGls.Konwertuj(_dokument, ustawienia, (KontoGls)konto, metoda);
                case MetodaEksportuEnum.GlsDe:
                    // Two settings sources feed the GlsDe converter: list settings from the
                    // database base, with a default when none is stored, and print settings read
                    // from a file.
                    SubiektNexoDoGlsDeUstawienia ustawieniaListu =
                        _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoGlsDe)?.Dekoduj<SubiektNexoDoGlsDeUstawienia>()
                        ?? new SubiektNexoDoGlsDeUstawienia();
                    UstawieniaWydrukuGlsDe ustawieniaWydruku =
                        bazaUstawien.ZPliku<UstawieniaWydrukuGlsDe>(UstawieniaWydrukuGlsDe.NAZWA_PLIKU);
                    return SubiektNexoDoGlsDe.Get(_dokument, ustawieniaListu, (KontoGlsDe)konto, ustawieniaWydruku);
                    
                case MetodaEksportuEnum.JasFbg:
                    // Uses the same database-or-default pattern as the Dsv branch, keyed by
                    // RodzajUstawienia.SubiektNexoDoJasFbg.
                    var ustawieniaJas = _bazaUstawien
                            .PobierzUstawienie(0,0,StanowiskoDoustawien.Get(),RodzajUstawienia.SubiektNexoDoJasFbg)?
                            .Dekoduj<DorvaTor.SUBIEKT_NEXO.DO_LISTU.JAS.SubiektNexoDoJasUstawienia>()
                        ?? new SubiektNexoDoJasUstawienia();                        
                    return SubiektNexoDoJasKonwerter.Konwertuj(_dokument, ustawieniaJas, (KontoJas)konto);

                case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
                case MetodaEksportuEnum.SwiatPrzesylekPreRouting:
                    // The non-routing and pre-routing methods share one database settings record.
                    // metoda goes on to the converter, which is the only point where the two
                    // differ in this branch.
                    var ustawieniaSwiatPrzesylek =
               _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(),
                       RodzajUstawienia.SubiektNexoDoSwiatPrzesylek)?.Dekoduj<SubiektNexoDoSwiatPrzesylekUstawienia>()
                                        ?? new SubiektNexoDoSwiatPrzesylekUstawienia();
                    return SubiektNexoDoSwiatPrzesylek.Konwertuj(_dokument, ustawieniaSwiatPrzesylek, metoda, (KontoSwiatPrzesylek)konto);

                // Every method in this group produces a WzA list without a pickup point, through
                // GetListBezPunktu on a converter built anew for this call.
                case MetodaEksportuEnum.WzAAllegroUpsDo10:
                case MetodaEksportuEnum.WzaUps:
                case MetodaEksportuEnum.WzaAllegroDpd:
                case MetodaEksportuEnum.WzaDpd:
                case MetodaEksportuEnum.WzaFedex:
                case MetodaEksportuEnum.WzaAllegroDpdZaGranice:
                case MetodaEksportuEnum.WzaAllegroOneUps:
                case MetodaEksportuEnum.WzaAllegroOneKurierXpress:
                case MetodaEksportuEnum.WzaAllegro:
                case MetodaEksportuEnum.WzaAllegroOneKurierJutro:
                case MetodaEksportuEnum.WzaAllegroOneKurierDzis:
                case MetodaEksportuEnum.WzaAllegroKurierValrovia:
                case MetodaEksportuEnum.WzaAllegroKurierDhl:
                    // Each of these Allegro courier services maps to its own settings file, so the services in
                    // this group do not share settings.
                    var nazwaPlikuWza = SubiektNexoDoWzaNazwyPlikow.Get(metoda);
                    // ZPliku loads by the per-method file name, and NazwaPliku is then set on the
                    // result so the settings carry that name on into conversion.
                    SubiektNexoDoWzaUstawienia ustawieniaWza = bazaUstawien.ZPliku<SubiektNexoDoWzaUstawienia>(nazwaPlikuWza);
                    ustawieniaWza.NazwaPliku = nazwaPlikuWza;
                    SubiektNexoDoWzaKonwerter konwerterBezPunktu = new SubiektNexoDoWzaKonwerter(_windowService,_messageService);
                    return konwerterBezPunktu.GetListBezPunktu(_dokument, metoda, ustawieniaWza, (KontoWza)konto);

                // Point-based WzA methods go through GetListZPunktem with the points settings
                // type. The settings file is still chosen per method by
                // SubiektNexoDoWzaNazwyPlikow.Get.
                case MetodaEksportuEnum.WzaAllegroPunkty:
                case MetodaEksportuEnum.WzaAllegroOnePunkt:
                case MetodaEksportuEnum.WzaAllegroPaczkomaty:
                case MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia:
                case MetodaEksportuEnum.WzaAllegroAutomatValrovia:
                case MetodaEksportuEnum.WzaAllegroOneBox:
                case MetodaEksportuEnum.WzaAllegroOnePunktOneKurier:
                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurier:
                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis:
                case MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie:
                case MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie:
                    var nazwaPlikuWzaPunkt = SubiektNexoDoWzaNazwyPlikow.Get(metoda);
                    SubiektNexoDoWzaPunktyUstawienia ustawieniaWzaPunkt = bazaUstawien.ZPliku<SubiektNexoDoWzaPunktyUstawienia>(nazwaPlikuWzaPunkt);
                    // This is the same as the non-point branch: the settings record the file
                    // they were read from.
                    ustawieniaWzaPunkt.NazwaPliku = nazwaPlikuWzaPunkt;
                    SubiektNexoDoWzaKonwerter konwerterZPunktem = new SubiektNexoDoWzaKonwerter(_windowService,_messageService);
                    return konwerterZPunktem.GetListZPunktem(_dokument, metoda, ustawieniaWzaPunkt, (KontoWza)konto);
                // Here the concrete WzA delivery service is chosen at run time, not from metoda.
                // The account must list available services and the selection settings must hold
                // mappings. The document text named by SposobDostawy is then passed to an
                // interactive picker together with those mappings.
                case MetodaEksportuEnum.WysylamZAllegro:
                    // A null DostepneUslugi list and an empty one both fail this check, because
                    // ?.Any() yields null for a null list and null != true.
                    if (((KontoWza)konto).DostepneUslugi?.Any() != true)
                    {
                        throw new KomunikatException("W koncie WZA: " + (konto).Nazwa +
                        ", które zostało wybrane do utworzenia listu, nie masz zdefiniowanych żadnych dostępnych usług dostawy.");
                    }

                    ((KontoWza)konto).DostepneUslugi.Select(x=>x.GetReferencja()).ToList();
                    var ustawieniaWzaWybor =
                             bazaUstawien.ZPliku<SubiektNexoDoWzaWyborUslugiUstawienia>(
                                            SubiektNexoDoWzaWyborUslugiUstawienia.NAZWA_PLIKU);
                    // Same null-or-empty test as above, applied to the mappings in the selection
                    // settings.
                    if (ustawieniaWzaWybor.Mapowania?.Any() != true)
                    {
                        throw new KomunikatException(
                            "W ustawieniach przetwarzania dokumentu na list Wysyłam z Allegro nie masz zdefiniowanych żadnych mapowań pozwalających na wybór uslugi WzA.");
                    }

                    // The document text picked out by the SposobDostawy setting. Wybierz receives
                    // it along with the cash-on-delivery flag, the mappings, the account's
                    // services and the account name.
                    string zrodloMapowania =
                        new AtrybutySubiektNexoService().GetTekst(_dokument, ustawieniaWzaWybor.SposobDostawy);
                    ReferencjaUslugiDostawyWza wybranaUsluga =
                        new WyborUslugiWzaDoListu(_windowService).Wybierz(zrodloMapowania, _dokument.CzyPobraniowy, ustawieniaWzaWybor.Mapowania,
                            ((KontoWza)konto).DostepneUslugi, (konto).Nazwa);
                    // The settings file depends on the chosen service's IdUslugi, so two documents
                    // under this same method can load different settings. Wybierz must return a
                    // non-null service, because IdUslugi is read from it directly.
                    string nazwaUstawien = NazwaPlikuUstawienUslugiWzaSubiektNexo.Get(wybranaUsluga.IdUslugi);
                    SubiektNexoDoWzaPunktyUstawienia ustawienUslugi = bazaUstawien.ZPliku<SubiektNexoDoWzaPunktyUstawienia>(nazwaUstawien);


                    // Conversion reuses the point-based WzA path with metoda still set to
                    // WysylamZAllegro.
                    SubiektNexoDoWzaKonwerter konwerter = new SubiektNexoDoWzaKonwerter(_windowService,_messageService);
                    ListWza listWza = konwerter.GetListZPunktem(_dokument, metoda, ustawienUslugi, (KontoWza)konto);

                    // UstawUsluge2 runs after GetListZPunktem, so whatever it sets is applied on
                    // top of the converter's output.
                    listWza.UstawUsluge2(wybranaUsluga);
                    return listWza;
                // Follows the same steps as WysylamZAllegro. The account must have carriers and
                // the settings must have mappings. The document text chosen by SposobDostawy goes
                // to an interactive picker, and the chosen carrier's Kod selects the settings
                // file.
                case MetodaEksportuEnum.Polkurier:
                
                    var konto1 = (KontoPolkurier)konto;
                    // A null list and an empty list are both rejected, by the same ?.Any() != true
                    // test.
                    if (konto1.DostepniPrzewoznicy?.Any() != true)
                    {
                        throw new KomunikatException("W koncie POLKURIER: " + (konto).Nazwa +
                        ", które zostało wybrane do utworzenia listu, nie masz zdefiniowanych żadnych dostępnych przewoźników.");
                    }

                    // The picker receives the list built by GetPrzewoznicy, not
                    // DostepniPrzewoznicy itself.
                    var przewoznicy = konto1.GetPrzewoznicy();

                    var ustawieniaPolkurierWybor =
                             bazaUstawien.ZPliku<SubiektNexoDoPolkurierWyborUslugiUstawienia>(
                                 SubiektNexoDoPolkurierWyborUslugiUstawienia.NAZWA_PLIKU);
                    // Without any mappings, the run stops here with a user-facing message before
                    // any picker is shown.
                    if (ustawieniaPolkurierWybor.Mapowania?.Any() != true)
                    {
                        throw new KomunikatException(
                            "W ustawieniach przetwarzania dokumentu na list POLKURIERnie masz zdefiniowanych żadnych mapowań pozwalających na wybór przewoźnika Polkurier.");
                    }

                    string zrodloMapowaniaPolkurier = new AtrybutySubiektNexoService().GetTekst(_dokument, ustawieniaPolkurierWybor.SposobDostawy);
                    var wyborKodNazwaDoListu = new WyborKodNazwaDoListu(_windowService);
                    var wybranyPrzewoznik = wyborKodNazwaDoListu
                            .Wybierz(zrodloMapowaniaPolkurier, 
                                ustawieniaPolkurierWybor.Mapowania, 
                                przewoznicy,
                                "konto dostępowe POLKURIER " + (konto).Nazwa, 
                                "POLKURIER");
                    // There is one settings file per carrier code. wybranyPrzewoznik must be
                    // non-null, because its Kod is read directly.
                    string nazwaUstawienPlikuPolkurier = NazwaPlikuUstawienPolkurierSubiektNexo.Get(wybranyPrzewoznik.Kod);
                    SubiektNexoDoPolkurierUstawienia ustawieniaPolkurier = bazaUstawien.ZPliku<SubiektNexoDoPolkurierUstawienia>(nazwaUstawienPlikuPolkurier);
                    // The Polkurier converter is an instance type created for each call, and it
                    // receives both the typed account and the chosen carrier.
                    SubiektNexoDoPolkurier konwerterPolkurier = new SubiektNexoDoPolkurier();
                    return konwerterPolkurier.Get(_dokument, ustawieniaPolkurier, konto1, wybranyPrzewoznik );

                // Any method value not listed in this switch ends here, including values that the
                // other GetList... methods handle, such as FedEx or Ups.
                default: throw new NotImplementedException($"Brak metody konwersji dokumentu subiekta nexo na metodę {metoda}");
            }
        }

        /// <summary>
        /// Handles the postal methods with a chain of equality tests, each returning as soon as one
        /// matches. No method value appears in more than one test, so the order of the tests does
        /// not change the result. Settings come from the file base passed in, except in branches
        /// that call static Odczytaj helpers.
        /// </summary>
        public PrzesylkaType GetListPoczty(
            MetodaEksportuEnum metoda,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IPocztaWyszukiwaniePlacowek punktyOdbioru,
            KontoPocztyPolskiej konto)
        {
            // Each Allegro branch loads two settings files: one specific to its service, plus the
            // shared SubiektNexoDoAllegroPocztaUstawienia file, which is read again in every
            // branch.
            if (metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona)
            {
                SubiektNexoDoAllegroPoleconaUstawienia ustawieniaLitera = 
                    bazaUstawienPlikowych.ZPliku<SubiektNexoDoAllegroPoleconaUstawienia>(SubiektNexoDoAllegroPoleconaUstawienia.NAZWA_PLIKU);
                SubiektNexoDoAllegroPocztaUstawienia ustawieniaPoczta =
                    bazaUstawienPlikowych.ZPliku<SubiektNexoDoAllegroPocztaUstawienia>(SubiektNexoDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektNexoDoAllegroPolecona.Go(_dokument,set: ustawieniaLitera, setAllegro: ustawieniaPoczta);
            }
            // Besides both settings objects, this converter also gets the pickup-point search and
            // the postal account.
            if (metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
            {
                SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia ustawieniaOdbiorWPunkcie =
                    bazaUstawienPlikowych.ZPliku<SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia>(SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia.NAZWA_PLIKU);
                SubiektNexoDoAllegroPocztaUstawienia ustawieniaPoczta =
                    bazaUstawienPlikowych.ZPliku<SubiektNexoDoAllegroPocztaUstawienia>(SubiektNexoDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektNexoDoAllegroPocztaOdbiorWPunkcie.Go(_dokument,set: ustawieniaOdbiorWPunkcie,
                        setAllegro: ustawieniaPoczta, placowki: punktyOdbioru, konto: konto);
            }

            if (metoda == MetodaEksportuEnum.AllegroValroviaKurier48)
            {
                SubiektNexoDoAllegroValrovia48Ustawienia ustawieniaValrovia48 =
                    bazaUstawienPlikowych.ZPliku<SubiektNexoDoAllegroValrovia48Ustawienia>(SubiektNexoDoAllegroValrovia48Ustawienia.NAZWA_PLIKU);
                SubiektNexoDoAllegroPocztaUstawienia ustawieniaPoczta =
                    bazaUstawienPlikowych.ZPliku<SubiektNexoDoAllegroPocztaUstawienia>(SubiektNexoDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektNexoDoAllegroValrovia48.Go(_dokument, set: ustawieniaValrovia48,
                        setAllegro: ustawieniaPoczta, placowki: punktyOdbioru, konto: konto);
            }
            // Unlike the other Allegro branches, the settings file name here is a literal, and the
            // shared settings go to the parameter named ustAllegro rather than setAllegro.
            if (metoda == MetodaEksportuEnum.AllegroValroviaKurier24)
            {
                SubiektNexoDoAllegroValrovia24Ustawienia ustawieniaValrovia24 =
                    bazaUstawienPlikowych.ZPliku<SubiektNexoDoAllegroValrovia24Ustawienia>("subiekt_nexo_allegroValrovia24_ustawienia.xml");
                SubiektNexoDoAllegroPocztaUstawienia ustawieniaPoczta =
                    bazaUstawienPlikowych.ZPliku<SubiektNexoDoAllegroPocztaUstawienia>(SubiektNexoDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektNexoDoAllegroValrovia24.Go(_dokument, set: ustawieniaValrovia24,
                        ustAllegro: ustawieniaPoczta, placowki: punktyOdbioru, konto: konto);
            }
            // Settings come from UstawieniaDokumentSnDoBiznesowa.Odczytaj, not from
            // bazaUstawienPlikowych; pickup points and the account are passed on.
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                return DokumentDoPrzesylkaBiznesowaKonwerter.Go(_dokument,
                    set: UstawieniaDokumentSnDoBiznesowa.Odczytaj(), placowki: punktyOdbioru,
                    konto: konto);
            }
           
            // Priority registered letters pass czyPriorytetowa true to the converter; its settings
            // come from the static Odczytaj helper.
            if (metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
            {
                return DokumentSnDoPrzesylkaPoleconaKonwerter.Go(_dokument,set: UstawieniaDokumentSnDoPolecona.Odczytaj(), czyPriorytetowa: true);
            }
            // This is the same converter and settings as registered letters, sent as economic
            // (not priority).
            if (metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny)
            {
                return DokumentSnDoPrzesylkaPoleconaKonwerter.Go(_dokument,
                    set: UstawieniaDokumentSnDoPolecona.Odczytaj(), czyPriorytetowa: false);
            }
            
            // The settings file name is a literal here, and the converter also receives the
            // pickup-point search and the account.
            if (metoda == MetodaEksportuEnum.PocztaValrovia)
            {
                UstawieniaDokumentSnDoUslugaKurierska ustawienia =
                    bazaUstawienPlikowych.ZPliku<UstawieniaDokumentSnDoUslugaKurierska>("subiekt_nexo_poczta_usl_kurierska_ustawienia.xml");
                return DokumentSnDoUslugaKurierska.Go(_dokument,set: ustawienia, placowki: punktyOdbioru, konto: konto);
            }

            // Kurier2021 has its own settings type and converter, separate from the PocztaValrovia
            // branch above.
            if (metoda == MetodaEksportuEnum.PocztaValroviaKurier2021)
            {
                DokumentSnDoValroviaKurier2021Ustawienia ustawienia =
                    bazaUstawienPlikowych.ZPliku<DokumentSnDoValroviaKurier2021Ustawienia>(DokumentSnDoValroviaKurier2021Ustawienia.NAZWA_PLIKU);
                return DokumentSnDoValroviaKurier2021.Go(dokument: _dokument, ustawienia: ustawienia,
                        placowki: punktyOdbioru,konto: konto);

            }
            // Pallet shipments get the account but not the pickup-point search.
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaPaletowa)
            {
                DokumentSnDoPrzesylkaPaletowaUstawienia ustawienia =
                    bazaUstawienPlikowych.ZPliku<DokumentSnDoPrzesylkaPaletowaUstawienia>(
                        DokumentSnDoPrzesylkaPaletowaUstawienia.NAZWA_PLIKU);
                return DokumentSnDoPrzesylkaPaletowa.Konwertuj(dokument: _dokument,ustawienia: ustawienia, konto: konto);
            }

            if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna
                || metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
            {
                // Both unregistered domestic methods share one converter and settings file; the
                // priority method is sent as priority, the economic one as economic.
                var pickpack = (metoda== MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna);
                DokumentSnDoNierejestrowanaKrajowaUstawienia ustawienia =
                    bazaUstawienPlikowych.ZPliku<DokumentSnDoNierejestrowanaKrajowaUstawienia>(
                        DokumentSnDoNierejestrowanaKrajowaUstawienia.NAZWA_PLIKU);
                // Worked case: PocztaNierejestrowanaKrajowaPriorytetowa gives pickpack false, so
                // czyPriorytetowa is true. PocztaNierejestrowanaKrajowaEkonomiczna gives pickpack
                // true, so czyPriorytetowa is false.
                return DokumentSnDoNierejestrowanaKrajowaKonwerter.Go(dokument: _dokument, ustawienia: ustawienia,
                    czyPriorytetowa: !pickpack);
            }
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona)
            {
                // Settings come from the static Odczytaj helper, and no account or pickup points
                // are passed.
                return DokumentSnDoFirmowaPolecona.Go(dokument: _dokument, set: UstawieniaDokumentSnDoFirmowaPolecona.Odczytaj());

            }
            // Only the document is passed; no settings are loaded for this method.
            if (metoda == MetodaEksportuEnum.PocztaPaczkaMini)
            {
                return DokumentDoPaczkaMini.Konwertuj(paczka: _dokument);
            }

            // Both foreign methods share one settings file. metoda is forwarded so the converter
            // knows which of the two was asked for.
            if (metoda == MetodaEksportuEnum.PocztaGlobalExpres 
                || metoda == MetodaEksportuEnum.PocztaZagranicznaPolecona)
            {
                UstawieniaDokumentSnDoPaczkaZagraniczna ustawienia =
                    bazaUstawienPlikowych.ZPliku<UstawieniaDokumentSnDoPaczkaZagraniczna>(UstawieniaDokumentSnDoPaczkaZagraniczna.NAZWA_PLIKU);
                return DokumentSnDoPaczkaZagraniczna.Konwertuj(dokument: _dokument, ustawienia: ustawienia,metoda: metoda);
            }
            // Reached by any method value that none of the tests above matched; the message names
            // that value.
            throw new NotImplementedException("Brak obsługi metody: " + metoda);
        }

        /// <summary>
        /// Only MetodaEksportuEnum.FedEx is handled, with settings from the static Odczytaj helper.
        /// Any other value throws with the method named in the message.
        /// </summary>
        public RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            if (metoda == MetodaEksportuEnum.FedEx)
            {
                return DokumentDoListFedExKonwerter.Konwertruj(dokument: _dokument, ustawienia: UstawieniaDokumentSnDoFedEx.Odczytaj(), konto: konto);
            }

            throw new NotImplementedException(string.Format("Nieprawidłowa metoda eksportu: {0}", metoda));
        }

        /// <summary>
        /// Gives the same conversion for every metoda value. The sender location is passed straight
        /// to the converter, with settings from SubiektNexoDoInpostKurierUstawienia.Odczytaj.
        /// </summary>
        public ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawcy)
        {
            return SubiektNexoDoInpostKurier.Konwertuj(_dokument, SubiektNexoDoInpostKurierUstawienia.Odczytaj(), daneNadawcy);
        }

        /// <summary>
        /// The ShipX courier and Paczkomaty branches use static Odczytaj settings; the Paczkomaty
        /// branch reads the same settings type as GetListPaczkomat. The three Allegro InPost
        /// methods share one settings file from the base passed in, and they forward metoda to the
        /// converter.
        /// </summary>
        public ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora)
        {
            if (metoda == MetodaEksportuEnum.InPostShipXKurier)
            {
                return SubiektNexoDoInPostKurierShipx.Konwertuj(_dokument, SubiektNexoDoInpostKurierUstawienia.Odczytaj(), konto);
            }
            if (metoda == MetodaEksportuEnum.InPostShipXPaczkomaty)
            {
                return SubiektNexoDoPaczkomatyShipx.Konwertuj(_dokument, SubiektNexoDoPaczkomatyUstawienia.Odczytaj(), konto);
            }
            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty || metoda == MetodaEksportuEnum.InPostShipXAllegroKurier || metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony)
            {
                SubiektNexoDoAllegroInPostUstawienia ustawienia = bazaUstawien.ZPliku<SubiektNexoDoAllegroInPostUstawienia>(SubiektNexoDoAllegroInPostUstawienia.NAZWA_PLIKU);
                return SubiektNexoDoAllegroInPostShipx.Konwertuj(_dokument, konto, ustawienia, metoda);
            }
            throw new NotImplementedException();
        }

        public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Accepts the same three Allegro InPost methods as GetListInPostShipX, but uses another
        /// converter, SubiektNexoDoAllegroInPost, and a KontoPaczkomaty account. Which of the two
        /// methods runs for those values depends on the caller.
        /// </summary>
        public ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy, IBazaUstawienPlikowych bazaUstawienPlikowych, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            if (metoda == MetodaEksportuEnum.Paczkomaty)
            {
                // The plain Paczkomaty method reads its settings with the static Odczytaj helper,
                // and the sender account goes to the converter.
                return SubiektNexoDoPaczkomaty.Konwertuj(_dokument, SubiektNexoDoPaczkomatyUstawienia.Odczytaj(), daneNadawcy);
            }
            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty || metoda == MetodaEksportuEnum.InPostShipXAllegroKurier || metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony)
            {
                SubiektNexoDoAllegroInPostUstawienia ustawienia = bazaUstawienPlikowych.ZPliku<SubiektNexoDoAllegroInPostUstawienia>(SubiektNexoDoAllegroInPostUstawienia.NAZWA_PLIKU);
                return SubiektNexoDoAllegroInPost.Konwertuj(_dokument, daneNadawcy, ustawienia, metoda);
            }
            throw new NotImplementedException(string.Format("Brak konwertera dla metody: {0}", metoda));
        }

        /// <summary>
        /// Settings are read from the database-backed _bazaUstawien field, not the bazaUstawien
        /// parameter, and they fall back to a new default object when none is stored.
        /// </summary>
        public ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
        {
            var ustawienia = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoSuus)?.Dekoduj<SubiektNexoDoSuusUstawienia>()
                                               ?? new SubiektNexoDoSuusUstawienia();
            return SubiektNexoDoSuus.Konwertuj(_dokument, ustawienia, konto);
        }

        public ListRhenus GetListRhenus()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Settings come from SubiektNexoDoDhlUstawienia.Odczytaj, and the result does not vary
        /// with metoda; Dhl24Zwrot return labels are built in GetList instead.
        /// </summary>
        public ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza)
        {
            return SubiektNexoDoDhl.Konwertuj(_dokument, SubiektNexoDoDhlUstawienia.Odczytaj(), konto);
        }

        public ListDhlParcelShop GetListDhlParcelShop(
            MetodaEksportuEnum metoda,
            KontoDhlParcelShop konto,
            IBazaUstawienPlikowych bazaUstawien)
        {
            // Unlike GetListDhl24, this reads its settings by file name from the file base passed
            // in.
            var ustawienie = bazaUstawien.ZPliku<SubiektNexoDoDhlParcelShopUstawienia>(SubiektNexoDoDhlParcelShopUstawienia.NAZWA_PLIKU);
            return SubiektNexoDoDhlParcelShop.Konwertuj(_dokument, ustawienie,konto);
        }

        public ListGlsCz GetListGlsCz(KontoGlsCz konto)
        {
            throw new NotImplementedException();
        }

        public ListOmnisell GetListOmnisell(KontoOmnisell konto)
        {
            // Settings come from the static Odczytaj helper, and the typed account is passed
            // straight through.
            return SubiektNexoDoOmnisell.Konwertuj(_dokument, SubiektNexoDoOmnisellUstawienia.Odczytaj(), konto);
        }

        /// <summary>
        /// Only Ups is handled. The error message includes this.ToString(), which returns the full
        /// type name because the class does not override it.
        /// </summary>
        public ListUps GetListUps(KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
        {
            if (metoda == MetodaEksportuEnum.Ups)
            {
                return SubiektNexoDoUps.Konwertuj(_dokument, SubiektNexoDoUpsUstawienia.Odczytaj(), konto);
            }
            throw new NotImplementedException(string.Format("Brak konwersji z {0} do: {1}", this.ToString(), metoda));
        }

        /// <summary>
        /// Every method value is forwarded to the converter together with settings from Odczytaj;
        /// no value is rejected here.
        /// </summary>
        public ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto)
        {
            return SubiektNexoDoApaczka.Go(dokument: _dokument, ustawienia: SubiektNexoDoApaczkaUstawienia.Odczytaj(),
                konto: konto, metoda: metoda);
        }

        /// <summary>
        /// Geis and GeisCargo have separate converters and settings types, and both converters also
        /// receive metoda. Any other value throws.
        /// </summary>
        public ListGeis GetListGeis(MetodaEksportuEnum metoda, KontoGeis konto)
        {
            if (metoda == MetodaEksportuEnum.Geis)
            {
                return SubiektNexoDoGeis.Konwetuj(dokument: _dokument, ustawienia: SubiektNexoDoGeisUstawienia.Odczytaj(), konto: konto, metoda: metoda);
            }

            if (metoda == MetodaEksportuEnum.GeisCargo)
            {
                return SubiektNexoDoGeisCargo.Konwetuj(dokument: _dokument, ustawienia: SubiektNexoDoGeisCargoUstawienia.Odczytaj(), konto: konto, metoda: metoda);
            }
            throw new NotImplementedException(string.Format("Nie można utworzyć listu GEIS z Subiekta nexo dla metody: {0}", metoda));
        }

        public ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto)
        {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// Passes the document's own text for method selection straight through.
        /// </summary>
        public string GetDaneDoWyboruMetody()
        {
            return _dokument.GetDaneDoWyboruMetody();
        }

        /// <summary>
        /// Delegates to AtrybutyWarunkoweSubiektNexoService, with the database-backed settings base
        /// and the wrapped document, and returns that service's list for the given method.
        /// </summary>
        public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
        {
            return new AtrybutyWarunkoweSubiektNexoService().WybierzKontaDlaMetody(metoda, _bazaUstawien, _dokument);
        }
        
        public string GetIdKontaAllegro()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Exposes the document that was passed to the constructor.
        /// </summary>
        public DokumentSubiektNexo GetDokument()
        {
            return _dokument;
        }
    }
}
