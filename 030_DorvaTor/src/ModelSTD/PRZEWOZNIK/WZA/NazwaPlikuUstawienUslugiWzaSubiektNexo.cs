/*
 * Builds a settings file name from a service id, e.g. "7" gives subiekt_nexo_wza_7.xml.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    public static class NazwaPlikuUstawienUslugiWzaSubiektNexo
    {
        public static string Get(string idUslugi) 
        {
            return "subiekt_nexo_wza_" + idUslugi + ".xml";
        }
    }
}
