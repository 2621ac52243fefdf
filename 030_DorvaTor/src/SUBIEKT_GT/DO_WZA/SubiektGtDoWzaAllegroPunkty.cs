/*
 * Builds a WZA shipment for the Allegro pickup-point export: the shared conversion fills the whole
 * message, then the recipient's pickup point id is taken from a document attribute chosen in the
 * settings.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    public class SubiektGtDoWzaAllegroPunkty : SubiektGtDoWzaBase
    {
        public SubiektGtDoWzaAllegroPunkty(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza GetAllegroPunkty(DokumentSubiektGT dokument, SubiektGtDoWzaAllegroPunktyUstawienia ustawienia, KontoWza konto)
        {
            AtrybutySubiektGtService atrybuty = new AtrybutySubiektGtService();
            ListWza wiadomosc = Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroPunkty);
            // Runs after Konwertuj, which has created Odbiorca, and overwrites the id with
            // whatever the attribute yields.
            wiadomosc.Odbiorca.IdPunktuOdbioru = atrybuty.GetTekst(dokument, ustawienia.PunktOdbioru);
            return wiadomosc;
        }
    }
}
