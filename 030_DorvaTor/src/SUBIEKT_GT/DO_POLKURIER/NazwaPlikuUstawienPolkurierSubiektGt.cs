/*
 * Builds a settings file name from a carrier code, e.g. "abc" gives
 * "subiekt_gt_polkurier_abc.xml".
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;

namespace DorvaTor.SUBIEKT_GT.DO_POLKURIER
{
    public static class NazwaPlikuUstawienPolkurierSubiektGt
    {
        public static string Get(string kodPrzewoznika)
        {
            return "subiekt_gt_polkurier_" + kodPrzewoznika + ".xml";
        }
    }
}
