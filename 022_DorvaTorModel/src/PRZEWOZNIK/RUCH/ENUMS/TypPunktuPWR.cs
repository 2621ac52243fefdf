namespace DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS
{
    /// <summary>
    /// GALLENEX is 0 and is the default point type. Values follow declaration order.
    /// </summary>
    public enum TypPunktuPWR
    {
        GALLENEX,
        PKN,
        PPP,
        PSD,
        PSF,
        PSP,
        PPK,
    }
}
