/*
 * Converts a Subiekt GT document into a WZA shipment list with no pickup-point handling, using
 * whatever export method the caller passes.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    public class SubiektGtDoWza : SubiektGtDoWzaBase
    {
        public SubiektGtDoWza(IWindowService windowService)
            : base(windowService)
        {
        }

        /// <summary>
        /// Returns the shared base conversion unchanged; the caller's metoda decides the export
        /// method.
        /// </summary>
        public ListWza KonwertujBezPunktow(DokumentSubiektGT dokument, SubiektGtDoWzaUstawienia ustawienia,
            KontoWza konto, MetodaEksportuEnum metoda)
        {
            var atrybutService = new AtrybutySubiektGtService();
            return base.Konwertuj(dokument, ustawienia, konto, metoda);
        }
    }
}
