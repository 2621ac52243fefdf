/*
 * Warehouse list print settings stored in their own XML file: NAZWA_PLIKU names that file for both
 * GetNazwaPliku and the module's ZPliku call, and because it is a writable static field,
 * reassigning it changes both at once.
 */
using System;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Utils;
using System.Dynamic;
namespace DorvaTor.Model.SubiektNexo.MAGAZYN.USTAWIENIA
{
    [Serializable]
    public class UstawieniaWydrukuListyMagazynowejSubiektNexo : UstawieniaWydrukuListyMagazynowejBase, IUstawienieZapisywalneDoPliku
    {
        public static string
            NAZWA_PLIKU = "subiekt_nexo_magazyn_ustawienia_wydruku_listy_magazynowej.xml";

        public UstawieniaWydrukuListyMagazynowejSubiektNexo()
        {
        }

        public override string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
