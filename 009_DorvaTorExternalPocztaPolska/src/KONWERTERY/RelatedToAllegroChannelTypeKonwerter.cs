/*
 * Maps the three handled model channel values one-to-one onto the ENadawcaService
 * relatedToAllegroChannelType names.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class RelatedToAllegroChannelTypeKonwerter
    {
        public static ENadawcaService.relatedToAllegroChannelType Konwertuj(RelatedToAllegroChannelType channel)
        {
            switch (channel)
            {
                case RelatedToAllegroChannelType.Ms:
                    return ENadawcaService.relatedToAllegroChannelType.MS;
                case RelatedToAllegroChannelType.RestApi:
                    return ENadawcaService.relatedToAllegroChannelType.REST_API;
                case RelatedToAllegroChannelType.WebApi:
                    return ENadawcaService.relatedToAllegroChannelType.WEB_API;

                // Any other value throws NotImplementedException with that value in the message,
                // so an unmapped channel is never sent as some default.
                default:
                    throw new NotImplementedException(string.Format("Brak wsparcia dla kanału uzyskania danych allegro: {0}", channel));
            }
        }
    }
}
