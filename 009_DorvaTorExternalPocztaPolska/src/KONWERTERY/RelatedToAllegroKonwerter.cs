/*
 * Builds the ENadawcaService relatedToAllegroType from the model link, or returns null when the
 * link is null or carries no identifying text.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class RelatedToAllegroKonwerter
    {
        public static ENadawcaService.relatedToAllegroType Konwertuj(RelatedToAllegroType powiazanieAllegro)
        {
            if (powiazanieAllegro == null)
	        {
                return null;
	        }

            // When all three strings are null, empty or whitespace, null is returned before the
            // channel is converted, so that converter cannot throw in this case. One non-blank
            // field is enough to build the object.
            if (string.IsNullOrWhiteSpace(powiazanieAllegro.sellerId) && 
                string.IsNullOrWhiteSpace(powiazanieAllegro.idTransakcji) &&
                string.IsNullOrWhiteSpace(powiazanieAllegro.deliveryMethod))
            {
                return null;
            }

            return new ENadawcaService.relatedToAllegroType()
            {
                channel= RelatedToAllegroChannelTypeKonwerter.Konwertuj(powiazanieAllegro.channel),
                channelSpecified=true,
                id=powiazanieAllegro.idTransakcji,
                sellerId=powiazanieAllegro.sellerId,
                deliveryMethod=powiazanieAllegro.deliveryMethod
            };
        }
    }
}
