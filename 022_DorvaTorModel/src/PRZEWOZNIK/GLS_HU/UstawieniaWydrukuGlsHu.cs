/*
 * Three print-settings classes share one base type and differ only in the XML file name that
 * GetNazwaPliku returns. They add no settings of their own, so all behaviour beyond the file name
 * comes from the base type.
 */
using System;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    [Serializable()]
    public class UstawieniaWydrukuGlsHu : UstawieniaWydrukuGlsHuBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// A public static field shared by every instance. GetNazwaPliku reads it at call time, so
        /// it returns whatever value the field holds at that moment.
        /// </summary>
        public static string NAZWA_PLIKU = "gls_hu_ustawienia_wydruku.xml";

        //###################################################################################

        public override string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }

    [Serializable()]
    public class UstawieniaWydrukuGlsRo : UstawieniaWydrukuGlsHuBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Same shape as the class above, with only the file name changed.
        /// </summary>
        public static string NAZWA_PLIKU = "gls_ro_ustawienia_wydruku.xml";

        //###################################################################################

        public override string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }

    [Serializable()]
    public class UstawieniaWydrukuGlsSk : UstawieniaWydrukuGlsHuBase, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "gls_sk_ustawienia_wydruku.xml";

        //###################################################################################

        public override string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
