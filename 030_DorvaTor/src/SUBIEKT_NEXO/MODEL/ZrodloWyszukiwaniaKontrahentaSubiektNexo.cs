/*
 * Lets the user pick a contractor from Subiekt nexo and turns that pick into the recipient object
 * that a chosen carrier export method expects. Wyszukaj opens a search window built on the
 * injected search service and country dictionary, and keeps the confirmed contractor in a private
 * field. KonwertujNaMetode reads that field and dispatches on the export method, either by fixed
 * enum values or by the carrier interface that MetodyEksportu reports for the method. The calls
 * must come in that order, because conversion throws while nothing is selected. A selection stays
 * in force for any number of conversions until the next search.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.SUBIEKT_NEXO.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using System;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    public class ZrodloWyszukiwaniaKontrahentaSubiektNexo : IZrodloWyszukiwaniaKontrahenta
    {
        private readonly IWindowService _windowService;
        /// <summary>
        /// The search service is not used here directly; it is handed to each new search view
        /// model.
        /// </summary>
        private readonly IWyszukiwanieKontrahentaSubiektBexo _subiekt;
        private readonly DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow;
        /// <summary>
        /// Holds the contractor confirmed in the last search, or null when no search has been
        /// confirmed since the last reset.
        /// </summary>
        private WyszukanyKontrahentSubiektNexo _wybranyKontrahent = null;


        /// <summary>
        /// Set once in the constructor to a fixed label and never changed afterwards.
        /// </summary>
        public string Nazwa { get; }

        public ZrodloWyszukiwaniaKontrahentaSubiektNexo(IWindowService windowService, IWyszukiwanieKontrahentaSubiektBexo subiekt, DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow slownikKrajow)
        {
            _windowService = windowService;
            _subiekt = subiekt;
            _slownikKrajow = slownikKrajow;

            Nazwa = "Subiekt nexo";
        }

        /// <summary>
        /// Returns true only when the user confirmed a contractor in the window; a cancelled window
        /// returns false and leaves no selection.
        /// </summary>
        public bool Wyszukaj()
        {
            // Clears the previous selection first, so a cancelled search cannot leave an older
            // contractor in place for a later conversion.
            _wybranyKontrahent = null;

            // A fresh view model is built for every search, so no search state carries over
            // between calls.
            var viewModel = new WyszukiwanieKontrahentaSubiektNexoViewModel(_subiekt, _slownikKrajow);
            _windowService.ShowWindow(viewModel, "Subiekt nexo - kontrahenci");

            // The outcome is read from the view model as soon as ShowWindow returns, and only a
            // saved window counts as a choice.
            if (viewModel.CzyZapisany)
            {
                _wybranyKontrahent = viewModel.WybranyKontrahent;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns object because each branch yields a different carrier-specific recipient type,
        /// and the caller receives whatever the matched converter produces. For example,
        /// UpsAccessPoint falls through the three grouped UPS labels and returns the UPS
        /// converter's result.
        /// </summary>
        public object KonwertujNaMetode(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda)
        {
            // Guards the required call order: Wyszukaj must have returned true before any
            // conversion.
            if (_wybranyKontrahent == null) throw new InvalidOperationException("Nie można skonwertować kontrahenta - brak wybranego kontrahenta");

            // C# tests these cases in textual order when guards are present. A constant case
            // listed after a guarded case is reached only if no earlier guard matched that method.
            switch (metoda)
            {
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXKurier:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroKurier:
                    // Both the courier variant and the Allegro courier variant share one
                    // converter.
                    return DO_INPOST.WyszukanyKontrahentSubiektNexoDoOdbiorcaShipX.Konwertuj(_wybranyKontrahent);

                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPD:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroDpd:
                    return DO_DPD.WyszukanyKontrahentSubiektNexoDoOdbiorcaDPD.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dsv:
                    return DO_LISTU.DSV.WyszukanyKontrahentSubiektNexoDoOdbiorcaDsv.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.JasFbg:
                    return DO_JAS.WyszukanyKontrahentSubiektNexoDoOdbiorcaJas.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Ups:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.UpsAccessPoint:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroUpsAccessPoint:
                    return DO_UPS.WyszukanyKontrahentSubiektNexoDoOdbiorcaUPS.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.FedEx:
                    return DO_FEDEX.WyszukanyKontrahentSubiektNexoDoOdbiorcaFedex.Konwertuj(_wybranyKontrahent);
                // Guarded cases ask MetodyEksportu for the method's carrier interface. When
                // GetMetoda yields null, the null-conditional makes the comparison false and the
                // case is skipped.
                case var m when ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(m)?.Interfejs == ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.ElektronicznyNadawca:
                    return DO_POCZTY.KontrahentSubiektNexoDoAdresPoczty.Konwertuj(_wybranyKontrahent);
                case var m when ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(m)?.Interfejs == ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Apaczka:
                    // The aPaczka methods are routed to the Apaczka converter, not the postal
                    // address converter above.
                    return DO_APACZKA.WyszukanyKontrahentSubiektNexoDoOdbiorcaApaczka.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Geis:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GeisCargo:
                    // Both Geis methods use a converter from the DO_APACZKA namespace.
                    return DO_APACZKA.WyszukanyKontrahentSubiektNexoDoOdbiorcaGeis.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.SwiatPrzesylekNonRouting:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.SwiatPrzesylekPreRouting:
                    return DO_LISTU.SWIAT_PRZESYLEK.WyszukanyKontrahentSubiektNexoDoOdbiorcaSwiatPrzesylek.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PaczkaWRuch:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PaczkaWRuchAllegro:
                    return DO_LISTU.ORLEN_PACZKA.WyszukanyKontrahentSubiektNexoDoOdbiorcaPWR.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dhl24:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dhl24AllegroWieczor:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dhl24Zwrot:
                    return DO_DHL.WyszukanyKontrahentSubiektNexoDoOdbiorcaDHL.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PatronService:
                    return DO_PATRON.WyszukanyKontrahentSubiektNexoDoOdbiorcaPatronService.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.SchenkerParcel:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.SchenkerSystem:
                    return DO_LISTU.SCHENKER.WyszukanyKontrahentSubiektNexoDoOdbiorcaSchenker.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Suus:
                    return DO_SUUS.WyszukanyKontrahentSubiektNexoDoOdbiorcaSuus.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.OmnisellDhl:
                    return DO_ONISELL.WyszukanyKontrahentSubiektNexoDoOdbiorcaOmnisell.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.SkyLogistic:
                    return DO_SKYLOGISTIC.WyszukanyKontrahentSubiektNexoDoOdbiorcaSkyLogistic.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Gls:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsPlShopDelivery:
                    // Domestic GLS and its shop-delivery variant share the address-with-contact
                    // converter.
                    return DO_GLS.WyszukanyKontrahentSubiektNexoDoAdresZKontaktemGls.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsDe:
                    // GlsDe is handled by a converter in the DO_LISTU.DSV namespace, separate from
                    // the other GLS methods.
                    return DO_LISTU.DSV.WyszukanyKontrahentSubiektNexoDoAdresGlsDe.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsCz:
                    return DO_GLSCZ.WyszukanyKontrahentSubiektNexoDoKontrahentGlsCz.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Pekaes:
                    return DO_PEKAES.WyszukanyKontrahentSubiektNexoDoKontrahentPekaes.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DpdPickUp:
                    // The DPD pickup method takes the location type from DO_INPOST.
                    return DO_INPOST.WyszukanyKontrahentSubiektNexoDoLokacja.Konwertuj(_wybranyKontrahent);
                // Parcel locker methods and the Allegro registered-letter method are converted to
                // the parcel locker recipient.
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXPaczkomaty:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroPaczkomaty:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroPolecony:
                    return DO_PACZKOMATY.WyszukanyKontrahentSubiektNexoDoOdbiorcaPaczkomat.Konwertuj(_wybranyKontrahent);
                // Eurohermes, Post International, Hungarian GLS and Czech Logistic methods are
                // matched by interface rather than by listing each enum value.
                case var m when ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(m)?.Interfejs == ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Eurohermes:
                    return DO_EUROHERMES.WyszukanyKontrahentSubiektNexoDoOdbiorcaEurohermes.Konwertuj(_wybranyKontrahent);
                case var m when ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(m)?.Interfejs == ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.PostInternational:
                    return DO_POST_INT.WyszukanyKontrahentSubiektNexoDoOdbiorcaPostInt.Konwertuj(_wybranyKontrahent);
                case var m when ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(m)?.Interfejs == ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.GlsHuMyGls:
                    return DO_GLS_HU.WyszukanyKontrahentSubiektNexoDoOdbiorcaGlsHu.Konwertuj(_wybranyKontrahent);
                case var m when ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(m)?.Interfejs == ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.CzechLogistic:
                    return DO_CZECH_LOGISTIC.WyszukanyKontrahentSubiektNexoDoOdbiorcaCzechLogistic.Konwertuj(_wybranyKontrahent);
                // Polkurier's constant case comes after the guarded cases, so it is reached only
                // when none of their guards matched.
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Polkurier:
                    return DO_LISTU.POLKURIER.KontrahentSubiektNexoDoOdbiorcaPolkurier.Konwertuj(_wybranyKontrahent);
                default:
                    // Handles methods that have no constant case and whose interface matched no
                    // earlier guard. Unlike the guards, this lookup has no null-conditional
                    // operator.
                    switch (ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(metoda).Interfejs)
                    {
                        case ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.CzechLogistic:
                            return DO_CZECH_LOGISTIC.WyszukanyKontrahentSubiektNexoDoOdbiorcaCzechLogistic.Konwertuj(_wybranyKontrahent);
                        case ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Packetery:
                            // Packetery is routed only through this interface lookup; it has no
                            // case in the outer switch.
                            return DO_PACKETA.WyszukanyKontrahentSubiektNexoDoKontrahentPacketa.Konwertuj(_wybranyKontrahent);
                        default:
                            // Any other interface ends in a generic Exception naming the export
                            // method, so adding a new method requires a new branch here or above.
                            throw new Exception($"Brak metody konwersji kontrahenta Subiekta Nexo na metodę: {metoda}");
                    }
            }
        }
    }
}
