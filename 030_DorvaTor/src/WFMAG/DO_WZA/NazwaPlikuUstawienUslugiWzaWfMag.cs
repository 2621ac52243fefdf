/*
 * Builds the settings file name for a service id, e.g. "7" gives "wfmag_wza_7.xml".
 */
namespace DorvaTor.WFMAG.DO_WZA
{
    public static class NazwaPlikuUstawienUslugiWzaWfMag
    {
        public static string Get(string idUslugi)
        {
            return "wfmag_wza_" + idUslugi + ".xml";
        }
    }
}
