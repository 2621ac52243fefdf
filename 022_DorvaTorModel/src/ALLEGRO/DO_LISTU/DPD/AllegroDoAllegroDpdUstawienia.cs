/*
 * Gives the Allegro DPD settings their own XML file name, which GetNazwaPliku returns in place of
 * the base class's method.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.DPD
{
    [System.Serializable]
    public class AllegroDoAllegroDpdUstawienia : AllegroDoDpdUstawienia, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "allegro_allegro_dpd_ustawienia.xml";

        public new string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
