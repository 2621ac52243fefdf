/*
 * Carriers numbered 0–32 with Nieznany as 0, the default; this numbering is separate from
 * InterfejsPrzewoznika's.
 */
namespace DorvaTor.ModelSTD.COMON.ENUMS
{
    public enum SpedytorEnum { Nieznany = 0,
        PocztaPolska = 1,
        /// <summary>
        /// Tba, and later Tnt and XpressCourier, match no InterfejsPrzewoznika member name or
        /// description.
        /// </summary>
        FedEx = 2, Tba = 3, InPost = 4,
        DPD = 5,
        RUCH = 6,
        PatronService = 7,
        Suus = 8,
        Gls = 9,
        Rhenus = 10,
        Dhl = 11,
        Raben = 12,
        Paketo24 = 13,
        Pekaes = 14,
        Ups = 15,
        Geis = 16,
        Tnt = 17,
        DeltaKurier = 18,
        SwiatPrzesylek = 19,
        SkyLogistic = 20,
        Eurohermes = 21,
        JasFbg = 22,
        Dsv = 23,
        Schenker = 24,
        Allegro = 25,
        PostInternational=26,
        CzechLogistic = 27,
        Packeta = 28,
        XpressCourier = 29,
        Polkurier = 30,
        Pharmalink = 31,
        OlzaLogistic = 32
    }
}
