/*
 * Parcel kinds numbered 1 to 5, ending with Inne; zero is unnamed.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
    public enum RodzajPaczkiTba
    {
        Koperta = 1,
        Paczka = 2,
        Paleta = 3,
        Karton = 4,
        Inne = 5
    }
}
