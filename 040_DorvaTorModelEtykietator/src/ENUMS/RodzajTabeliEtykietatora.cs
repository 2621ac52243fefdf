/*
 * Three table kinds; Glowna is 0 and so is the default value.
 */
namespace DorvaTor.Model.Etykietator.ENUMS
{
    public enum RodzajTabeliEtykietatora
    {
        Glowna = 0,
        Podpaczki = 1,
        Towary = 2
    }
}
