/*
 * Routes a request to prepare a shipment with labels to the exporter for its carrier and returns
 * that exporter's result. The single public method reads the target export method and carrier
 * account guid from the determined parameters. It throws if the method is not among those
 * available for the Etykietator source. Otherwise it picks a branch by the carrier interface or by
 * the exact method, builds that carrier's BezView object, and builds or calls the exporter with
 * the injected dependencies. Nothing is kept between calls apart from the readonly dependencies
 * set in the constructor.
 */
using System;
using System.Linq;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.Etykietator.EKSPORTERY;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.GEIS.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator
{
    /// <summary>
    /// Apart from the dependencies it receives, an instance keeps no state. Each call builds its
    /// own exporter objects, so one instance can serve repeated calls.
    /// </summary>
    public class EksportZEtykietatora : IEksportPrzesylkiZEtykietatora
    {
        private readonly IBazaUstawien _ustawienia;
        private readonly IHistoriaDodajList _historiaListow;
        private readonly IHistoriaSlownikKrajow _sloKrajow;
        /// <summary>
        /// The two IBazaUstawienPlikowych stores have the same type but different consumers. This
        /// one feeds eNadawca, Eurohermes, GLS HU, GLS DE, Packeta (including its print settings)
        /// and ShipX, while _bazaUstawienPlikowychPP goes only to Post International.
        /// </summary>
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowychEtykietatora;
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowychPP;
        /// <summary>
        /// Used only as the store behind the PunktyOdbioruBezView passed to the eNadawca exporter.
        /// </summary>
        private readonly HISTORIA.IPocztaWyszukiwaniePlacowek _placowkiPoczty;
        /// <summary>
        /// Used only by the Ruch branch's DoRuchPwrBezView.
        /// </summary>
        private readonly PRZEWOZNIK.RUCH.INTERFEJSY.ILokalizacjeRuch _lokalizacjeRuch;
        /// <summary>
        /// Passed to every exporter except the InPost Paczkomaty one, which is called without it.
        /// </summary>
        private readonly IZapisywanieDanychListu _zapisywarka;
        /// <summary>
        /// Used only to build the HistoriaAllegro used by the WysylamZAllegro branch.
        /// </summary>
        private readonly IHistoriaOgolna _historiaOgolna;
        /// <summary>
        /// Read by MapowanieRodzajuOpakowaniaFactory in several branches, and directly for the
        /// Raben Incoterms and goods-type dictionaries.
        /// </summary>
        private readonly ModelSTD.HISTORIA.INTERFEJSY.IHistoriaSlownikiOdczyt _slowniki;
        /// <summary>
        /// Used only by the UPS branch, where it goes into DoUpsBezView.
        /// </summary>
        private readonly PRZEWOZNIK.UPS.INTERFEJSY.IUpsBazaTokenow _bazaTokenowUps;

        /// <summary>
        /// The fourth and seventh parameters share a type and are told apart only by position. The
        /// fourth becomes _bazaUstawienPlikowychEtykietatora and the seventh
        /// _bazaUstawienPlikowychPP, so swapping them at a call site still compiles but gives each
        /// exporter the other store.
        /// </summary>
        public EksportZEtykietatora(IBazaUstawien ustawienia, IHistoriaDodajList historiaListow,
            IHistoriaSlownikKrajow sloKrajow, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych,
            HISTORIA.IPocztaWyszukiwaniePlacowek placowkiPoczty,
            PRZEWOZNIK.RUCH.INTERFEJSY.ILokalizacjeRuch lokalizacjeRuch,
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowychPP,
            IZapisywanieDanychListu zapisywarka, IHistoriaOgolna historiaOgolna,
            ModelSTD.HISTORIA.INTERFEJSY.IHistoriaSlownikiOdczyt slowniki,
            PRZEWOZNIK.UPS.INTERFEJSY.IUpsBazaTokenow bazaTokenowUps)
        {
            // Each dependency is null-checked here, so a missing one fails when the object is
            // built. Without this it would fail only later, inside whichever carrier branch first
            // uses it, which may be a rarely taken branch.
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _historiaListow = historiaListow ?? throw new ArgumentNullException(nameof(historiaListow));
            _sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
            _bazaUstawienPlikowychEtykietatora = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _placowkiPoczty = placowkiPoczty ?? throw new ArgumentNullException(nameof(placowkiPoczty));
            _lokalizacjeRuch = lokalizacjeRuch ?? throw new ArgumentNullException(nameof(lokalizacjeRuch));
            _bazaUstawienPlikowychPP = bazaUstawienPlikowychPP ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowychPP));
            _zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
            _historiaOgolna = historiaOgolna ?? throw new ArgumentNullException(nameof(historiaOgolna));
            _slowniki = slowniki ?? throw new ArgumentNullException(nameof(slowniki));
            _bazaTokenowUps = bazaTokenowUps ?? throw new ArgumentNullException(nameof(bazaTokenowUps));
        }

        /// <summary>
        /// Branches are tested top to bottom and the first match returns. Most branches are chosen
        /// by the method's carrier interface (method.Interfejs); Geis, Suus and Ups are chosen by
        /// the metoda value itself.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami PrzygotujListZEtykietami(OdczytaneParametryStaleZeZrodla parametry,
            DoceloweParametryListu wyznaczone, IZawartoscPola pola)
        {
            // metoda selects the branch and is also passed on, because several exporters serve
            // more than one method. guid is handed unchanged to every exporter.
            var metoda = wyznaczone.DocelowaMetodaEksportu;
            var guid = wyznaczone.DoceloweGuidKontaPrzewoznika;

            // These three objects are new for each call and go to whichever exporter runs.
            // wybiorca reaches every exporter, and bledy reaches all but the InPost WebTrucker and
            // Swiat Przesylek ones. services goes into most BezView constructors; the eNadawca,
            // GLS PL, GLS HU, InPost WebTrucker, InPost Paczkomaty and Swiat Przesylek adapters
            // are built without it.
            var wybiorca = new WyborKontaBezView();
            var bledy = new BledyPrzetwarzaniaKontener();
            var services = new ObslugaBledowKonwersji();

            // Only methods available for the Etykietator source are searched. FirstOrDefault takes
            // the first entry whose Metoda matches and returns null when none does, for example
            // for a metoda offered only to another source. The check below turns that null into an
            // exception before any exporter is built.
            var dostepneMetody = MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.Etykietator);
            var method = dostepneMetody.FirstOrDefault(x => x.Metoda == metoda);

            if (method == null)
            {
                throw new Exception($"Metoda {metoda} nie jest dostępna.");
            }

            // The eNadawca exporter is called statically. Its pickup-point lookups come from the
            // PunktyOdbioruBezView wrapped around _placowkiPoczty.
            if (method.Interfejs == InterfejsPrzewoznika.ElektronicznyNadawca)
            {
                return DoENadawcy.Eksportuj(parametry, metoda, guid, _ustawienia, _historiaListow, _sloKrajow,
                    new DoENadawcyBezView(), wybiorca, pola, new PunktyOdbioruBezView(_placowkiPoczty), bledy, _zapisywarka,
                    _bazaUstawienPlikowychEtykietatora);
            }

            if (method.Interfejs == InterfejsPrzewoznika.CzechLogistic)
            {
                // Within Czech Logistic, CzechLogisticEMag uses the EMag exporter, which takes no
                // delivery-method id. Every other Czech Logistic method goes to the standard
                // exporter and does pass IdSposobuDostawyPrzewoznika.
                if (metoda == MetodaEksportuEnum.CzechLogisticEMag)
                {
                    var doCzechLogisticEMagBezView = new DoCzechLogisticEMagBezView(services);
                    var doCzechLogisticEMag = new DoCzechLogisticEMag(_ustawienia, _historiaListow, doCzechLogisticEMagBezView, wybiorca, _sloKrajow, pola, bledy, _zapisywarka);
                    return doCzechLogisticEMag.Eksportuj(parametry, metoda, guid);
                }
                else
                {
                    var doCzechLogisticBezView = new DoCzechLogisticBezView(services);
                    var doCzechLogistic = new DoCzechLogistic(_ustawienia, _historiaListow, doCzechLogisticBezView, wybiorca, _sloKrajow, pola, bledy, _zapisywarka);
                    return doCzechLogistic.Eksportuj(parametry, metoda, wyznaczone.IdSposobuDostawyPrzewoznika, guid);
                }
            }

            // Like the standard Czech Logistic exporter, Olza receives the carrier's
            // delivery-method id from wyznaczone in addition to metoda and guid.
            if (method.Interfejs == InterfejsPrzewoznika.OlzaLogistic)
            {
                var doOlzaLogisticBezView = new DoOlzaLogisticBezView(services);
                var doOlzaLogistic = new DoOlzaLogistic(_ustawienia, _historiaListow, doOlzaLogisticBezView, wybiorca, _sloKrajow, pola, bledy, _zapisywarka);
                return doOlzaLogistic.Eksportuj(parametry, metoda, wyznaczone.IdSposobuDostawyPrzewoznika, guid);
            }

            // The packaging-type mapping is rebuilt from the profile settings and dictionaries on
            // each call. The DHL, Pharmalink, Raben, Schenker, UPS and WysylamZAllegro branches
            // build it the same way.
            if (method.Interfejs == InterfejsPrzewoznika.Dhl)
            {
                var dhl = new DoDhl24BezView(services);
                var mapowanieRodzajuOpakowania = MapowanieRodzajuOpakowaniaFactory.Get(_ustawienia, _slowniki);
                return new DoDhl24(_ustawienia, _historiaListow, pola, dhl, wybiorca, _sloKrajow, _zapisywarka, mapowanieRodzajuOpakowania).Eksportuj(parametry, metoda, guid, bledy);
            }

            // Called statically. Note that bledy comes before pola in this argument list, unlike
            // the FedEx and Ruch calls.
            if (method.Interfejs == InterfejsPrzewoznika.Dpd)
            {
                IDpd doDpdApiBezView = new DoDpdApiBezView(services);
                return
                    DoDpdWebApi.Eksportuj(parametry, metoda, guid, _ustawienia, _historiaListow, doDpdApiBezView, wybiorca, _sloKrajow, bledy, pola,
                        _zapisywarka);
            }
            if (method.Interfejs == InterfejsPrzewoznika.Eurohermes)
            {
                IEurohermesZEtykietatora doEurohermesBezView = new DoEurohermesBezView(services);
                return DoEurohermes.Przygotuj(parametry, metoda, guid, _ustawienia, _historiaListow, doEurohermesBezView, wybiorca, pola,
                    _sloKrajow, _bazaUstawienPlikowychEtykietatora, bledy, _zapisywarka);
            }
            if (method.Interfejs == InterfejsPrzewoznika.FedEx)
            {
                IFedexZEtykietatora doFedExBezView = new DoFedExBezView(services);
                return DoFedEx.Eksportuj(parametry, metoda, guid, _ustawienia, _historiaListow, pola, doFedExBezView, wybiorca,
                    _sloKrajow, bledy, _zapisywarka);
            }
            // Branches are tested in order, so this exact-method check only sees Geis if its
            // Interfejs matched none of the interface branches above.
            if (metoda == MetodaEksportuEnum.Geis)
            {
                IGeisZEtykietatora doGeisBezView = new DoGeisBezView(services);
                return new DoGeis(_ustawienia, _historiaListow, pola, doGeisBezView, wybiorca, _sloKrajow, _zapisywarka).Eksportuj(parametry,
                    metoda,
                    guid, bledy);
            }
            // Unlike most adapters, DoGlsPlBezView is built without the conversion-error service.
            if (method.Interfejs == InterfejsPrzewoznika.Gls)
            {
                IGlsZEtykietatora doGlsPlBezView = new DoGlsPlBezView();
                return DoGlsPl.Eksportuj(parametry, metoda, guid, _ustawienia, _historiaListow, doGlsPlBezView, wybiorca, _sloKrajow, pola,
                    bledy, _zapisywarka);
            }
            // The GLS HU methods (Hungary, Romania, Slovakia) share one exporter, which receives the
            // metoda and decides how to treat each one.
            if (method.Interfejs == InterfejsPrzewoznika.GlsHuMyGls)
            {
                var doGlsHuBezView = new DoGlsHuBezView();
                return new DoGlsHu(_ustawienia, _historiaListow, doGlsHuBezView, wybiorca, _sloKrajow, pola, bledy, _bazaUstawienPlikowychEtykietatora,
                    _zapisywarka).Eksportuj(parametry, metoda, guid);
            }
            if (method.Interfejs == InterfejsPrzewoznika.GlsDe)
            {
                var doGlsDeBezView = new DoGlsDeBezView(services);
                return new DoGlsDe(_ustawienia, _historiaListow, doGlsDeBezView, wybiorca, _sloKrajow, pola, bledy, _bazaUstawienPlikowychEtykietatora,
                    _zapisywarka).Eksportuj(parametry, metoda, guid);
            }

            // The two InPost branches call different static methods on DoInPost. WebTrucker
            // receives _sloKrajow and _zapisywarka but not pola or bledy.
            if (method.Interfejs == InterfejsPrzewoznika.InPostWebTrucker)
            {
                IWebTruckerZEtykietatora doInPostWebTruckerBezView = new DoInPostWebTruckerBezView();
                return DoInPost.DoInPostWebTrucker(parametry, metoda, guid, _ustawienia, _historiaListow,
                    doInPostWebTruckerBezView, wybiorca, _sloKrajow, _zapisywarka);
            }
            // The Paczkomaty call receives pola and bledy but neither the country dictionary nor
            // _zapisywarka.
            if (method.Interfejs == InterfejsPrzewoznika.InPostPaczkomaty)
            {
                IPaczkomatyZEtykietatora doInPostManagerBezView = new DoInPostManagerBezView();
                return DoInPost.DoInPostManger(parametry, metoda, guid, _ustawienia, _historiaListow,
                    pola, bledy, doInPostManagerBezView, wybiorca);
            }
            // The Packeta print settings are read from the Etykietator file store, under the name
            // held in UstawieniaWydrukuPacketa.NAZWA_PLIKU, on every call before the adapter is
            // built. The adapter gets those settings, and the exporter also gets the store itself.
            if (method.Interfejs == InterfejsPrzewoznika.Packetery)
            {
                var ustawieniaWydrukuPacketa = _bazaUstawienPlikowychEtykietatora.ZPliku<UstawieniaWydrukuPacketa>(UstawieniaWydrukuPacketa.NAZWA_PLIKU);
                IPacketaZEtykietatora packeta = new DoPacketaBezView(services, ustawieniaWydrukuPacketa);
                return new DoPacketa(_ustawienia, _historiaListow, packeta, wybiorca, pola, _sloKrajow, _bazaUstawienPlikowychEtykietatora, _zapisywarka).Przygotuj(parametry, metoda,
                    guid, bledy);
            }
            // The Ruch adapter receives _lokalizacjeRuch alongside the conversion-error service.
            if (method.Interfejs == InterfejsPrzewoznika.Ruch)
            {
                PRZEWOZNIK.RUCH.IRuchZEtykietatora doRuchPwrBezView = new DoRuchPwrBezView(services, _lokalizacjeRuch);
                return DoRuchPwr.Eksportuj(parametry, metoda, guid, _ustawienia, _historiaListow, pola, doRuchPwrBezView,
                    wybiorca, _sloKrajow, bledy, _zapisywarka);
            }
            // Every ShipX variant (locker or courier, Allegro or not) goes to one
            // exporter. The exporter receives the metoda to tell the variants apart.
            if (method.Interfejs == InterfejsPrzewoznika.InPostShipX)
            {
                IInPostShipXZEtykietatora doInPostShipXBezView = new DoInPostShipXBezView(services);
                return new DoInPostShipX(_ustawienia, _historiaListow, doInPostShipXBezView, wybiorca, pola, _sloKrajow, _bazaUstawienPlikowychEtykietatora, _zapisywarka)
                    .DoShipX(parametry, metoda, guid, bledy);
            }
            if (method.Interfejs == InterfejsPrzewoznika.Pekaes)
            {
                IPekaesZEtykietatora doPekaesBezView = new DoPekaesBezView(services);
                return DoPekaes.Eksportuj(parametry, metoda, guid, _ustawienia, _historiaListow, doPekaesBezView,
                    wybiorca, _sloKrajow, pola, bledy, _zapisywarka);
            }
            // Built the same way as the DHL branch: adapter, packaging mapping, then exporter with
            // guid and bledy passed to Eksportuj.
            if (method.Interfejs == InterfejsPrzewoznika.Pharmalink)
            {
                IPharmalinkZEtykietatora doPharmalinkBezView = new DoPharmalinkBezView(services);
                var mapowanieRodzajuOpakowania = MapowanieRodzajuOpakowaniaFactory.Get(_ustawienia, _slowniki);
                return new DoPharmalink(_ustawienia,_historiaListow,pola,doPharmalinkBezView,wybiorca,_sloKrajow,_zapisywarka,mapowanieRodzajuOpakowania).Eksportuj(parametry,metoda,guid,bledy);
            }
            // The six Post International methods share one exporter.
            if (method.Interfejs == InterfejsPrzewoznika.PostInternational)
            {
                // Only this exporter receives _bazaUstawienPlikowychPP rather than the Etykietator
                // file store.
                IPostIntZEtykietatora doPostIntBezView = new DoPostIntBezView(services);
                return DoPostInt.Eksportuj(parametry, metoda, guid, _ustawienia, _historiaListow, pola,
                    doPostIntBezView, wybiorca, _sloKrajow, bledy, _bazaUstawienPlikowychPP, _zapisywarka);
            }
            if (method.Interfejs == InterfejsPrzewoznika.Raben)
            {
                // Raben needs three extra inputs, all read from the current profile and
                // dictionaries before the exporter is built: the saved packaging dictionary, the
                // Incoterms codes and the goods types.
                var opakowaniaRaben = _ustawienia.PobierzUstawienieAktualnegoProfilu<SlownikOpakowanRaben>(RodzajUstawienia.RabenSlownikOpakowan);
                // GetNazwaOpis is applied to the raw dictionary values read from _slowniki. The
                // Incoterms and goods-type lists are built the same way from two different
                // predefined dictionaries.
                var kodyIncotermsRaben = SlownikiHelpers.GetNazwaOpis(_slowniki.PobierzWartosciSlownikowe(SlownikDefionowany.IncotermsRaben));
                var typyTowaruRaben = SlownikiHelpers.GetNazwaOpis(_slowniki.PobierzWartosciSlownikowe(SlownikDefionowany.TypTowaruRaben));

                var mapowanieRodzajuOpakowania = MapowanieRodzajuOpakowaniaFactory.Get(_ustawienia, _slowniki);
                var doRabenBezView = new DoRabenBezView(services);
                return new DoRaben(_ustawienia, _historiaListow, pola, doRabenBezView, wybiorca, _sloKrajow, _zapisywarka, mapowanieRodzajuOpakowania, opakowaniaRaben, kodyIncotermsRaben, typyTowaruRaben).Eksportuj(parametry, metoda, guid, bledy);
            }
            if (method.Interfejs == InterfejsPrzewoznika.Schenker)
            {
                // .Opakowania is read straight from the profile setting, so this branch needs that
                // setting to be present; a null result would throw here. The saved packagings go
                // to the adapter, not to the exporter.
                var opakowaniaSchenker = _ustawienia.PobierzUstawienieAktualnegoProfilu<ZapisaneOpakowaniaSchenker>(RodzajUstawienia.SchenkerOpakowania).Opakowania;
                var mapowanieRodzajuOpakowania = MapowanieRodzajuOpakowaniaFactory.Get(_ustawienia, _slowniki);

                ISchenkerZEtykietatora doSchenkerBezView = new DoSchenkerBezView(services, opakowaniaSchenker);
                return new DoSchenker(_ustawienia, _historiaListow, pola, doSchenkerBezView, wybiorca, _sloKrajow, _zapisywarka, mapowanieRodzajuOpakowania).Eksportuj(parametry, metoda, guid, bledy);
            }
            // Another exact-method check, reached only if Suus matched none of the interface
            // branches above.
            if (metoda == MetodaEksportuEnum.Suus)
            {
                ISuusZEtykietatora doSuusBezView = new DoSuusBezView(services);
                return new DoSuus(_ustawienia, _historiaListow, pola, doSuusBezView, wybiorca, _sloKrajow, _zapisywarka).Eksportuj(parametry, metoda, guid, bledy);
            }
            if (method.Interfejs == InterfejsPrzewoznika.SwiatPrzesylek)
            {
                // The Swiat Przesylek API object is built without the conversion-error service.
                // The exporter gets neither pola nor bledy.
                ISwiatPrzesylek api = new DoSwiatPrzesylekApi();
                return DoSwiatPrzesylek.Eksportuj(parametry, metoda, guid, _ustawienia, _historiaListow, api,
                    wybiorca, _sloKrajow, _zapisywarka);
            }
            if (metoda == MetodaEksportuEnum.Ups)
            {
                // UPS is matched by exact method like Geis and Suus. Its adapter also receives the
                // UPS token store.
                IUpsZEtykietatora doUpsBezView = new DoUpsBezView(services, _bazaTokenowUps);
                var mapowanieRodzajuOpakowaniaService = MapowanieRodzajuOpakowaniaFactory.Get(_ustawienia, _slowniki);
                return DoUps.Eksportuj(parametry, metoda, guid, _ustawienia, _historiaListow, doUpsBezView, wybiorca, _zapisywarka, pola, bledy, mapowanieRodzajuOpakowaniaService);
            }
            if (method.Interfejs == InterfejsPrzewoznika.WysylamZAllegro)
            {
                // One HistoriaAllegro over _historiaOgolna is passed to DoWzaBezView for two
                // constructor parameters, so both roles share the same object.
                var historiaAllegro = new HistoriaAllegro(_historiaOgolna);
                var doWzaBezView = new DoWzaBezView(services, historiaAllegro, historiaAllegro);
                var mapowanieRodzajuOpakowaniaService = MapowanieRodzajuOpakowaniaFactory.Get(_ustawienia, _slowniki);
                return new DoWza(_ustawienia, _historiaListow, doWzaBezView, wybiorca, pola, _sloKrajow, _zapisywarka, mapowanieRodzajuOpakowaniaService).Przygotuj(parametry, metoda, guid,
                    bledy);
            }

            // Reached when the method is available for the Etykietator source but no branch above
            // handles it. A method added to the available list therefore also needs a branch here,
            // or every call for it ends in this exception.
            throw new Exception($"Nie ma możliwości przygotowania listu dla metody: {metoda}");
        }
    }
}
