/*
 * Declares two serializable Sello-to-WZA settings classes that share the same base settings. They
 * differ only in the XML file name each one reports for file-based storage, so each kind keeps its
 * own file.
 */
namespace DorvaTor.SELLO.DO_WZA
{
    using System;

    [Serializable]
    public class SelloDoWzaAllegroPunktyUstawienia : SelloDoWzaUstawieniaBase, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// GetNazwaPliku returns this static field, so the settings store finds this settings kind
        /// under this name.
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_punkty.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }

    [Serializable]
    public class SelloDoWzaAllegroOdbiorWPunkcieValroviaUstawienia : SelloDoWzaUstawieniaBase, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "sello_wzaallegroOdbiorWPunkcieValrovia.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
