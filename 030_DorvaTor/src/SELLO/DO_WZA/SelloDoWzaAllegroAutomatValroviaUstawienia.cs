/*
 * Settings for the Valrovia automat conversion, kept in one fixed file whose name every instance
 * reports.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.SELLO.DO_WZA
{
    [Serializable]
    public class SelloDoWzaAllegroAutomatValroviaUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        public static String NAZWA_PLIKU = "sello_wzaallegroautomat_valrovia_ustawienia.xml";
        public string GetNazwaPliku() => NAZWA_PLIKU;
    }
}
