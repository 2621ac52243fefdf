namespace DorvaTor.Model.COMON.ENUMS
{
    /// <summary>
    /// Product family of a licence. Each member's comment names the RodzajeLicencji values it
    /// covers, e.g. Allegro for 801 or 802. SuperAdmin is 99, leaving 11–98 unused.
    /// </summary>
    public enum RodzinaProduktu
    {
        Nierozpoznany = 0,
        /// <summary>
        /// Licencje rozpoczynajace się z 301 -DorvaTor
        /// </summary>
        DorvaTor = 1,
        /// <summary>
        /// Licencje rozpoczynajace się z 401
        /// </summary>
        ProsteZlecneia = 2,
        /// <summary>
        /// Licencja rozpoczynajace się z 501
        /// </summary>
        Etykietator = 3,
        /// <summary>
        /// Licencja rozpoczynajace się z 600
        /// </summary>
        S2Sgt = 4,
        /// <summary>
        /// Licencja rozpoczynajace się z 701 lub 702
        /// </summary>
        SubiektGtMagazyn = 5,
        /// <summary>
        /// Licencja rozpoczynajace się z 801 lub 802 
        /// </summary>
        Allegro = 6,
        /// <summary>
        /// Licencja rozpoczynajace się z 711 lub 712
        /// </summary>
        SubiektNexoMagazyn = 7,
        /// <summary>
        /// Rozpoczynajaca się z 320
        /// </summary>
        AutoTask = 8,
        /// <summary>
        /// Families 9 and 10 match licence kinds 750 and 760 by name.
        /// </summary>
        Wydania = 9,
        Przyjecia = 10,
        /// <summary>
        /// Licencja rozpoczynajace się z 99
        /// </summary>
        SuperAdmin = 99
    }
}
