namespace DorvaTor.Model.SubiektNexo.MAGAZYN.ENUMS
{
    /// <summary>
    /// Typ akcji którą należy wykonać podczas zmiany statusu magazynowego w subiekcie
    /// </summary>
    public enum TypAkcjiSubiektNexoPoStatusieMagazynowym
    {
        /// <summary>
        /// Zero value, so an unset action defaults to ZmianaFlagi.
        /// </summary>
        ZmianaFlagi,
        WydrukDokumentu,
    }
}
