using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.DO_APACZKA;
using DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC;
using DorvaTor.SUBIEKT_GT.DO_DHL24;
using DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP;
using DorvaTor.SUBIEKT_GT.DO_DPD;
using DorvaTor.SUBIEKT_GT.DO_DSV;
using DorvaTor.SUBIEKT_GT.DO_FEDEX;
using DorvaTor.SUBIEKT_GT.DO_GEIS;
using DorvaTor.SUBIEKT_GT.DO_GLS;
using DorvaTor.SUBIEKT_GT.DO_GLS_DE;
using DorvaTor.SUBIEKT_GT.DO_GLS_HU;
using DorvaTor.SUBIEKT_GT.DO_GLSCZ;
using DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER;
using DorvaTor.SUBIEKT_GT.DO_JAS;
using DorvaTor.SUBIEKT_GT.DO_OMNISELL;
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
using DorvaTor.SUBIEKT_GT.DO_UPS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    /// <summary>
    /// Recipient source backed by the Subiekt GT customer list; a customer picked in the search
    /// window is then converted to the format required by each carrier method.
    /// </summary>
    public class ZrodloWyszukiwaniaKontrahentaSubiektGt : IZrodloWyszukiwaniaKontrahenta
    {
        private readonly IWindowService _windowService;
        private readonly IWyszukiwanieKontrahentaSubiektGt _bazaKontrahentow;
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _kraje;
        private KontrahentSubiektGT _wybranyKontrahent;

        public ZrodloWyszukiwaniaKontrahentaSubiektGt(IWindowService windowService, IWyszukiwanieKontrahentaSubiektGt bazaKontrahentow, ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow kraje)
        {
            _windowService = windowService;
            _bazaKontrahentow = bazaKontrahentow;
            _kraje = kraje;
            Nazwa = "Subiekt GT";
        }

        public string Nazwa { get; }

        /// <summary>
        /// Clears any earlier selection first, so a cancelled search leaves no stale customer for a
        /// later conversion.
        /// </summary>
        public bool Wyszukaj()
        {
            _wybranyKontrahent = null;
            var viewModel = new WyszukiwanieKontrahentaViewModel(_bazaKontrahentow,
                _kraje);
            _windowService.ShowWindow(viewModel, "Subiekt GT - kontrahenci");
            // The customer is kept only when the window was confirmed; closing it otherwise
            // returns false.
            if (viewModel.CzyZapisany)
            {
                _wybranyKontrahent = viewModel.WybranyKontrahent;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a carrier-specific recipient object, so callers must cast to the type expected
        /// by the chosen method. Wyszukaj must have succeeded first.
        /// </summary>
        public object KonwertujNaMetode(MetodaEksportuEnum metoda)
        {
            if (_wybranyKontrahent == null)
            {
                throw new InvalidOperationException("Nie można skonwertować kontrahenta - brak wybranego kontrahenta");
            }

            // Cash-on-delivery, size and service variants of one carrier share a single converter,
            // because the recipient data does not depend on the variant.
            switch (metoda)
            {
                case MetodaEksportuEnum.INPOST_SHIPX_PACZKOMATY:
                case MetodaEksportuEnum.INPOST_SHIPX_PACZKOMATY_COD:
                case MetodaEksportuEnum.INPOST_SHIPX_PACZKOMATY_GABARYTA_B:
                case MetodaEksportuEnum.INPOST_SHIPX_PACZKOMATY_GABARYTA_C:
                case MetodaEksportuEnum.INPOST_SHIPX_KURIER:
                    return KontrahentSubiektGtDoOdbiorcaInPostShipX.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.DPD:
                case MetodaEksportuEnum.DPD_COD:
                case MetodaEksportuEnum.DPD_POBRANIE:
                    return KontrahentSubiektGtDoOdbiorcaDPD.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Dsv:
                    return KontrahentSubiektGtDoOdbiorcaDsv.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.UPS:
                case MetodaEksportuEnum.UPS_COD:
                case MetodaEksportuEnum.UPS_POBRANIE:
                    return KontrahentSubiektGtDoOdbiorcaUPS.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.FEDEX:
                    return KontrahentSubiektGtDoOdbiorcaFedex.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.POCZTA_PRIORYTET:
                case MetodaEksportuEnum.POCZTA_EKONOMICZNY:
                case MetodaEksportuEnum.POCZTA_NIEREJSTROWANY:
                case MetodaEksportuEnum.POCZTA_REJESTROWANY:
                case MetodaEksportuEnum.POCZTA_POLECONY_PRIORYTET:
                case MetodaEksportuEnum.POCZTA_POLECONY_PRIORYTET_REJESTROWANY:
                case MetodaEksportuEnum.POCZTA_EPRZESYLKA_PRZYSTEP_PRIORYTET:
                case MetodaEksportuEnum.POCZTA_POLECONY_PRIORYTET_R1_R2:
                case MetodaEksportuEnum.POCZTA_BIZNES_DOKUMENTY_EKO:
                case MetodaEksportuEnum.POCZTA_BIZNES_DOKUMENTY_EKO_SORTOWANE:
                case MetodaEksportuEnum.POCZTA_BIZNES_DOKUMENTY_EKO_REJ:
                case MetodaEksportuEnum.POCZTA_BIZNES_DOKUMENTY_EKO_REJ_SORT:
                case MetodaEksportuEnum.POCZTA_ETOWAR_PRIORYTET:
                case MetodaEksportuEnum.POCZTA_BIZNES_DOKUMENTY_PRIORYTET:
                case MetodaEksportuEnum.POCZTA_BIZNES_DOKUMENTY_PRIORYTET_REJ:
                case MetodaEksportuEnum.POCZTA_BIZNES_DOKUMENTY_PRIORTEY_SORT:
                case MetodaEksportuEnum.POCZTA_BIZNES_DOKUMENTY_PRIORYTET_R1_R2:
                case MetodaEksportuEnum.POCZTA_BIZNES_TOWARY_EKONOMICZNA:
                case MetodaEksportuEnum.POCZTA_BIZNES_TOWARY_PRIORYTET:
                case MetodaEksportuEnum.POCZTA_EPRZESYLKA_PRZYSTEP_EKONOMICZNA:
                case MetodaEksportuEnum.POCZTOWY_POLATWOONY_KLIENTA:
                case MetodaEksportuEnum.POCZTOWY_POLATWOONY_ODBIORCY:
                case MetodaEksportuEnum.POCZTA_POLSKA_PRIORYTET_GABARYT_A:
                    // Every postal service variant, including the ones where payment falls on the
                    // sender or the recipient, uses the same postal address format.
                    return KontrahentSubiektGtDoAdresPoczty.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.APACZKA_INPOST_COD:
                case MetodaEksportuEnum.APACZKA_INPOST_COD_A:
                case MetodaEksportuEnum.APACZKA_INPOST_COD_B:
                case MetodaEksportuEnum.APACZKA_INPOST_COD_C:
                case MetodaEksportuEnum.APACZKA_INPOST_COD_COURIER:
                case MetodaEksportuEnum.APACZKA_INPOST_COD_COURIER_COD:
                case MetodaEksportuEnum.APACZKA_INPOST_COD_COURIER_C:
                case MetodaEksportuEnum.APACZKA_INPOST_COD_COURIER_COD_C:
                case MetodaEksportuEnum.DPD_COD_APACZKA:
                    // The DPD method sent through Apaczka goes to the Apaczka converter, not the
                    // DPD one, because the recipient format follows the intermediary.
                    return KontrahentSubiektGtDoOdbiorcaApaczka.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.GEIS:
                case MetodaEksportuEnum.GEIS_COD:
                    return KontrahentSubiektGtDoOdbiorcaGeis.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.SWIAT_PRZESYLEK_PRZESYLKA_KURIERSKA:
                case MetodaEksportuEnum.SWIAT_PRZESYLEK_PRZESYLKA_KURIERSKA_COD:
                    return KontrahentSubiektGtDoOdbiorcaSwiatPrzesylek.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.PWR_PRZESYLKA_KURIERSKA:
                case MetodaEksportuEnum.PWR_PRZESYLKA_KURIERSKA_COD:
                    return KontrahentSubiektGtDoOdbiorcaPWR.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.DHL_PARCELSHOP:
                    return KontrahentSubiektGtDoOdbiorcaDHLParcelShop.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.DHL24:
                case MetodaEksportuEnum.DHL24_COD:
                    return KontrahentSubiektGtDoOdbiorcaDHL24.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.PATRON_SERVICE_PRZESYLKA_KURIERSKA_COD_KRAJOWE:
                    return KontrahentSubiektGtDoOdbiorcaPatronService.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.SCHENKER_PRZESYLKA_KURIERSKA:
                case MetodaEksportuEnum.SCHENKER_PRZESYLKA_KURIERSKA_COD:
                    return KontrahentSubiektGtDoOdbiorcaSchenker.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.SUUS_EKONOMICZNA_NO_C:
                    return KontrahentSubiektGtDoOdbiorcaSuus.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.OMNI_SELL:
                    return KontrahentSubiektGtDoOdbiorcaOmnisell.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.SKY_LOGISTIC:
                    return KontrahentSubiektGtDoOdbiorcaSkyLogistic.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.GLS:
                    return KontrahentSubiektGtDoAdresZKontaktemGls.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.GLSCZ:
                    return KontrahentSubiektGtDoKontrahentGlsCz.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.GLS_DE_COD:
                    return KontrahentSubiektGtDoAdresGlsDe.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.JAS_COD:
                    return KontrahentSubiektGtDoKontrahentJasFbg.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.PEKAES:
                    return KontrahentSubiektGtDoKontrahentPekaes.Konwertuj(_wybranyKontrahent);

                // InPost lockers courier methods use the location converter, while the locker
                // methods below use the parcel-locker recipient converter.
                case MetodaEksportuEnum.INPOST_LOCKERS_COURIER:
                case MetodaEksportuEnum.INPOST_LOCKERS_COURIER_COD:
                    return KontrahentSubiektGtDoLokacja.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.INPOST_LOCKERS_PACZKOMATY:
                case MetodaEksportuEnum.INPOST_LOCKERS_PACZKOMATY_COD:
                case MetodaEksportuEnum.INPOST_LOCKERS_PACZKOMATY_GABARYTA_C:
                    return KontrahentSubiektGtDoOdbiorcaPaczkomat.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.EUROHERMES_DPU:
                case MetodaEksportuEnum.EUROHERMES_DPP:
                case MetodaEksportuEnum.EUROHERMES_DPN:
                case MetodaEksportuEnum.EUROHERMES_DPU_S12:
                case MetodaEksportuEnum.EUROHERMES_DPP_S12:
                case MetodaEksportuEnum.EUROHERMES_DPN_S12:
                case MetodaEksportuEnum.EUROHERMES_DPSERVICES:
                    return KontrahentSubiektGtDOOdbiorcaEurohermes.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.POST_INT_KURIERSKA_EKO:
                case MetodaEksportuEnum.POST_INT_KURIERSKA_EKO_COD:
                case MetodaEksportuEnum.POST_INT_KURIERSKA_EXP:
                case MetodaEksportuEnum.POST_INT_KURIERSKA_EXP_COD:
                case MetodaEksportuEnum.POST_INT_EXPRESS:
                case MetodaEksportuEnum.POST_INT_EXPRESS_COD:
                    return KontrahentSubiektGtDoOdbiorcaPostInt.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.GLS_HU_STANDARD:
                case MetodaEksportuEnum.GLS_HU_EURO10_PALETTE:
                case MetodaEksportuEnum.GLS_HU_EURO12_PALETTE:
                    return KontrahentSubiektGtDoOdbiorcaGlsHu.Konwertuj(_wybranyKontrahent);

                case MetodaEksportuEnum.POLKURIER_KURIEREX:
                    return KontrahentSubiektGtDoOdbiorcaPolkurier.Konwertuj(_wybranyKontrahent);
                // Methods not listed are resolved by their carrier interface, so a new Czech
                // Logistic or Packeta method needs no new case here; any other interface throws.
                default:
                    switch (ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(metoda).Interfejs)
                    {
                        case ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.CzechLogistic:
                            return KontrahentSubiektGtDoOdbiorcaCzechLogistic.Konwertuj(_wybranyKontrahent);
                        case ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Packetery:
                            return KontrahentSubiektGtDoKontrahentPacketa.Konwertuj(_wybranyKontrahent);
                        default:
                            throw new Exception("Brak metody konwersji kontrahenta Subiekta GT na metodę: " + metoda.ToString());
                    }
            }


        }

    }
}
