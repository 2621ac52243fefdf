/*
 * Maps an order's pickup point into a PunktOdbioruAllegro, taking id, name and description
 * directly. Postal code, city and street come from the nested address object. A null point gives
 * null.
 */
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class CheckoutFormDeliveryPickupPointKonwerter
    {
        public static PunktOdbioruAllegro Konwertuj(CheckoutFormDeliveryPickupPoint point)
        {
            if (point == null)
            {
                return null;
            }

            return new PunktOdbioruAllegro
                {
                    Id = point.id,
                    Nazwa = point.name,
                    Opis = point.description,
                    KodPocztowy = point.address.zipCode,
                    Miejscowosc = point.address.city,
                    Ulica = point.address.street
                };
        }
    }
}
