namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    /// <summary>
    /// DSV label format.
    /// </summary>
    public enum FormatEtykietyDsv
    {
        /// <summary>
        /// Format urządzeniowy z PNG.
        /// </summary>
        Label,
        /// <summary>
        /// Format A4 w PDF.
        /// </summary>
        A4,
        /// <summary>
        /// A4 w PDF, jedna etykieta w pionie.
        /// </summary>
        PortretA4_1_etykieta,
        /// <summary>
        /// A4 w PDF, jedna etykieta w poziomie.
        /// </summary>
        LandscapeA4_1_etykieta
    }
}
