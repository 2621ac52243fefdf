/*
 * Has the same options as the business-parcel settings but is stored under its own file name. A
 * base-typed reference still reaches the base GetNazwaPliku.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY
{
    [Serializable]
    public class AllegroDoPocztaPunktOdbioruUstawienia : AllegroDoBiznesowaUstawienia, IUstawienieZapisywalneDoPliku
    {
        public new static string NAZWA_PLIKU = "allegro_poczta_punkt_odbioru_ustawienia.xml";

        public AllegroDoPocztaPunktOdbioruUstawienia()
        {
        }

        public new string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
