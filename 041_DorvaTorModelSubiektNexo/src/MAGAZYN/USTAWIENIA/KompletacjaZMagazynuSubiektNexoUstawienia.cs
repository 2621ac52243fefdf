using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.USTAWIENIA
{
    /// <summary>
    /// Ustawienia wyświetlania kompletacji z magazynu dla Subiekta nexo, w pliku osobnym od innych źródeł.
    /// </summary>
    [Serializable]
    public class KompletacjaZMagazynuSubiektNexoUstawienia : KompletacjaZMagazynuUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "subiekt_nexo_kompletacja_z_magazynu_ustawienia.xml";

        public KompletacjaZMagazynuSubiektNexoUstawienia()
        {
        }

        public override string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
