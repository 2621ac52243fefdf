/*
 * Same three names as TypPaczkiApaczka but numbered from 0 instead of 1.
 */
namespace DorvaTor.Model.COMON
{
    public enum TypPaczki
    {
        Koperta = 0,
        Paczka = 1,
        Paleta = 2
    }
}
