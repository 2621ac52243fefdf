/*
 * Packaging values 0 to 7; FIRMOWA_DO_1KG is 2 here but 1 in OpakowanieKurierskaType, so convert
 * between them by name.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum OpakowaniePocztowaType
    {
        Brak = 0,
        PACZKA_DO_POL_KILO,
        FIRMOWA_DO_1KG,
        GABARYT_G1,
        GABARYT_G2,
        GABARYT_G3,
        GABARYT_G4,
        GABARYT_G5
    }
}
