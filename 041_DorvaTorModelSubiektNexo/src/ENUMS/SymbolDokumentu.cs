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
        // Further nexo document symbols that the document lists and filters name (corrections,
        // fiscal receipts, receipts, returns and the rest); their names are the symbols' texts.
        FSK,
        PAK,
        DS,
        FSF,
        PAF,
        RO,
        PR,
        PZ,
        ZW,
        ZWM,
        WKZ,
        PAR,
        MM,
    }
}
