/*
 * Builds the Allegro link block used by both shipment converters in this document. It copies the
 * seller's Allegro user id, form id and shipping-method id from the Sello parcel record, and
 * always sets the channel to RestApi.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.SELLO.DO_POCZTY;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    public class SelloDoAllegroPocztaCommon
    {
        public static RelatedToAllegroType GetRelatedToAllegro(RekordPaczkiSello paczka)
        {
            return new RelatedToAllegroType()
            {
                sellerId = paczka.IdUzytkownikaAllegro,
                idTransakcji = paczka.IdFormularzaAllegro,
                deliveryMethod = paczka.IdFormyWysylkiAllegro,
                channel = RelatedToAllegroChannelType.RestApi
            };
        }
    }
}
