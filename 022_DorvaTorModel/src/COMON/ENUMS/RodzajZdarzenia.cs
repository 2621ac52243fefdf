namespace DorvaTor.Model.COMON.ENUMS
{
    /// <summary>
    /// Only two kinds. EksportListu is 0, so an unset value means export.
    /// </summary>
    public enum RodzajZdarzenia
    {
        /// <summary>
        /// Jeśli zdefiniowano nr listu to eksport mapuje ID listu przewozowego, jeśli nie to ID dokumentu
        /// </summary>
        EksportListu = 0,
        /// <summary>
        /// Biblioteka danych poprzez interfejsy zainteresowanych zdarzeniem korzysta z listu do wydruku
        /// </summary>
        WydrukListu = 1
    }
}
