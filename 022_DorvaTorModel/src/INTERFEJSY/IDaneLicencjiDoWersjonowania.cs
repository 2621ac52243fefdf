using DorvaTor.Model.COMON.ENUMS;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// All members are read-only: product family, licence kind and whether it is active.
    /// </summary>
    public interface IDaneLicencjiDoWersjonowania
    {
        /// <summary>
        /// Produkt który można wersjonować
        /// </summary>
        RodzinaProduktu Produkt { get; }
        /// <summary>
        /// Rodzaj licencji
        /// </summary>
        RodzajeLicencji RodzajLicencji { get; }
        /// <summary>
        /// Jeśli licencja ma datę ważnosci to informuje czy jest przeterminowana
        /// </summary>
        bool CzyAktywna { get; }
    }
}
