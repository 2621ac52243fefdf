/*
 * Reuses every business-parcel setting and changes only the file name, through hiding NAZWA_PLIKU
 * and GetNazwaPliku members and a re-listed interface.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY
{
    [Serializable]
    public class AllegroDoAllegroValroviaKurier48Ustawienia : AllegroDoBiznesowaUstawienia, IUstawienieZapisywalneDoPliku
    {
        public new static string NAZWA_PLIKU = "allegro_poczta_allegro_valrovia_48_ustawienia.xml";

        public AllegroDoAllegroValroviaKurier48Ustawienia()
        {
        }

        public new string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
