using System.ComponentModel;

namespace DorvaTor.WFMAG.ENUMS
{
    /// <summary>
    /// Which amount is taken as the cash on delivery amount.
    /// </summary>
    public enum PoleKwotyPobraniaWfMag
    {
        /// <summary>
        /// Na dokumentach poz_cena_brutto do przeliczenia walutą dokumentu
        /// </summary>
        [Description("Wartość brutto (zł)")]
        WartoscBrutto = 0,
        /// <summary>
        /// The amount still left to pay on the document.
        /// </summary>
        [Description("Kwota pozostała (zł)")]
        Pozostala = 1,
    }
}
