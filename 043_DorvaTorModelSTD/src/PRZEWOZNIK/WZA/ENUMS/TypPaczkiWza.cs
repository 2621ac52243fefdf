/*
 * WZA package kinds numbered from 1, so a default 0 matches no member.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS
{
    public enum TypPaczkiWza
    {
        Koperta = 1,
        Paczka = 2,
        Paleta = 3
    }
}
