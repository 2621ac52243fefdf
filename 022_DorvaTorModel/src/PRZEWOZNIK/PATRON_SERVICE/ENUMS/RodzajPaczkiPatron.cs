/*
 * Values run 1 to 5; the default 0 matches no member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS
{
    public enum RodzajPaczkiPatron
    {
        Koperta = 1,
        Paczka,
        Paleta,
        Kontener = 4,
        DokumentSpecjalny = 5
    }
}
