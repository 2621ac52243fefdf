/*
 * Builds a per-service file name, e.g. id "7" gives "subiekt_gt_czech_logistic_7.xml".
 */
namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    public static class NazwaPlikuUstawienCzechLogisticSubiektGt
    {
        public static string Get(string idUslugi)
        {
            return "subiekt_gt_czech_logistic_" + idUslugi + ".xml";
        }
    }
}
