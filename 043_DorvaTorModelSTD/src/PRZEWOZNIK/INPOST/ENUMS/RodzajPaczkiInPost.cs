/*
 * Koperta is 1, Paczka 2 and Paleta implicitly 3; zero matches none.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS
{
    public enum RodzajPaczkiInPost
    {
        Koperta = 1,
        Paczka = 2,
        Paleta
    }
}
