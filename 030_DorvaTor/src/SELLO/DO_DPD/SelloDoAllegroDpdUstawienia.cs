/*
 * Serializable Allegro variant of the DPD settings that inherits every option and adds only the
 * XML file name used for saving it.
 */
using System;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SELLO.DO_DPD
{
    [Serializable]
    public class SelloDoAllegroDpdUstawienia : SelloDoDpdUstawienia, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "sello_allegro_dpd_ustawienia.xml";
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
