/*
 * Builds the settings file name for one WzA service, so "123" gives "subiekt_gt_wza_123.xml".
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
   public static class NazwaPlikuUstawienUslugiWzaSubiektGt
    {
        public static string Get(string idUslugi)
        {
            return ("subiekt_gt_wza_" + idUslugi + ".xml");
        }
    }
}
