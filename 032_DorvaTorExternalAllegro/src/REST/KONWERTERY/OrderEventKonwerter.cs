/*
 * Flattens one REST order event into ZdarzenieAllegroRest, and a null event gives null. The event
 * type goes through OrderEventTypeKonwerter, and the buyer's email, login and guest flag are
 * copied into a new buyer reference. Seller and checkout form ids are lifted to the top level.
 * Each order line item becomes a LiniaZdarzeniaAllegro, with prices converted by PriceKonwerter.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.External.Allegro.REST.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class OrderEventKonwerter
    {
        public static ZdarzenieAllegroRest Konwertuj(MODEL.OrderEvent orderEvent)
        {
            if (orderEvent == null)
            {
                return null;
            }
            ZdarzenieAllegroRest result = new ZdarzenieAllegroRest();
            result.IdZdarzenia = orderEvent.id;
            result.Typ = OrderEventTypeKonwerter.Konwertuj(orderEvent.type);
            // occurredAt and each boughtAt are parsed under the current thread culture.
            result.CzasZdarzenia = Convert.ToDateTime(orderEvent.occurredAt);
            result.Kupujacy = new ReferencjaKupujacegoAllegro();
            // order and its buyer, seller, checkoutForm and lineItems must all be present, as must
            // each line's offer; a missing external offer reference yields an empty string.
            result.Kupujacy.Email = orderEvent.order.buyer.email;
            result.Kupujacy.Login = orderEvent.order.buyer.login;
            result.Kupujacy.CzyKontoGoscia = orderEvent.order.buyer.guest;
            result.IdSprzedawcy = orderEvent.order.seller.id;
            result.IdFormularza = orderEvent.order.checkoutForm.id;
            result.Pozycje = new List<LiniaZdarzeniaAllegro>();
            foreach( MODEL.OrderLineItem line in orderEvent.order.lineItems)
            {
                LiniaZdarzeniaAllegro nowaLinia = new LiniaZdarzeniaAllegro();
                nowaLinia.IdOferty = line.offer.id;
                nowaLinia.NazwaOferty = line.offer.name;
                nowaLinia.IdZewnetrzneOferty = line.offer.external?.id ?? string.Empty;
                // The line item id is stored as IdZamowienia.
                nowaLinia.IdZamowienia = line.id;
                nowaLinia.Cena = PriceKonwerter.Konwertuj(line.price);
                nowaLinia.OryginalnaCena = PriceKonwerter.Konwertuj(line.originalPrice);
                nowaLinia.Liczba = line.quantity;
                nowaLinia.DataZakupu = Convert.ToDateTime(line.boughtAt);
                result.Pozycje.Add(nowaLinia);
            }
            return result;
        }
    }
}
