/*
 * Maps one API delivery service to the domain description. It carries the owner, carrier and
 * service ids, the name, cash-on-delivery availability and the optional extras, which come from
 * AdditionalServicesAvailableOptionKonwerter.
 */
using DorvaTor.External.Allegro.REST.MODEL.PACZKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public static class DeliveryServiceKonwerter
    {
        public static UslugaDostawyWza Konwertuj(DeliveryService service)
        {
            // service.service fills both WyroznikPrzewoznika and Usluga. additionalServices and
            // its cashOnDelivery are read directly, so they must be present.
            return new UslugaDostawyWza
            {
                Wlasciciel = service.owner,
                WyroznikPrzewoznika = service.service,
                IdPrzewoznika = service.carrierId,
                IdUslugi = service.id,
                Usluga = service.service,
                NazwaUslugi = service.name,
                CzyPobranie = service.additionalServices.cashOnDelivery.available,
                CzyPobranieExpress = service.additionalServices.cashOnDelivery.expressAvailable,
                UslugiDodatkowe = AdditionalServicesAvailableOptionKonwerter.Konwertuj(service.additionalServices.options)
            };
        }

    }
}
