/*
 * Lets the user pick a contractor from the accounting database through a search window. It then
 * turns that choice into the recipient object the chosen shipping export method expects. The two
 * calls share one piece of state: Wyszukaj stores the confirmed contractor, and KonwertujNaMetode
 * reads it. Wyszukaj must therefore succeed before any conversion. The conversion dispatches on
 * the export method, first through explicit groups of enum values, each group sharing one
 * converter. Methods outside those groups are then resolved by the carrier interface registered
 * for them, and anything else fails.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.DO_APACZKA;
using DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC;
using DorvaTor.SUBIEKT_GT.DO_DHL24;
using DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP;
using DorvaTor.SUBIEKT_GT.DO_DPD;
using DorvaTor.SUBIEKT_GT.DO_DSV;
using DorvaTor.SUBIEKT_GT.DO_EUROHERMES;
using DorvaTor.SUBIEKT_GT.DO_FEDEX;
using DorvaTor.SUBIEKT_GT.DO_GEIS;
using DorvaTor.SUBIEKT_GT.DO_GLS;
using DorvaTor.SUBIEKT_GT.DO_GLS_DE;
using DorvaTor.SUBIEKT_GT.DO_GLS_HU;
using DorvaTor.SUBIEKT_GT.DO_GLSCZ;
using DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER;
using DorvaTor.SUBIEKT_GT.DO_JAS;
using DorvaTor.SUBIEKT_GT.DO_OMNISELL;
using DorvaTor.SUBIEKT_GT.DO_PACKETA;
using DorvaTor.SUBIEKT_GT.DO_PACZKOMATY;
using DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE;
using DorvaTor.SUBIEKT_GT.DO_PEKAES;
using DorvaTor.SUBIEKT_GT.DO_POCZTY;
using DorvaTor.SUBIEKT_GT.DO_POLKURIER;
using DorvaTor.SUBIEKT_GT.DO_POST_INT;
using DorvaTor.SUBIEKT_GT.DO_PWR;
using DorvaTor.SUBIEKT_GT.DO_SCHENKER;
using DorvaTor.SUBIEKT_GT.DO_SKYLOGISTIC;
using DorvaTor.SUBIEKT_GT.DO_SUUS;
using DorvaTor.SUBIEKT_GT.DO_SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_GT.DO_UPS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    public class ZrodloWyszukiwaniaKontrahentaSubiektGt : IZrodloWyszukiwaniaKontrahenta
    {
        /// <summary>
        /// Opens the search window. The window's view model is built fresh on every search.
        /// </summary>
        private readonly IWindowService _windowService;
        /// <summary>
        /// Search service over the contractor records, passed unchanged to each new view model.
        /// </summary>
        private readonly IWyszukiwanieKontrahentaSubiektGt _bazaKontrahentow;
        /// <summary>
        /// Country dictionary, also handed to each view model and not used directly here.
        /// </summary>
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _kraje;
        /// <summary>
        /// The last confirmed choice. It is reset to null at the start of every search and read by
        /// KonwertujNaMetode.
        /// </summary>
        private KontrahentSubiektGT _wybranyKontrahent;

        public ZrodloWyszukiwaniaKontrahentaSubiektGt(IWindowService windowService, IWyszukiwanieKontrahentaSubiektGt bazaKontrahentow, ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow kraje)
        {
            _windowService = windowService;
            _bazaKontrahentow = bazaKontrahentow;
            _kraje = kraje;
            // A fixed display name that identifies this source to code working through the
            // interface.
            Nazwa = "Subiekt GT";
        }

        public string Nazwa { get; }

        /// <summary>
        /// Returns true only when the user confirmed a selection, and in that case stores the
        /// contractor. A cancelled window returns false and leaves the selection empty.
        /// </summary>
        public bool Wyszukaj()
        {
            // Clearing first means a cancelled search cannot leave an earlier contractor in place,
            // so a later conversion throws instead of using stale data.
            _wybranyKontrahent = null;
            var viewModel = new WyszukiwanieKontrahentaViewModel(_bazaKontrahentow,
                _kraje);
            _windowService.ShowWindow(viewModel, "Subiekt GT - kontrahenci");
            // The flag is read right after ShowWindow, so this relies on ShowWindow returning only
            // once the window has been closed.
            if (viewModel.CzyZapisany)
            {
                _wybranyKontrahent = viewModel.WybranyKontrahent;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The return type is object because each branch yields a different recipient type. The
        /// caller must cast the result to the type its export method works with.
        /// </summary>
        public object KonwertujNaMetode(MetodaEksportuEnum metoda)
        {
            // Guards the required order of calls: without a successful Wyszukaj, or after a
            // cancelled one, there is nothing to convert.
            if (_wybranyKontrahent == null)
            {
                throw new InvalidOperationException("Nie można skonwertować kontrahenta - brak wybranego kontrahenta");
            }

            // The explicit cases are checked first. A method listed here never reaches the
            // interface lookup in the default branch, even if it has a registered interface.
            switch (metoda)
            {
                // Several related export methods fall through to one converter. Adding a new
                // variant of an existing service means adding its enum value to the right group.
                case MetodaEksportuEnum.InPostShipXKurier:
                case MetodaEksportuEnum.InPostShipXPaczkomaty:
                case MetodaEksportuEnum.InPostShipXAllegroPaczkomaty:
                case MetodaEksportuEnum.InPostShipXAllegroPolecony:
                case MetodaEksportuEnum.InPostShipXAllegroKurier:
                    return KontrahentSubiektGtDoOdbiorcaInPostShipX.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.DPD:
                case MetodaEksportuEnum.AllegroDpd:
                case MetodaEksportuEnum.DpdPickUp:
                    return KontrahentSubiektGtDoOdbiorcaDPD.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Dsv:
                    return KontrahentSubiektGtDoOdbiorcaDsv.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Ups:
                case MetodaEksportuEnum.UpsAccessPoint:
                case MetodaEksportuEnum.AllegroUpsAccessPoint:
                    return KontrahentSubiektGtDoOdbiorcaUPS.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.FedEx:
                    return KontrahentSubiektGtDoOdbiorcaFedex.Konwertuj(_wybranyKontrahent);
                // The longest group: every enum value below, up to the return, produces the same
                // address object.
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
                    return KontrahentSubiektGtDoAdresPoczty.Konwertuj(_wybranyKontrahent);

                // These methods all go through one intermediary converter, whatever carrier their
                // names point to.
                case MetodaEksportuEnum.APaczkaUps:
                case MetodaEksportuEnum.APaczkaDPD:
                case MetodaEksportuEnum.APaczkaDhl:
                case MetodaEksportuEnum.APaczkaKex:
                case MetodaEksportuEnum.APaczkaFedEx:
                case MetodaEksportuEnum.APaczkaValrovia:
                case MetodaEksportuEnum.APaczkaTnt:
                case MetodaEksportuEnum.APaczkaInPostKurier:
                case MetodaEksportuEnum.APaczkaInPostPaczkomaty:
                    return KontrahentSubiektGtDoOdbiorcaApaczka.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.Geis:
                case MetodaEksportuEnum.GeisCargo:
                    return KontrahentSubiektGtDoOdbiorcaGeis.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
                case MetodaEksportuEnum.SwiatPrzesylekPreRouting:
                    return KontrahentSubiektGtDoOdbiorcaSwiatPrzesylek.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.PaczkaWRuch:
                case MetodaEksportuEnum.PaczkaWRuchAllegro:
                    return KontrahentSubiektGtDoOdbiorcaPWR.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.DhlParcelShop:
                    return KontrahentSubiektGtDoOdbiorcaDHLParcelShop.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.Dhl24:
                case MetodaEksportuEnum.Dhl24AllegroWieczor:
                case MetodaEksportuEnum.Dhl24Zwrot:
                    return KontrahentSubiektGtDoOdbiorcaDHL24.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.PatronService:
                    return KontrahentSubiektGtDoOdbiorcaPatronService.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.SchenkerParcel:
                case MetodaEksportuEnum.SchenkerSystem:
                    return KontrahentSubiektGtDoOdbiorcaSchenker.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.Suus:
                    return KontrahentSubiektGtDoOdbiorcaSuus.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.OmnisellDhl:
                    return KontrahentSubiektGtDoOdbiorcaOmnisell.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.SkyLogistic:
                    return KontrahentSubiektGtDoOdbiorcaSkyLogistic.Konwertuj(_wybranyKontrahent);

                // The GLS variants are split across three converters: these two share one, while
                // the CZ and DE methods below each have their own.
                case MetodaEksportuEnum.Gls:
                case MetodaEksportuEnum.GlsPlShopDelivery:
                    return KontrahentSubiektGtDoAdresZKontaktemGls.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.GlsCz:
                    return KontrahentSubiektGtDoKontrahentGlsCz.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.GlsDe:
                    return KontrahentSubiektGtDoAdresGlsDe.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.JasFbg:
                    return KontrahentSubiektGtDoKontrahentJasFbg.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.Pekaes:
                    return KontrahentSubiektGtDoKontrahentPekaes.Konwertuj(_wybranyKontrahent);

                // These two methods use a location converter. The parcel-locker-style methods
                // further down use a different one.
                case MetodaEksportuEnum.InPostKurier:
                case MetodaEksportuEnum.InPostAllegroKurier:
                    return KontrahentSubiektGtDoLokacja.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.Paczkomaty:
                case MetodaEksportuEnum.InPostAllegro:
                case MetodaEksportuEnum.InPostPolecony:
                case MetodaEksportuEnum.InPostAllegroPaczkomaty:
                case MetodaEksportuEnum.InPostAllegroMiniPaczka:
                    return KontrahentSubiektGtDoOdbiorcaPaczkomat.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.EurohermesDhl:
                case MetodaEksportuEnum.EurohermesRoyalMail24Tracked:
                case MetodaEksportuEnum.EurohermesRoyalMail48Tracked:
                case MetodaEksportuEnum.EurohermesRoyalMail24:
                case MetodaEksportuEnum.EurohermesRoyalMail48:
                case MetodaEksportuEnum.EurohermesB2CEurope:
                case MetodaEksportuEnum.EurohermesDhlRetour:
                    return KontrahentSubiektGtDOOdbiorcaEurohermes.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.PostIntAutomatic:
                case MetodaEksportuEnum.PostIntNovaPoczta:
                case MetodaEksportuEnum.PostIntUkrposhta:
                case MetodaEksportuEnum.PostIntInPost:
                case MetodaEksportuEnum.PostIntJustIn:
                case MetodaEksportuEnum.PostIntSat:
                    return KontrahentSubiektGtDoOdbiorcaPostInt.Konwertuj(_wybranyKontrahent);

                // Three country variants share one converter.
                case MetodaEksportuEnum.GlsHungary:
                case MetodaEksportuEnum.GlsRomania:
                case MetodaEksportuEnum.GlsSlovakia:
                    return KontrahentSubiektGtDoOdbiorcaGlsHu.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.Polkurier:
                    return KontrahentSubiektGtDoOdbiorcaPolkurier.Konwertuj(_wybranyKontrahent);
                // Unlisted methods are resolved through the shared export-method registry by their
                // carrier interface. A new method under either interface below therefore converts
                // without a new case here.
                default:
                    switch (ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(metoda).Interfejs)
                    {
                        case ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.CzechLogistic:
                            return KontrahentSubiektGtDoOdbiorcaCzechLogistic.Konwertuj(_wybranyKontrahent);
                        case ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Packetery:
                            return KontrahentSubiektGtDoKontrahentPacketa.Konwertuj(_wybranyKontrahent);
                        default:
                            // Reached for any method with neither an explicit case nor a handled
                            // interface. The enum name is put in the message to show which mapping
                            // is missing.
                            throw new Exception("Brak metody konwersji kontrahenta Subiekta GT na metodę: " + metoda.ToString());
                    }
            }


        }

    }
}
