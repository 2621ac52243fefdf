/*
 * Builds a WZA shipment list for an Allegro pickup-point parcel. It runs the shared base
 * conversion with the WzaAllegroPunkty export method and then stamps the recipient with the pickup
 * point's id taken from the document.
 */
namespace DorvaTor.SELLO.DO_WZA
{
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.SELLO.MODEL;

    public class SelloDoWzaAllegroPunkty : SelloDoWzaBase
    {
        public SelloDoWzaAllegroPunkty(IWindowService windowService)
            : base(windowService) 
        {
        }

        public ListWza GetAllegroPunkty(RekordPaczkiSello dokument, SelloDoWzaAllegroPunktyUstawienia ustawienia, KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            // The base conversion builds the whole list first, so the point id is added on top of
            // an already filled recipient.
            var list = Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroPunkty, definicjePaczek);
            var punkt = dokument.GetDanePunktu();

            // If the document has no point data, the recipient's point id stays as the base
            // conversion left it.
            if (punkt != null)
            {
                list.Odbiorca.IdPunktuOdbioru = punkt.Id;
            }

            return list;
        }
    }
}
