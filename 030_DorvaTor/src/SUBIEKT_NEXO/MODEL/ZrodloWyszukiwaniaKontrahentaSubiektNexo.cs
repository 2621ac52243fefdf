using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.SUBIEKT_NEXO.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using System;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Customer source backed by the Subiekt nexo contact search window. A single instance holds at
    /// most one chosen customer, and that choice stays until the next Wyszukaj call.
    /// </summary>
    public class ZrodloWyszukiwaniaKontrahentaSubiektNexo : IZrodloWyszukiwaniaKontrahenta
    {
        private readonly IWindowService _windowService;
        private readonly IWyszukiwanieKontrahentaSubiektBexo _subiekt;
        private readonly DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow;
        /// <summary>
        /// Null means no customer is currently chosen. Wyszukaj sets it and KonwertujNaMetode reads
        /// it, and KonwertujNaMetode refuses to run while it is null.
        /// </summary>
        private WyszukanyKontrahentSubiektNexo _wybranyKontrahent = null;


        public string Nazwa { get; }

        public ZrodloWyszukiwaniaKontrahentaSubiektNexo(IWindowService windowService, IWyszukiwanieKontrahentaSubiektBexo subiekt, DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow slownikKrajow)
        {
            _windowService = windowService;
            _subiekt = subiekt;
            _slownikKrajow = slownikKrajow;

            // Fixed display name for this source, and the same text starts the search window
            // title.
            Nazwa = "Subiekt nexo";
        }

        /// <summary>
        /// Opens the search window and returns true only when the user confirmed a choice. On false
        /// the previous choice is already gone, so the caller must not convert afterwards.
        /// </summary>
        public bool Wyszukaj()
        {
            // Cleared before the window opens, so a cancelled search never leaves an earlier
            // customer behind for KonwertujNaMetode to use.
            _wybranyKontrahent = null;

            // A fresh view model per search, so no selection or saved flag carries over from an
            // earlier window.
            var viewModel = new WyszukiwanieKontrahentaSubiektNexoViewModel(_subiekt, _slownikKrajow);
            // The result is read right after this call, which assumes the window service returns
            // only once the window is closed.
            _windowService.ShowWindow(viewModel, "Subiekt nexo - kontrahenci");

            // Only a confirmed window counts. Closing it any other way keeps the field null and
            // yields false.
            if (viewModel.CzyZapisany)
            {
                _wybranyKontrahent = viewModel.WybranyKontrahent;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the remembered customer to the recipient type the given export method expects. The
        /// return type is object, so callers must cast to the type that method's exporter uses.
        /// Explicit enum cases are checked first, and only unlisted methods fall back to the
        /// carrier interface of their method definition.
        /// </summary>
        public object KonwertujNaMetode(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda)
        {
            // Precondition: a successful Wyszukaj must come first. Calling this without it, or
            // after a cancelled search, throws instead of producing an empty recipient.
            if (_wybranyKontrahent == null) throw new InvalidOperationException("Nie można skonwertować kontrahenta - brak wybranego kontrahenta");

            switch (metoda)
            {
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ShipXInpost:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ShipXInpostPaletyWewnetrzne:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ShipXOneDayOneServicePlus:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ShipXOneDayOneServiceWie:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ShipXOneDayOneServicePlusNotRO:
                    // All ShipX courier variants listed here share one recipient shape. The parcel
                    // locker variants are handled separately further down.
                    return DO_INPOST.WyszukanyKontrahentSubiektNexoDoOdbiorcaShipX.Konwertuj(_wybranyKontrahent);

                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPDKuriverAPI:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPDKuriverAPIKurierPaleta:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPDKuriverAPIOdbiorOsobisty:
                    return DO_DPD.WyszukanyKontrahentSubiektNexoDoOdbiorcaDPD.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DSVListPrzewozowyCSV:
                    return DO_LISTU.DSV.WyszukanyKontrahentSubiektNexoDoOdbiorcaDsv.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.JASListPrzewozowyCSV:
                    return DO_JAS.WyszukanyKontrahentSubiektNexoDoOdbiorcaJas.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.UPS8Plus:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.UPS8PlusPaczkaWDniuDoSilnejWojna:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.UPS8PlusPaczkaWDniuPrzedSilna:
                    return DO_UPS.WyszukanyKontrahentSubiektNexoDoOdbiorcaUPS.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.FedexWWAPI:
                    return DO_FEDEX.WyszukanyKontrahentSubiektNexoDoOdbiorcaFedex.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaXML:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaPobranie:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EMSPocztyPolskieg:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EMSPocztyPolskiePobranie:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EMSWysylkaMiedzynarodowaXML:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaKurierKrajowyNaListyPrzewozoweXML:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaKurierNaListyPrzewozoweXML:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EkonomicznyCsv:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EkonomicznyCsvCenaZMarzaKurjer:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EkonomicznyCsvCenaZMarzaOdbior:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaPaczkaPocztowaCSV:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaPaczkaWOdbiorzeCSV:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaPaczkaPocztowaGabaryt:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaElektroniczneNadaniePrzesylekPobraniowychLabelsCZRKRJ:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaElektroniczneNadaniePrzesylekPobraniowychLabels:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaElektroniczneNadaniePrzesylekLabelsCZRKRJ:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaElektroniczneNadaniePrzesylekLabels:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaXMLLabelsKRAJ:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaPobranieLabelsKRAJ:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EMSPocztyPolskiePobranieLabelsKRAJ:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EMSPocztyPolskieLabelsKRAJ:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaListPolecony:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPolskaListPoleconyPobranie:
                    // Every postal method in this group, whether XML, CSV, label or registered
                    // letter, produces the same postal address type.
                    return DO_POCZTY.KontrahentSubiektNexoDoAdresPoczty.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ZasilekPocztowy:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ZasilekPocztowyBankowy:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DuzyFormatPocztowy:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DuzyFormatPocztowyBankowy:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ListPriorytetowy:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ListPriorytetowyPobranie:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ListPriorytetowyPobranieBankowy:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ListPolecony:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ApaczkaXMLPaczkomatPaczka:
                    // These postal method names are routed to the Apaczka converter, not the
                    // postal address converter above. Moving one of them changes the type that
                    // comes back.
                    return DO_APACZKA.WyszukanyKontrahentSubiektNexoDoOdbiorcaApaczka.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GeisXML:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GeisPRT:
                    // The Geis converter is in the DO_APACZKA namespace, and both Geis methods use
                    // it.
                    return DO_APACZKA.WyszukanyKontrahentSubiektNexoDoOdbiorcaGeis.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ŚwiatPrzesylekPobranieXLS:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ŚwiatPrzesylekEUROXLS:
                    return DO_LISTU.SWIAT_PRZESYLEK.WyszukanyKontrahentSubiektNexoDoOdbiorcaSwiatPrzesylek.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.OrlenPaczkaXML:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.OrlenPaczkaPrgaZagranica:
                    return DO_LISTU.ORLEN_PACZKA.WyszukanyKontrahentSubiektNexoDoOdbiorcaPWR.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DHLExpressService:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DHLExpressServiceEmailNotification:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DHLExpressServiceGround:
                    return DO_DHL.WyszukanyKontrahentSubiektNexoDoOdbiorcaDHL.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PatronServiceXml:
                    return DO_PATRON.WyszukanyKontrahentSubiektNexoDoOdbiorcaPatronService.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Schenker:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.SchenkerEmail:
                    return DO_LISTU.SCHENKER.WyszukanyKontrahentSubiektNexoDoOdbiorcaSchenker.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.SUUSXMLysk:
                    return DO_SUUS.WyszukanyKontrahentSubiektNexoDoOdbiorcaSuus.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.OmnisellJSON:
                    return DO_ONISELL.WyszukanyKontrahentSubiektNexoDoOdbiorcaOmnisell.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.SkyLogisticXML:
                    return DO_SKYLOGISTIC.WyszukanyKontrahentSubiektNexoDoOdbiorcaSkyLogistic.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GLS:
                    return DO_GLS.WyszukanyKontrahentSubiektNexoDoAdresZKontaktemGls.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsDeCSV:
                    // GLS DE CSV uses a converter in the DO_LISTU.DSV namespace, unlike the GLS,
                    // GLS CZ and GLS HU cases.
                    return DO_LISTU.DSV.WyszukanyKontrahentSubiektNexoDoAdresGlsDe.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsCzCSV:
                    return DO_GLSCZ.WyszukanyKontrahentSubiektNexoDoKontrahentGlsCz.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PekaesCSV:
                    return DO_PEKAES.WyszukanyKontrahentSubiektNexoDoKontrahentPekaes.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPDPickupCSV:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ShipXInpostLockers:
                    // A DPD pickup method and the InPost lockers method share one location type
                    // from DO_INPOST, so a change there affects both carriers.
                    return DO_INPOST.WyszukanyKontrahentSubiektNexoDoLokacja.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ShipXInpostPaczkomat:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ShipXInpostPaczkomatPaleta:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.ShipXInpostPaczkomatZwrotny:
                    // Locker based ShipX methods produce a locker recipient, not the courier
                    // recipient used by the other ShipX cases.
                    return DO_PACZKOMATY.WyszukanyKontrahentSubiektNexoDoOdbiorcaPaczkomat.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EurohermesXML:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EurohermesXMLBrexit:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EurohermesXMLBrexitCard:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EurohermesXMLBrexitCardB2BMultipack:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EurohermesXMLCard:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EurohermesXMLCardB2B:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.EurohermesXMLCardB2BMultipack:
                    return DO_EUROHERMES.WyszukanyKontrahentSubiektNexoDoOdbiorcaEurohermes.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PostIntCreateParcel:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PostIntCreateParcelCollectPackCompanycode:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PostIntDLDataExportedCreateParcel:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PostIntDLDataExportedCreateParcelCollectPackCompanycode:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PostIntDLnvoiceRef:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PostIntFulfillmentParcel:
                    return DO_POST_INT.WyszukanyKontrahentSubiektNexoDoOdbiorcaPostInt.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsHuRctCSV:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsHuCSV:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsHuSK:
                    return DO_GLS_HU.WyszukanyKontrahentSubiektNexoDoOdbiorcaGlsHu.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticCsv:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticCsvPaleta:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticCsvPaczkomat:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticCsvPack:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticCsvPaletaKonsolidacja:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CleanCargoCompactBusinessCsv:
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CleanCargoCompactHomeCsv:
                    // The two CleanCargo methods reuse the Czech Logistic converter.
                    return DO_CZECH_LOGISTIC.WyszukanyKontrahentSubiektNexoDoOdbiorcaCzechLogistic.Konwertuj(_wybranyKontrahent);
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PolkurierXML:
                    return DO_LISTU.POLKURIER.KontrahentSubiektNexoDoOdbiorcaPolkurier.Konwertuj(_wybranyKontrahent);
                // Methods with no explicit case are resolved through the carrier interface in
                // their method definition. Adding a method whose interface is CzechLogistic or
                // Packeta needs no new case here. Any other unlisted method ends in an exception.
                default:
                    // Looked up only for methods that are not listed above, so explicit cases
                    // never depend on the method definitions.
                    switch (ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(metoda).Interfejs)
                    {
                        case ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.CzechLogistic:
                            return DO_CZECH_LOGISTIC.WyszukanyKontrahentSubiektNexoDoOdbiorcaCzechLogistic.Konwertuj(_wybranyKontrahent);
                        case ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Packeta:
                            return DO_PACKETA.WyszukanyKontrahentSubiektNexoDoKontrahentPacketa.Konwertuj(_wybranyKontrahent);
                        default:
                            // Unsupported method. The message includes the enum value so the
                            // missing mapping can be identified.
                            throw new Exception($"Brak metody konwersji kontrahenta Subiekta Nexo na metodę: {metoda}");
                    }
            }
        }
    }
}
