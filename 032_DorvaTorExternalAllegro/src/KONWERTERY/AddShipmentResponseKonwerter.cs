/*
 * Turns the REST reply for an added shipment back into the local model, mirroring
 * AddShipmentRequestKonwerter: carrierId goes back to the carrier enum through GetWartosc, and
 * only the id of each returned line item is kept.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.External.Allegro.REST.MODEL;
using System;
using System.Linq;

namespace DorvaTor.External.Allegro.KONWERTERY
{
    public static class AddShipmentResponseKonwerter
    {
        public static InfoODodanejPrzesylceAllegroRest Konwertuj(REST.MODEL.AddShipmentResponse res)
        {
            return new InfoODodanejPrzesylceAllegroRest
            {
                Id = res.id,
                DataUtworzenia = Convert.ToDateTime(res.createdAt),
                Numer = res.waybill,
                NazwaInnegoOperatora = res.carrierName,
                Operator = res.carrierId.GetWartosc<DorvaTor.ModelSTD.ALLEGRO.ENUMS.OperatorPrzesylkiAllegroRest>(),
                IdentyfikatoryZamowien = res.lineItems.Select(x => x.id).ToList()
            };
        }
    }
}
