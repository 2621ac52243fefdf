/*
 * Package kinds numbered 1 to 3; a zero default matches none of them.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum RodzajPaczki
    {
        Koperta = 1,
        Paczka = 2,
        Paleta = 3
    }
}
