/*
 * Carrier interfaces numbered 0–37 without gaps, where each Description names the carrier and,
 * mostly in parentheses, the API it uses. One carrier can have several members: DHL has Dhl and
 * DhlParcelShop, and InPost has InPostWebTrucker, InPostPaczkomaty and InPostShipX. This enum
 * therefore picks an interface, not a carrier.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMON.ENUMS
{
    /// <summary>
    /// These numbers differ from SpedytorEnum's for the same carrier: FedEx is 3 here and 2 there,
    /// and Gls is 13 against 9. Converting between the two enums therefore needs a mapping by name
    /// rather than a cast.
    /// </summary>
    public enum InterfejsPrzewoznika {
        [Description("Poczta EKN (WebAPI)")]
        ElektronicznyNadawca = 0, 
        [Description("aPaczka.pl (WS API)")]
        Apaczka = 1, 
        [Description("Eurohermes (api.dodajpaczke.eu")]
        Eurohermes = 2, 
        [Description("FedEx (FDSWS)")]
        FedEx = 3, 
        [Description("Delta Kurier (API)")]
        DeltaKurier = 4,
        [Description("DPD (ObjServices)")]
        Dpd = 5, 
        [Description("InPost (WebTrucker)")]
        InPostWebTrucker = 6, 
        [Description("InPost (Paczkomaty24)")]
        InPostPaczkomaty = 7,
        [Description("InPost (ShipX)")]
        InPostShipX = 8,
        [Description("Patron Service (Trucker API)")]
        PatronService = 9, 
        [Description("RUCH PWR (API)")]
        Ruch = 10, 
        [Description("SUUS (WB WS)")]
        Suus = 11, 
        [Description("GEIS (GService)")]
        Geis = 12, 
        [Description("GLS (ADE2)")]
        Gls = 13, 
        [Description("Rhenus")]
        Rhenus = 14,
        [Description("Raben")]
        Raben = 15, 
        [Description("DHL (WebAPI2)")]
        Dhl = 16,
        [Description("DHL ParcelShop (WebAPI)")]
        DhlParcelShop = 17, 
        [Description("GLS (Online API)")]
        GlsCz = 18, 
        [Description("Paketo24 (Omnisell)")]
        Omnisell = 19,
        [Description("PEKAES (UGO)")]
        Pekaes = 20,
        [Description("ŚwiatPrzesyłek (API)")]
        SwiatPrzesylek = 21,
        [Description("SkyLogistic (API)")]
        SkyLogistic = 22,
        [Description("UPS (API)")]
        Ups = 23, 
        /// <summary>
        /// InnyPrzewoznik and Inny, like GlsHuMyGls at 31, have no Description attribute.
        /// </summary>
        InnyPrzewoznik = 24, 
        Inny = 25,
        [Description("JAS FBG (API Service Soap)")]
        JasFbg = 26, 
        [Description("DSV (API")]
        Dsv = 27,
        [Description("GLS DE API")]
        GlsDe = 28,
        [Description("Wysyłam z Allegro")]
        WysylamZAllegro = 29,
        [Description("DB Schenker - API")]
        Schenker = 30,
        GlsHuMyGls = 31,
        [Description("Post International - API")]
        PostInternational = 32,
        [Description("Czech Logistic")]
        CzechLogistic = 33,
        [Description("Packetery (Packeta_")]
        Packetery = 34,
        [Description("Polkurier")]
        Polkurier = 35,
        [Description("PharmaLink")]
        Pharmalink = 36,
        [Description("Olza Logistic")]
        OlzaLogistic = 37
    }
}
