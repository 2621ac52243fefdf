/*
 * Print settings for DHL ParcelShop that report one fixed XML file name through GetNazwaPliku, as
 * required by IUstawienieZapisywalneDoPliku.
 */
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP
{
    [Serializable]
    public class UstawieniaWydrukuDhlParcelShop : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        public UstawieniaWydrukuDhlParcelShop()
        {
        }
        public static String NAZWA_PLIKU = "dhl_parcelShop_ustawienia_wydruku.xml";
        public String GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
