/*
 * Consignment states with explicit values 0 to 4; the default, 0, is the first member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS
{
    public enum StanListuOmnisell
    {
        PrzygotowanyWOmnisell = 0,
        ZamowionaEtykieta = 1,
        AnulowanyUKuriera = 2,
        UsunietyZOmnisell = 3,
        WKolejceDoPrzetworzenia = 4
    }
}
