using System.ComponentModel;

namespace DorvaTor.Model.COMON.ENUMS
{
    /// <summary>
    /// Licence kinds are grouped by hundreds: 1xx DorvaTor term and perpetual, 2xx TaskCentre,
    /// 3xx DorvaTor editions, 4xx Zlecenia, 5xx PP Etykieta, 600 Sello2SubiektGt, 7xx warehouse
    /// (70x Subiekt GT, 71x Subiekt NEXO), 8xx Allegro and 99x admin. Within a product, the last
    /// digit rises with the edition, e.g. 300 DEMO, 301 START, 302 STANDARD, 303 PREMIUM.
    /// </summary>
    public enum RodzajeLicencji
    {
        /// <summary>
        /// Brak (0) is the unset value.
        /// </summary>
        Brak = 0,
        [Description("DorvaTor - wersja terminowa")]
        Terminowa = 101,
        [Description("DorvaTor - wersja bezterminowa")]
        Bezterminowa = 102,
        /// <summary>
        /// TASKCENTRE
        /// </summary>
        [Description("DorvaTor - wersja terminowa TaskCentre")]
        TerminowaTaskCentre = 201,
        /// <summary>
        /// DEMO
        /// </summary>
        [Description("DorvaTor - wersja DEMO")]
        DorvaTorFree = 300,
        /// <summary>
        /// START
        /// </summary>
        [Description("DorvaTor - wersja START")]
        DorvaTorStart = 301,
        /// <summary>
        /// STANDARD
        /// </summary>
        [Description("DorvaTor - wersja STANDARD")]
        DorvaTorStandard = 302,

        /// <summary>
        /// PREMIUM
        /// </summary>
        [Description("DorvaTor - wersja PREMIUM")]
        DorvaTorPremium = 303,
        /// <summary>
        /// No Description attribute, so a DescriptionAttribute lookup finds nothing for
        /// DorvaTorPro.
        /// </summary>
        DorvaTorPro = 304,
        [Description("PP AutoTask")]
        AutoTask = 320,
        [Description("Zlecenia - wersja DEMO")]
        ProsteZleceniaFree = 400,
        /// <summary>
        /// START
        /// </summary>
        [Description("Zlecenia - wersja START")]
        ProsteZleceniaStart = 401,
        [Description("PP Etykieta")]
        Etykietator = 500,
        [Description("PP Etykieta - wersja z zestawieniem")]
        EtykietatorZestawienie = 501,
        [Description("PP Etykieta - CMD")]
        EtykietatorCmd = 502,
        [Description("PP Etykieta - CMD VIEW")]
        EtykietatorCmdView = 503,
        [Description("PP Etykieta - CMD Auto")]
        EtykietatorCmdAuto = 504,
        [Description("PP Etykieta dla PP2")]
        EtykietatorDorvaTor = 505,
        [Description("PP Etykieta - kompletacja")]
        EtykietatorKompletacja = 506,
        [Description("Sello2SubiektGt")]
        S2Sgt = 600,
        /// <summary>
        /// START
        /// </summary>
        [Description("Magazyn - Subiekt GT - wersja START")]
        MagazynSubiektGtStart = 700,
        /// <summary>
        /// STANDARD
        /// </summary>
        [Description("Magazyn - Subiekt GT - wersja STANDARD")]
        MagazynSubiektGtStandard = 701,
        /// <summary>
        /// PREMIUM
        /// </summary>
        [Description("Magazyn - Subiekt GT - wersja PREMIUM")]
        MagazynSubiektGtPremium = 702,
        /// <summary>
        /// START NEXO
        /// </summary>
        [Description("Magazyn - Subiekt NEXO - wersja START")]
        MagazynSubiektNexoStart = 710,
        /// <summary>
        /// STANDARD NEXO 
        /// </summary>
        [Description("Magazyn - Subiekt NEXO - wersja STANDARD")]
        MagazynSubiektNexoStandard = 711,
        /// <summary>
        /// PREMIUM NEXO
        /// </summary>
        [Description("Magazyn - Subiekt NEXO - wersja PREMIUM")]
        MagazynSubiektNexoPremium = 712,
        /// <summary>
        /// Wydania (750) and Przyjecia (760) sit in the 7xx block and carry no Description
        /// attribute.
        /// </summary>
        Wydania = 750,
        Przyjecia = 760,
        /// <summary>
        /// DEMO
        /// </summary>
        [Description("Allegro - DEMO")]
        AllegroFree = 800,
        /// <summary>
        /// START
        /// </summary>
        [Description("Allegro - wersja START")]
        AllegroStart = 801,
        /// <summary>
        /// STANDARD
        /// </summary>
        [Description("Allegro - wersja STANDARD")]
        AllegroStandard = 802,
        /// <summary>
        /// PREMIUM
        /// </summary>
        [Description("Allegro - wersja PREMIUM")]
        AllegroPremium = 803,
        /// <summary>
        /// SuperAdminKolektor, SuperAdmin and Niezidentyfikowana all lie in 996–999 and have no
        /// Description attribute.
        /// </summary>
        SuperAdminKolektor = 996,
        /// <summary>
        /// SUPERADMIN
        /// </summary>
        SuperAdmin = 997,
        Niezidentyfikowana = 999

    }
}
