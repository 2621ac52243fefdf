namespace DorvaTor.Model.HISTORIA.ENUMS
{
    /// <summary>
    /// Date the history search filters on; Eksportu (0) is the default.
    /// </summary>
    public enum RodzajWyszukiwanejDaty
    {
        /// <summary>
        /// Data eksportu , historia leguje nadania listu przewozowego
        /// </summary>
        Eksportu = 0,
        /// <summary>
        /// Data statusu , historia leguje statusy pobrane od przewoźnika
        /// </summary>
        StatusuLogistycznego = 1
    }
}
