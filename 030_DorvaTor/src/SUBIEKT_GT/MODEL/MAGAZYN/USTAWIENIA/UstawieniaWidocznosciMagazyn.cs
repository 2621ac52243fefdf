/*
 * Ties the visibility settings type to its XML file name. The static NAZWA_PLIKU is both what
 * GetNazwaPliku reports and what the module's GetUstawieniaWidocznosci passes to ZPliku, so a save
 * and a load use the same file as long as the field keeps its value.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.MAGAZYN;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN.USTAWIENIA
{
    public class UstawieniaWidocznosciMagazyn : UstawieniaWidocznosciMagazynBase, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "magazyn_ustawienia_widocznosci.xml";

        public UstawieniaWidocznosciMagazyn()
        {
        }

        /// <summary>
        /// Overrides the base class method, so a caller that holds only the base type still gets
        /// this type's file name.
        /// </summary>
        public override string GetNazwaPliku() {
            return NAZWA_PLIKU;
        }
    }
}
