/*
 * Maps one checkout form line item to LiniaFormularzaAllegro and returns null for a null line.
 * offer must be present, while a missing external offer reference gives an empty
 * IdZewnetrzneOferty.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System;
using System.Globalization;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public static class CheckoutFormLineItemKonwerter
    {
        public static LiniaFormularzaAllegro Konwertuj(MODEL.CheckoutFormLineItem line)
        {
            if (line == null)
            {
                return null;
            }

            return new LiniaFormularzaAllegro
            {
                Id = line.id,
                IdOferty = line.offer.id,
                NazwaOferty = line.offer.name,
                IdZewnetrzneOferty = line.offer.external?.id ?? string.Empty,
                Cena = PriceKonwerter.Konwertuj(line.price),
                OryginalnaCena = PriceKonwerter.Konwertuj(line.originalPrice),
                Liczba = line.quantity,
                DataZakupu = Convert.ToDateTime(line.boughtAt, CultureInfo.InvariantCulture)
            };
        }
    }
}
