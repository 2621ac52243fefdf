/*
 * Conversion settings that add to the shared base settings a fixed XML file name, returned by
 * GetNazwaPliku from the public static field NAZWA_PLIKU.
 */
namespace DorvaTor.SELLO.DO_WZA
{
    using System;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.SELLO.DO_LISTU_COMMON;

    [Serializable]
    public class SelloDoWzaAllegroOneUpsUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = @"sello_wza_allegro_one_ups.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
