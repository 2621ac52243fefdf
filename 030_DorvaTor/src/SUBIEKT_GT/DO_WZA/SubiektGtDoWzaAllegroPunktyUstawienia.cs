/*
 * Holds the settings of the Allegro pickup-point export: the shared WZA settings plus the
 * attribute that supplies the recipient's pickup point, stored under a fixed XML file name.
 */
using System;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    [Serializable]
    public class SubiektGtDoWzaAllegroPunktyUstawienia : SubiektGtDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "subiekt_gt_wza_allegro_punkty.xml";

        private WyborAtrybutuSubiektGtUstawienia _punktOdbioru;

        public SubiektGtDoWzaAllegroPunktyUstawienia()
        {
            // Starts with an empty selection so PunktOdbioru is not null on a fresh object.
            PunktOdbioru = new WyborAtrybutuSubiektGtUstawienia();
        }

        public WyborAtrybutuSubiektGtUstawienia PunktOdbioru
        {
            get => _punktOdbioru;
            set
            {
                // The static Equals is true for the same reference, two nulls or equal values, so
                // a no-op assignment raises no change notification.
                if (Equals(_punktOdbioru, value))
                {
                    return;
                }

                _punktOdbioru = value;
                ZmianaPropertisa(nameof(PunktOdbioru));
            }
        }

        public override string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
