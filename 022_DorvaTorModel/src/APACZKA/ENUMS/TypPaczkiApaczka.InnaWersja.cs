/*
 * Numbered from 1, while TypPaczki uses the same three names from 0, so converting between them by
 * value shifts each member.
 */
namespace DorvaTor.Model.APACZKA.ENUMS
{
    public enum TypPaczkiApaczka
    {
        Koperta = 1,
        Paczka = 2,
        Paleta = 3
    }
}
