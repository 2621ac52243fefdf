namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS
{
    /// <summary>
    /// Typ raportu, w ramach DHL24 raporty zawierają tylko DF, w ramach DHLExpress - domyślnie EX, dodatkowo UMD
    /// </summary>
    public enum TypRaportuDhl24
    {
        /// <summary>
        /// raport zawierający zlecenia express i formularze DF. Dla zleceń express pobierane są dodatkowo dokumenty typu UMD
        /// </summary>
        EX,
        /// <summary>
        /// raport zawierający formularze
        /// </summary>
        DR,
        /// <summary>
        /// raport zawierający formularze DF oraz zlecenia typu Express. Dla zleceń Express będą pobierane dodatkowo dokumenty typu UMD
        /// </summary>
        ALL
    }
}
