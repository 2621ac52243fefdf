namespace DorvaTor.ModelSTD.USTAWIENIA.ENUMS
{
    /// <summary>
    /// Šrodowisko przechowywania ustawień
    /// </summary>
    public enum PrzechowywanieUstawienia
    {
        /// <summary>
        /// Where settings are kept: database, XML file, or an external store.
        /// </summary>
        Baza = 0,
        PlikXml = 1,
        Zewnetrzne = 2
    }
}
