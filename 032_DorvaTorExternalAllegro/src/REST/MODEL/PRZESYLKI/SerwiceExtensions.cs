/*
 * Converts one delivery service from the service listing into the program's UslugaDostawyWza. It
 * copies the name, owner and carrier, sets the cash-on-delivery flag from CzyPobranieMozliwe and
 * maps the extra services. When the service has credentials, IdUslugi becomes
 * "deliveryMethodId#credentialsId", the form CreateShipmentRequestKonwerter splits again when
 * building a shipment.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;

using System.Linq;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public static class SerwiceExtensions
    {
        /// <summary>
        /// service.id and service.additionalServices must not be null; name fills both Usluga and
        /// NazwaUslugi.
        /// </summary>
        public static UslugaDostawyWza JakoUslugaDostawy(this GetavailabledeliveryservicesResponse.Service service)
        {
            var uslugaDostawyWza = new UslugaDostawyWza
            {
                Usluga = service.name,
                Wlasciciel = service.owner,
                CzyPobranie = service.CzyPobranieMozliwe(),
                IdPrzewoznika = service.carrierId,
                IdUslugi = service.id.deliveryMethodId,
                NazwaUslugi = service.name,
                UslugiDodatkowe = service.additionalServices.Select(x => new DostepnaUslugaDodatkowaWza() { Nazwa = x.name, Opis = x.description }).ToList(),
                WyroznikPrzewoznika = string.Empty,
                CzyPobranieExpress = false,
            };
            // Only non-blank credentials trigger the join; a null, empty or whitespace
            // credentialsId keeps the plain method id.
            bool czyNalezyKombinowacId = string.IsNullOrWhiteSpace(service.id.credentialsId) == false;
            if (czyNalezyKombinowacId)
            {
                // For example, method "m1" with credentials "c1" gives IdUslugi "m1#c1".
                uslugaDostawyWza.IdUslugi = service.id.deliveryMethodId + "#" + service.id.credentialsId;
            }
            return uslugaDostawyWza;
        }
    }

}
