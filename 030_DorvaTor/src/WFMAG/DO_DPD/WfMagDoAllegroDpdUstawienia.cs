/*
 * Inherits every setting of WfMagDoDpdUstawienia unchanged and adds only the settings file name,
 * which GetNazwaPliku returns for IUstawienieZapisywalneDoPliku.
 */
using System;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System.Xml.Serialization;

namespace DorvaTor.WFMAG.DO_DPD
{
    [Serializable]
    public class WfMagDoAllegroDpdUstawienia : WfMagDoDpdUstawienia , IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Nazwa pliku ustawien
        /// </summary>
        public static string NAZWA_PLIKU = "wfmag_allegro_dpd_ustawienia.xml";


        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

    }
}
