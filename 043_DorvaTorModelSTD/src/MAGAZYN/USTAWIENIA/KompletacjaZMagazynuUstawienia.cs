/*
 * Concrete picking settings that supply the XML file name the base class refuses to give;
 * NAZWA_PLIKU is a writable static field, so changing it changes the name returned by every
 * instance.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA
{
    [Serializable]
    public class KompletacjaZMagazynuUstawienia : KompletacjaZMagazynuUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "kompletacja_z_magazynu_ustawienia.xml";

        public KompletacjaZMagazynuUstawienia()
        {

        }

        public override string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
