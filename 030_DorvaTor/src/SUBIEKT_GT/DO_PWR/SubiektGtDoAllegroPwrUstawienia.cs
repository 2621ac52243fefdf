/*
 * Serializable settings class that takes all its fields from SubiektGtDoPwrUstawieniaBase and adds
 * only the XML file name it is stored under.
 */
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;

namespace DorvaTor.SUBIEKT_GT.DO_PWR
{
    [System.Serializable]
    public class SubiektGtDoAllegroPwrUstawienia : SubiektGtDoPwrUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "subiekt_gt__allegro_paczkawruch_ustawienia.xml";

        public SubiektGtDoAllegroPwrUstawienia() : base() { }

        /// <summary>
        /// Returns the same static NAZWA_PLIKU, so every instance reports one file.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }

}
