/*
 * Lets a user pick a contractor from the Sello contractor base and turns that choice into the
 * recipient object a chosen shipping export method expects. Wyszukaj opens a search window whose
 * view model wraps the contractor base and the country dictionary, and keeps the picked contractor
 * only when the window reports it was saved. KonwertujNaMetode then reads that stored contractor
 * and hands it to one per-carrier converter, picked by export method. The two methods share the
 * single selection field, so Wyszukaj must succeed before any conversion, or the conversion
 * throws.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SELLO.DO_APACZKA;
using DorvaTor.SELLO.DO_DHL;
using DorvaTor.SELLO.DO_DPD;
using DorvaTor.SELLO.DO_DSV;
using DorvaTor.SELLO.DO_EUROHERMES;
using DorvaTor.SELLO.DO_FEDEX;
using DorvaTor.SELLO.DO_GEIS;
using DorvaTor.SELLO.DO_GLS;
using DorvaTor.SELLO.DO_GLSCZ;
using DorvaTor.SELLO.DO_GLS_DE;
using DorvaTor.SELLO.DO_GLS_HU;
using DorvaTor.SELLO.DO_INPOST;
using DorvaTor.SELLO.DO_OMNISELL;
using DorvaTor.SELLO.DO_PACZKOMAT;
using DorvaTor.SELLO.DO_PATRON;
using DorvaTor.SELLO.DO_PEKAES;
using DorvaTor.SELLO.DO_POCZTY;
using DorvaTor.SELLO.DO_POLKURIER;
using DorvaTor.SELLO.DO_POST_INT;
using DorvaTor.SELLO.DO_RUCH;
using DorvaTor.SELLO.DO_SCHENKER;
using DorvaTor.SELLO.DO_SKYLOGISTIC;
using DorvaTor.SELLO.DO_SUUS;
using DorvaTor.SELLO.DO_UPS;
using DorvaTor.SELLO.INTERFEJSY;
using DorvaTor.SELLO.VIEW;
using System;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// Implements the generic contractor-search source interface for Sello, so callers can search
    /// and convert without knowing the carrier converters behind it.
    /// </summary>
    public class ZrodloWyszukiwaniaKontrahentaSello : IZrodloWyszukiwaniaKontrahenta
    {
        /// <summary>
        /// Used only to show the search window; the source never closes or inspects it afterwards.
        /// </summary>
        private readonly IWindowService _windowService;
        /// <summary>
        /// Passed on unchanged to every new search view model; this class never queries it
        /// directly.
        /// </summary>
        private readonly IWyszukiwanieKontrahentaSello _bazaKontrahentow;
        /// <summary>
        /// Country dictionary, likewise only forwarded to the view model.
        /// </summary>
        private readonly DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _kraje;

        /// <summary>
        /// Holds the contractor from the last saved search; null means nothing is selected, and
        /// KonwertujNaMetode refuses to run in that state.
        /// </summary>
        private WyszukiwanyKontrahentSello _wybranyKontrahent = null;

        public ZrodloWyszukiwaniaKontrahentaSello(IWindowService windowService, IWyszukiwanieKontrahentaSello bazaKontrahentow, DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow kraje)
        {
            _windowService = windowService;
            _bazaKontrahentow = bazaKontrahentow;
            _kraje = kraje;
            // Fixed display name of this source; the property has no setter, so the constructor is
            // the only place it is assigned.
            this.Nazwa = "Sello";
        }

        public string Nazwa { get; }

        /// <summary>
        /// Returns true only when the user saved a choice in the window; every other outcome
        /// returns false and leaves no selection.
        /// </summary>
        public bool Wyszukaj()
        {
            // Cleared before the window opens, so a cancelled search cannot leave the previous
            // contractor available for conversion.
            _wybranyKontrahent = null;

            // A fresh view model on every call, so no filter or selection from an earlier search
            // carries over.
            WyszukiwanieKontrahentaSelloViewModel vm = new WyszukiwanieKontrahentaSelloViewModel(_bazaKontrahentow, _kraje);
            _windowService.ShowWindow(vm, "Sello - kontrahenci");
            // Read as soon as ShowWindow returns; if the flag is false the method returns false
            // and the field stays null from the reset above.
            if (vm.CzyZapisany)
            {
                // Stores whatever the view model exposes as the chosen contractor; every converter
                // below reads this same instance.
                _wybranyKontrahent = vm.WybranyKontrahent;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns an object whose type depends on the method, so the caller must cast to the
        /// recipient type that method expects. Each case group shares one converter, for example
        /// all Poczta Polska methods map to the same postal address. A new method needs
        /// either a case here or a matching interface in the inner switch.
        /// </summary>
        public Object KonwertujNaMetode(MetodaEksportuEnum metoda)
        {
            // Guards the precondition set by Wyszukaj: calling this after a cancelled search, or
            // before any search, ends here.
            if (_wybranyKontrahent == null) throw new InvalidOperationException("Nie można skonwertować kontrahenta - brak wybranego kontrahenta");

            // Most methods are matched explicitly here; only methods with no case fall through to
            // the lookup by carrier interface in the default branch.
            switch (metoda)
            {
                // Paczkomaty and the ShipX methods use the Shipx recipient. The other InPost
                // methods are handled further down with different converters: the courier, registered
                // and Allegro ones map to a location, and the Allegro parcel-locker ones map to a
                // locker recipient.
                case MetodaEksportuEnum.Paczkomaty:
                case MetodaEksportuEnum.InPostShipXPaczkomaty:
                case MetodaEksportuEnum.InPostShipXKurier:
                case MetodaEksportuEnum.InPostShipXAllegroPaczkomaty:
                case MetodaEksportuEnum.InPostShipXAllegroPolecony:
                case MetodaEksportuEnum.InPostShipXAllegroKurier:
                    return WyszukiwanyKontrahentSelloDoOdbiorcaShipx.Konwertuj(_wybranyKontrahent);
                // Standard DPD, DPD pickup and the Allegro DPD method all share one DPD recipient
                // converter.
                case MetodaEksportuEnum.DPD:
                case MetodaEksportuEnum.DpdPickUp:
                case MetodaEksportuEnum.AllegroDpd:
                    return KontrahentSelloDoOdbiorcaDPD.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Dsv:
                    return KontrahentSelloDoOdbiorcaDsv.Konwertuj(_wybranyKontrahent);
                // Plain UPS and both access-point variants, including the Allegro one, produce the
                // same UPS recipient.
                case MetodaEksportuEnum.Ups:
                case MetodaEksportuEnum.UpsAccessPoint:
                case MetodaEksportuEnum.AllegroUpsAccessPoint:
                    return KontrahentSelloDoOdbiorcaUPS.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.FedEx:
                    return KontrahentSelloDoOdbiorcaFedex.Konwertuj(_wybranyKontrahent);
                // Besides the Poczta-prefixed methods, this group also takes the Allegro Poczta
                // Polska pickup, Allegro Valrovia courier and Allegro registered-letter methods,
                // so all of them get a postal address.
                case MetodaEksportuEnum.PocztaPoleconyEkonomiczny:
                case MetodaEksportuEnum.PocztaPoleconyPriorytetowy:
                case MetodaEksportuEnum.PocztaPrzesylkaBiznesowa:
                case MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona:
                case MetodaEksportuEnum.PocztaValrovia:
                case MetodaEksportuEnum.PocztaPaczkaMini:
                case MetodaEksportuEnum.PocztaPaczkaPocztowa:
                case MetodaEksportuEnum.PocztaZagranicznaPolecona:
                case MetodaEksportuEnum.PocztaZwyklyEkonomiczny:
                case MetodaEksportuEnum.PocztaZwyklyPriorytetowy:
                case MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny:
                case MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy:
                case MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna:
                case MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa:
                case MetodaEksportuEnum.PocztaPaczka24:
                case MetodaEksportuEnum.PocztaPaczka48:
                case MetodaEksportuEnum.PocztaPrzesylkaPaletowa:
                case MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna:
                case MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa:
                case MetodaEksportuEnum.PocztaGlobalExpres:
                case MetodaEksportuEnum.PocztaPaczkaMiniPrio:
                case MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon:
                case MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio:
                case MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie:
                case MetodaEksportuEnum.AllegroValroviaKurier48:
                case MetodaEksportuEnum.AllegroValroviaKurier24:
                case MetodaEksportuEnum.AllegroPrzesylkaPolecona:
                case MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna:
                case MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa:
                case MetodaEksportuEnum.PocztaValroviaKurier2021:
                case MetodaEksportuEnum.PocztaValroviaKurierNaDzis:
                    return KontrahentSelloDoAdresPoczty.Konwertuj(_wybranyKontrahent);
                // Every APaczka method shares one converter whatever the underlying carrier, so
                // APaczkaInPostPaczkomaty gets the APaczka recipient, not a parcel-locker one.
                case MetodaEksportuEnum.APaczkaUps:
                case MetodaEksportuEnum.APaczkaDPD:
                case MetodaEksportuEnum.APaczkaDhl:
                case MetodaEksportuEnum.APaczkaKex:
                case MetodaEksportuEnum.APaczkaFedEx:
                case MetodaEksportuEnum.APaczkaValrovia:
                case MetodaEksportuEnum.APaczkaTnt:
                case MetodaEksportuEnum.APaczkaInPostKurier:
                case MetodaEksportuEnum.APaczkaInPostPaczkomaty:
                    return KontrahentSelloDoOdbiorcaApaczka.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Geis:
                case MetodaEksportuEnum.GeisCargo:
                    return KontrahentSelloDoOdbiorcaGeis.Konwertuj(_wybranyKontrahent);
                // Both routing variants share one converter.
                case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
                case MetodaEksportuEnum.SwiatPrzesylekPreRouting:
                    return KontrahentSelloDoOdbiorcaSwiatPrzesylek.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.PaczkaWRuch:
                case MetodaEksportuEnum.PaczkaWRuchAllegro:
                    return KontrahentSelloDoOdbiorcaPWR.Konwertuj(_wybranyKontrahent);
                // The evening Allegro and return variants of DHL24 use the same converter as plain
                // DHL24.
                case MetodaEksportuEnum.Dhl24:
                case MetodaEksportuEnum.Dhl24AllegroWieczor:
                case MetodaEksportuEnum.Dhl24Zwrot:
                    return KontrahentSelloDoOdbiorcaDHL24.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.PatronService:
                    return KontrahentSelloDoOdbiorcaPatronService.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.SchenkerParcel:
                case MetodaEksportuEnum.SchenkerSystem:
                    return KontrahentSelloDoOdbiorcaSchenker.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Suus:
                    return KontrahentSelloDoOdbiorcaSuus.Konwertuj(_wybranyKontrahent);
                // Only the Omnisell DHL method is matched here; it gets the Omnisell converter,
                // not the DHL24 one.
                case MetodaEksportuEnum.OmnisellDhl:
                    return KontrahentSelloDoOdbiorcaOmnisell.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.SkyLogistic:
                    return KontrahentSelloDoOdbiorcaSkyLogistic.Konwertuj(_wybranyKontrahent);
                // Each GLS country variant has its own converter and result type; Hungary, Romania
                // and Slovakia share the Hungarian one further down.
                case MetodaEksportuEnum.Gls:
                    return KontrahentSelloDoAdresZKontaktemGls.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.GlsCz:
                    return KontrahentSelloDoKontrahentGlsCz.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.GlsDe:
                    return KontrahentSelloDoAdresGlsDe.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Pekaes:
                    return KontrahentSelloDoKontrahentPekaes.Konwertuj(_wybranyKontrahent);
                // The non-ShipX InPost courier, registered and Allegro methods return a location
                // object, not a Shipx recipient.
                case MetodaEksportuEnum.InPostKurier:
                case MetodaEksportuEnum.InPostPolecony:
                case MetodaEksportuEnum.InPostAllegro:
                case MetodaEksportuEnum.InPostAllegroKurier:
                    return WyszukiwanyKontrahentSelloDoLokacja.Konwertuj(_wybranyKontrahent);
                // The Allegro parcel-locker and mini-parcel methods return a parcel-locker
                // recipient.
                case MetodaEksportuEnum.InPostAllegroPaczkomaty:
                case MetodaEksportuEnum.InPostAllegroMiniPaczka:
                    return WyszukiwanyKontrahentSelloDoOdbiorcaPaczkomat.Konwertuj(_wybranyKontrahent);
                // All Eurohermes services, the DHL return among them, produce the same recipient.
                case MetodaEksportuEnum.EurohermesDhl:
                case MetodaEksportuEnum.EurohermesRoyalMail24Tracked:
                case MetodaEksportuEnum.EurohermesRoyalMail48Tracked:
                case MetodaEksportuEnum.EurohermesRoyalMail24:
                case MetodaEksportuEnum.EurohermesRoyalMail48:
                case MetodaEksportuEnum.EurohermesB2CEurope:
                case MetodaEksportuEnum.EurohermesDhlRetour:
                    return KontrahentSelloDoOdbiorcaEurohermes.Konwertuj(_wybranyKontrahent);
                // Every PostInt service, whichever final carrier it names, goes through one
                // converter.
                case MetodaEksportuEnum.PostIntAutomatic:
                case MetodaEksportuEnum.PostIntNovaPoczta:
                case MetodaEksportuEnum.PostIntUkrposhta:
                case MetodaEksportuEnum.PostIntInPost:
                case MetodaEksportuEnum.PostIntJustIn:
                case MetodaEksportuEnum.PostIntSat:
                    return KontrahentSelloDoOdbiorcaPostInt.Konwertuj(_wybranyKontrahent);
                // Romania and Slovakia reuse the Hungarian GLS converter.
                case MetodaEksportuEnum.GlsHungary:
                case MetodaEksportuEnum.GlsRomania:
                case MetodaEksportuEnum.GlsSlovakia:
                    return KontrahentSelloDoOdbiorcaGlsHu.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Polkurier:
                    return KontrahentSelloDoAdresPolkurier.Konwertuj(_wybranyKontrahent);
                // Methods with no explicit case are resolved by the carrier interface stored in
                // the export method registry, so a method tied to one of the interfaces below
                // needs no case of its own.
                default:
                    // The registry is reached through its shared Instance; the lookup result's
                    // Interfejs decides the converter.
                    switch (DorvaTor.ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(metoda).Interfejs)
                    {
                        // Any method whose registered interface is CzechLogistic maps to the Czech
                        // Logistic recipient.
                        case DorvaTor.ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.CzechLogistic:
                            return KontrahentSelloDoOdbiorcaCzechLogistic.Konwertuj(_wybranyKontrahent);
                        // Any method whose registered interface is Packetery maps to the Packeta
                        // contractor.
                        case DorvaTor.ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Packetery:
                            return KontrahentSelloDoKontrahentPacketa.Konwertuj(_wybranyKontrahent);
                    }
                    // Reached when the interface matched neither case above; the message carries
                    // the method name, so an unmapped method shows up by name at run time.
                    throw new Exception("Brak metody konwersji kontrahenta Sello na metodę: " + metoda.ToString());
            }
        }
    }
}
