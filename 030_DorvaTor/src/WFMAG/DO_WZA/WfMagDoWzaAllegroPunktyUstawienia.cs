/*
 * Settings for the Allegro pickup-point WZA export, saved to the file named by the static
 * NAZWA_PLIKU.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.WFMAG.DO_WZA
{
    [System.Serializable]
    public class WfMagDoWzaAllegroPunktyUstawienia : WfMagDoWzaPunktyUstawienia, IUstawienieZapisywalneDoPliku
    {
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        public static string NAZWA_PLIKU = "wfmag_wza_allegro_punkty_ustawienia.xml";
    }
}
