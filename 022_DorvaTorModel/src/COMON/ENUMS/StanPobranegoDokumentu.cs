/*
 * Document states, most tagged with a System.ComponentModel Description caption.
 */
using System.ComponentModel;

namespace DorvaTor.Model.COMON.ENUMS
{
    public enum StanPobranegoDokumentu
    {
        /// <summary>
        /// Dowolny has no Description, so a DescriptionAttribute lookup finds nothing for it, and
        /// at 0 it is also the unset default.
        /// </summary>
        Dowolny = 0,
        [Description("Brak listu przewozowego")]
        BezLP = 1,
        [Description("Zarejestrowany list przewozowy")]
        ZarejestrowanyLP = 2,
        [Description("Wystawiony list przewozowy")]
        WystawionyLP = 3,
        [Description("Przygotowano manifest do przesyłki")]
        PrzygotowanyDPP = 4,
        [Description("Przesyłka posiada status logistyczny nadany przez przewoźnika")]
        ZeStatusemLogistycznym = 5
    }
}
