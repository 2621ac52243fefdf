namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    /// <summary>
    /// Numbered from zero, so ValroviaKurier is the default.
    /// </summary>
    public enum SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum
    {
        ValroviaKurier,
        Druk
    }
}
