/*
 * Package kinds; Koperta is 0, so it is the default value.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS
{
    public enum TypPaczkiDhl24
    {
        Koperta = 0,
        Paczka,
        Paleta
    }
}
