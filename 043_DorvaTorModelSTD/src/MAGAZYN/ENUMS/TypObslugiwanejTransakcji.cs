namespace DorvaTor.ModelSTD.MAGAZYN.ENUMS
{
    /// <summary>
    /// The numbering starts at 1, so 0 is not a valid handling type.
    /// </summary>
    public enum TypObslugiwanejTransakcji
    {
        /// <summary>
        /// Oczekuje pojedynczego skanu i na jego podstawie podejmuje działanie
        /// </summary>
        Pojedyncze = 1,

        /// <summary>
        /// Gromadzi skany w grupy, kiedy przyjdzie komenda, ze cala grupa zakończona na podstawie całości podejmuje działanie
        /// </summary>
        Grupowe = 2
    }
}
