namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum SymbolDokumentu
    {
        /// <summary>
        /// Zero value, so an unset symbol reads as Nierozpoznany.
        /// </summary>
        Nierozpoznany,
        FS,
        FL,
        WZ,
        WV,
        ZK,
        PI,
        PA,
        RW,
    }
}
