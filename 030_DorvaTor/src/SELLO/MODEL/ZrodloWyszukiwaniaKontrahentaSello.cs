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
    /// Contact source for the external sales-management system. Wyszukaj picks one contact through
    /// a dialog, and KonwertujNaMetode maps that contact to the recipient object of the chosen
    /// shipping method.
    /// </summary>
    public class ZrodloWyszukiwaniaKontrahentaSello : IZrodloWyszukiwaniaKontrahenta
    {
        private readonly IWindowService _windowService;
        private readonly IWyszukiwanieKontrahentaSello _bazaKontrahentow;
        private readonly DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _kraje;

        /// <summary>
        /// Holds the contact from the last confirmed dialog. It stays null until one is confirmed
        /// and is reset at the start of every search.
        /// </summary>
        private WyszukiwanyKontrahentSello _wybranyKontrahent = null;

        public ZrodloWyszukiwaniaKontrahentaSello(IWindowService windowService, IWyszukiwanieKontrahentaSello bazaKontrahentow, DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow kraje)
        {
            _windowService = windowService;
            _bazaKontrahentow = bazaKontrahentow;
            _kraje = kraje;
            this.Nazwa = "Sello";
        }

        public string Nazwa { get; }

        public bool Wyszukaj()
        {
            // Cleared before the dialog opens so that a cancelled search never leaves an earlier
            // contact in place. After a cancel, KonwertujNaMetode throws instead of converting
            // stale data.
            _wybranyKontrahent = null;

            WyszukiwanieKontrahentaSelloViewModel vm = new WyszukiwanieKontrahentaSelloViewModel(_bazaKontrahentow, _kraje);
            // Fields of the view model are read right after this call. That is only correct if
            // ShowWindow returns once the window has closed.
            _windowService.ShowWindow(vm, "Sello - kontrahenci");
            // Only a dialog closed with CzyZapisany set counts as a choice. Closing the window any
            // other way returns false and leaves no contact selected.
            if (vm.CzyZapisany)
            {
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
        /// all Valrovia and Kraj postal variants map to the same postal address. A new method needs
        /// either a case here or a matching interface in the inner switch.
        /// </summary>
        public Object KonwertujNaMetode(MetodaEksportuEnum metoda)
        {
            // Throws when Wyszukaj has not succeeded since the last reset, including after a
            // cancelled dialog.
            if (_wybranyKontrahent == null) throw new InvalidOperationException("Nie można skonwertować kontrahenta - brak wybranego kontrahenta");

            switch (metoda)
            {
                // Paczkomaty and the PC* methods use the Shipx recipient. The other parcel-locker
                // methods are handled further down with different converters: Inpost and
                // InpostOpiekun2V1 map to a location, and PaczkomatSerwerowy, InPostPodpis and
                // PaczkomatEkonomiczny map to a locker recipient.
                case MetodaEksportuEnum.Paczkomaty:
                case MetodaEksportuEnum.PCELS:
                case MetodaEksportuEnum.PCEXP:
                case MetodaEksportuEnum.PCLP:
                case MetodaEksportuEnum.PCPRI:
                    return WyszukiwanyKontrahentSelloDoOdbiorcaShipx.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.DPDKraj:
                case MetodaEksportuEnum.DPDPUDOKraj:
                case MetodaEksportuEnum.DPDKurier:
                    return KontrahentSelloDoOdbiorcaDPD.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.DSVKraj:
                    return KontrahentSelloDoOdbiorcaDsv.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.UPS:
                case MetodaEksportuEnum.UPSDE:
                case MetodaEksportuEnum.UPSEZE:
                    return KontrahentSelloDoOdbiorcaUPS.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.FedEx:
                    return KontrahentSelloDoOdbiorcaFedex.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.KPelBlp:
                case MetodaEksportuEnum.KPelBlpCOD:
                case MetodaEksportuEnum.KPelStd:
                case MetodaEksportuEnum.KPelStdCOD:
                case MetodaEksportuEnum.KPelPriority:
                case MetodaEksportuEnum.KPelPriorityCOD:
                case MetodaEksportuEnum.NonPack:
                case MetodaEksportuEnum.MostPost:
                case MetodaEksportuEnum.ValroviaF8:
                case MetodaEksportuEnum.ValroviaEken:
                case MetodaEksportuEnum.ValroviaNastepny:
                case MetodaEksportuEnum.ValroviaSzybciej:
                case MetodaEksportuEnum.ValroviaEkonomiczny:
                case MetodaEksportuEnum.ValroviaPriorytet:
                case MetodaEksportuEnum.Kraj:
                case MetodaEksportuEnum.KrajEko:
                case MetodaEksportuEnum.KrajEkonomiczny:
                case MetodaEksportuEnum.KrajPaczka14:
                case MetodaEksportuEnum.KrajPrzesylka19:
                case MetodaEksportuEnum.ValroviaKurier48:
                case MetodaEksportuEnum.ValroviaKurier48Dokument:
                case MetodaEksportuEnum.ValroviaKurierWeWwSasDuzy:
                case MetodaEksportuEnum.ValroviaKurierWeWwSasMaly:
                    return KontrahentSelloDoAdresPoczty.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Apaczka:
                case MetodaEksportuEnum.ApaczkaDHL:
                case MetodaEksportuEnum.ApaczkaDPD:
                case MetodaEksportuEnum.ApaczkaUPS:
                case MetodaEksportuEnum.ApaczkaTNT:
                case MetodaEksportuEnum.ApaczkaKEX:
                case MetodaEksportuEnum.ApaczkaFedex:
                case MetodaEksportuEnum.ApaczkaValrovia:
                case MetodaEksportuEnum.ApaczkaInpost:
                    return KontrahentSelloDoOdbiorcaApaczka.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.GEISBIZNES:
                case MetodaEksportuEnum.GEISTERMINAL:
                    return KontrahentSelloDoOdbiorcaGeis.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.SwiatPrzesylekW10:
                case MetodaEksportuEnum.SwiatPrzesylekW9:
                    return KontrahentSelloDoOdbiorcaSwiatPrzesylek.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.ZyworadPickUp:
                case MetodaEksportuEnum.ZyworadKurier:
                    return KontrahentSelloDoOdbiorcaPWR.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.DhlKraj:
                case MetodaEksportuEnum.DhlKrajDod:
                case MetodaEksportuEnum.DhlKrajDod2:
                    return KontrahentSelloDoOdbiorcaDHL24.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.PatronServiceKraj:
                    return KontrahentSelloDoOdbiorcaPatronService.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.SchenkerKurier:
                case MetodaEksportuEnum.SchenkerStandard:
                    return KontrahentSelloDoOdbiorcaSchenker.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.SuusKraj:
                    return KontrahentSelloDoOdbiorcaSuus.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.OmnisellKurier:
                    return KontrahentSelloDoOdbiorcaOmnisell.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.SkyLogistic:
                    return KontrahentSelloDoOdbiorcaSkyLogistic.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.GlsPrzesyłka:
                    return KontrahentSelloDoAdresZKontaktemGls.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.GlsCzech:
                    return KontrahentSelloDoKontrahentGlsCz.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.GlsGermany:
                    return KontrahentSelloDoAdresGlsDe.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Pekaes:
                    return KontrahentSelloDoKontrahentPekaes.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Inpost:
                case MetodaEksportuEnum.InpostOpiekun2V1:
                    return WyszukiwanyKontrahentSelloDoLokacja.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.PaczkomatSerwerowy:
                case MetodaEksportuEnum.InPostPodpis:
                case MetodaEksportuEnum.PaczkomatEkonomiczny:
                    return WyszukiwanyKontrahentSelloDoOdbiorcaPaczkomat.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.EurohermesList:
                case MetodaEksportuEnum.EurohermesTymczas:
                case MetodaEksportuEnum.Eurohermes:
                case MetodaEksportuEnum.EurohermesPaczkaGwarantowana:
                case MetodaEksportuEnum.EurohermesPaczkaOszczedna:
                case MetodaEksportuEnum.EurohermesPrzesylkaGwarantowana:
                case MetodaEksportuEnum.EurohermesPodrozneFirmowe:
                    return KontrahentSelloDoOdbiorcaEurohermes.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.PostNLSTS:
                case MetodaEksportuEnum.PostNLBIG:
                case MetodaEksportuEnum.PostNLPAKKEMAND:
                case MetodaEksportuEnum.PostNLMULTIMAND:
                case MetodaEksportuEnum.PostNLLATEROB:
                case MetodaEksportuEnum.PostNLLATEROB_BIZNES:
                    return KontrahentSelloDoOdbiorcaPostInt.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.GlsHungaria:
                case MetodaEksportuEnum.GlsHungariaPL:
                case MetodaEksportuEnum.GlsHungariaCsomagmegkuldes:
                    return KontrahentSelloDoOdbiorcaGlsHu.Konwertuj(_wybranyKontrahent);
                case MetodaEksportuEnum.Polkurier:
                    return KontrahentSelloDoAdresPolkurier.Konwertuj(_wybranyKontrahent);
                // Methods without their own case fall back to the carrier interface taken from the
                // method registry. This lets every method of those carriers share one converter
                // without listing each value.
                default:
                    // GetMetoda is called for every method that reached the default branch. Any
                    // value not listed above must therefore be known to the registry for this
                    // lookup to return an interface.
                    switch (DorvaTor.ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(metoda).Interfejs)
                    {
                        case DorvaTor.ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.CzechLogistic:
                            return KontrahentSelloDoOdbiorcaCzechLogistic.Konwertuj(_wybranyKontrahent);
                        case DorvaTor.ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Packeta:
                            return KontrahentSelloDoKontrahentPacketa.Konwertuj(_wybranyKontrahent);
                    }
                    // Reached when neither the method nor its carrier interface has a converter.
                    // The message names the method so the missing mapping can be identified.
                    throw new Exception("Brak metody konwersji kontrahenta Sello na metodę: " + metoda.ToString());
            }
        }
    }
}
