namespace DorvaTor.Model.APACZKA.ENUMS
{
    #region TypPaczkiApaczka

    /// <summary>
    /// Specifies the TypPaczkiApaczka.
    /// </summary>
    public enum TypPaczkiApaczka
    {
        /// <summary>
        /// Paczka
        /// </summary>
        Paczka = 1,
        /// <summary>
        /// Koperta
        /// </summary>
        Koperta = 2,
        /// <summary>
        /// Paleta
        /// </summary>
        Paleta = 3,
        /// <summary>
        /// Paczkomat 10
        /// </summary>
        Paczkomat_10 = 4,
        /// <summary>
        /// Paczkomat 11
        /// </summary>
        Paczkomat_11 = 5,
        /// <summary>
        /// Paczkomat 12
        /// </summary>
        Paczkomat_12 = 6,
        /// <summary>
        /// Paczkomat 13
        /// </summary>
        Paczkomat_13 = 7,
        /// <summary>
        /// Paczkomat 14
        /// </summary>
        Paczkomat_14 = 8
    }

    #endregion TypPaczkiApaczka
}
