namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS
{
    /// <summary>
    /// Metoda zestawienia dla których prezentowana jest ostatnia przesyłka
    /// </summary>
    internal enum OstatnieZestawienie
    {
        /// <summary>
        /// Brak is zero and therefore the default, which means no statement is chosen.
        /// </summary>
        Brak,
        BezManifestu,
        BezStatusu
    }
}
