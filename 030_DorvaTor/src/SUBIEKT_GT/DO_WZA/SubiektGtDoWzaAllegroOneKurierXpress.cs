/*
 * Produces a WZA shipment list from a Subiekt GT document for the WzaAllegroOneKurierXpress export
 * method. Its settings add a selectable document attribute for the pickup point to the shared base
 * settings and point at a fixed XML file. Konwertuj runs the base conversion, then copies that
 * attribute's text into the recipient's pickup-point id.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    [Serializable]
    public class SubiektGtDoWzaAllegroOneKurierXpressUstawienia : SubiektGtDoWzaUstawieniaBase,
        IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// GetNazwaPliku returns this public static field, so assigning it changes the file name
        /// for every instance at once.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_wza_allegro_one_kurier.xml";

        public SubiektGtDoWzaAllegroOneKurierXpressUstawienia()
        {
            // The attribute choice starts as a new empty selection instead of null.
            PunktOdbioru = new WyborAtrybutuSubiektGtUstawienia();
        }

        private WyborAtrybutuSubiektGtUstawienia _punktOdbioru;

        public WyborAtrybutuSubiektGtUstawienia PunktOdbioru
        {
            get { return _punktOdbioru; }
            set
            {
                if (Equals(_punktOdbioru, value))
                {
                    return;
                }

                _punktOdbioru = value;
                OnPropertyChanged();
            }
        }

        public override string GetNazwaPliku() => NAZWA_PLIKU;
    }

    public class SubiektGtDoWzaAllegroOneKurierXpress : SubiektGtDoWzaBase
    {
        public SubiektGtDoWzaAllegroOneKurierXpress(IWindowService windowService)
            : base(windowService)
        {
        }

        public ListWza Konwertuj(DokumentSubiektGT dokument, SubiektGtDoWzaAllegroOneKurierXpressUstawienia ustawienia,
            KontoWza konto)
        {
            var atrybutService = new AtrybutySubiektGtService();
            // The base conversion runs first, and the pickup-point id set next overrides the
            // recipient value it produced.
            var ret = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOneKurierXpress);
            ret.Odbiorca.IdPunktuOdbioru =
                atrybutService.GetTekst(dokument, ustawienia.PunktOdbioru);
            return ret;
        }
    }
}
