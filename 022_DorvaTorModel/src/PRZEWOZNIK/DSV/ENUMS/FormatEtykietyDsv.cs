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
        A4
    }
}
