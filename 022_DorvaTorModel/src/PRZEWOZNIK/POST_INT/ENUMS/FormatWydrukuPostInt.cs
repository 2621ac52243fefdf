namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS
{
    /// <summary>
    /// Format wydruku PostInt
    /// </summary>
    public enum FormatWydrukuPostInt
    {
        /// <summary>
        /// CN23 Etykieta celna biała A4
        /// </summary>
        CN23,
        /// <summary>
        /// format etykiety CN22
        /// </summary>
        CN22,
        /// <summary>
        /// format CP71
        /// </summary>
        CP71,
        /// <summary>
        /// format TFP3
        /// </summary>
        TFP3,
        /// <summary>
        /// format A6
        /// </summary>
        CN23_A6,
    }
}
