/*
 * Visibility settings kept in their own XML file; GetNazwaPliku returns the static NAZWA_PLIKU,
 * which is writable, so reassigning it changes both what GetNazwaPliku reports and which file the
 * module loads.
 */
using System.Xml.Serialization;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.USTAWIENIA
{
    public class UstawieniaWidocznosciSubiektNexoMagazyn : UstawieniaWidocznosciMagazynBase, IUstawienieZapisywalneDoPliku
    {
        public static string
            NAZWA_PLIKU = "subiekt_nexo_magazyn_ustawienia_widocznosci.xml";

        public UstawieniaWidocznosciSubiektNexoMagazyn()
        {
        }

        public override string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

    }
}
