/*
 * Builds the per-carrier settings file name: code "ABC" gives "subiekt_nexo_polkurier_ABC.xml",
 * and null gives "subiekt_nexo_polkurier_.xml".
 */
namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER
{
    public static class NazwaPlikuUstawienPolkurierSubiektNexo
    {
        public static string Get(string kodPrzewoznika)
        {
            return "subiekt_nexo_polkurier_" + kodPrzewoznika + ".xml";
        }
    }
}
