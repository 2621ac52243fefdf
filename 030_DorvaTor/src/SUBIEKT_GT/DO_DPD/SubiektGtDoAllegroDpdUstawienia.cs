/*
 * Serializable settings type that keeps all settings from its DPD base class and adds the XML file
 * name used when it is written to a file.
 */
using System;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    [Serializable]
    public class SubiektGtDoAllegroDpdUstawienia : SubiektGTDoDPDUstawienia, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "subiekt_gt_allegro_dpd_ustawienia.xml";

        public SubiektGtDoAllegroDpdUstawienia()
        {
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }


}
