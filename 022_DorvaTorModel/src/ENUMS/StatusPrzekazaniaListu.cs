/*
 * Outcomes numbered 0 to 4; NiePrzekazany at 0 is what an unset field holds.
 */
namespace DorvaTor.Model.ENUMS
{
    public enum StatusPrzekazaniaListu
    {
        NiePrzekazany = 0,
        Przekazany = 1,
        NiePasujeDoOperatora = 2,
        Nieprawidlowy = 3,
        Blad = 4
    }
}
