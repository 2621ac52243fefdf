/*
 * Maps a checkout form from the REST model to the local FormularzPozakupowyAllegroRest. Each
 * nested part (status, fulfillment, buyer, line items, prices, payment, delivery address, pickup
 * point, invoice address) goes to its own converter in this namespace. Optional delivery and
 * invoice sections are handled here: when either is missing, fixed empty defaults are used instead
 * of an exception. Any exception thrown by a nested converter, such as one for an unknown payment
 * provider, propagates and aborts the whole form.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class CheckoutFormKonwerter
    {
        public static FormularzPozakupowyAllegroRest Konwertuj(MODEL.CheckoutForm fod)
        {
            // A null form gives null, so callers must check the result.
            if (fod == null)
            {
                return null;
            }
            FormularzPozakupowyAllegroRest wynik = new FormularzPozakupowyAllegroRest();
            wynik.Id = fod.id;
            wynik.Status = CheckoutFormStatusKonwerter.Konwertuj(fod.status);
            wynik.StatusZamowienia = CheckoutFormFulfillmentKonwerter.Konwertuj(fod.fulfillment);
            wynik.Kupujacy = CheckoutFormBuyerReferenceKonwerter.Konwertuj(fod.buyer);
            wynik.Pozycje = new List<LiniaFormularzaAllegro>();
            // lineItems must not be null; each item keeps its position, and a null item is added
            // as null because the line converter returns null for it.
            foreach (MODEL.CheckoutFormLineItem lineFod in fod.lineItems)
            {
                LiniaFormularzaAllegro lineAllegro = CheckoutFormLineItemKonwerter.Konwertuj(lineFod);
                wynik.Pozycje.Add(lineAllegro);
            }

            // summary must be present here even though delivery and invoice are optional.
            wynik.SumaDoZaplaty = PriceKonwerter.Konwertuj(fod.summary.totalToPay);
            wynik.WiadomoscOdKupujacego = fod.messageToSeller;
            wynik.Platnosc = CheckoutFormPaymentReferenceKonwerter.Konwertuj(fod.payment);
            if (fod.delivery != null)
            {
                wynik.AdresKupujacego = CheckoutFormDeliveryAddressKonwerter.Konwertuj(fod.delivery.address);
                wynik.IdSposobuDostawy = fod.delivery.method.id;
                wynik.NazwaSposobuDostawy = fod.delivery.method.name;
                wynik.PunktOdbioru = CheckoutFormDeliveryPickupPointKonwerter.Konwertuj(fod.delivery.pickupPoint);
                wynik.KosztDostawy = PriceKonwerter.Konwertuj(fod.delivery.cost);
                wynik.CzyZakupSmart = fod.delivery.smart;
            }
            else
            {
                wynik.AdresKupujacego = null;
                // Without delivery, the text fields get empty strings, but address, pickup point
                // and cost stay null, and the purchase counts as not smart.
                wynik.IdSposobuDostawy = string.Empty;
                wynik.NazwaSposobuDostawy = string.Empty;
                wynik.PunktOdbioru = null;
                wynik.KosztDostawy = null;
                wynik.CzyZakupSmart = false;
            }

            if (fod.invoice != null)
            {
                wynik.CzyWystawicFakture = fod.invoice.required;
                wynik.DaneDoFaktury = CheckoutFormInvoiceAddressKonwerter.Konwertuj(fod.invoice.address);
            }
            else
            {
                // Without an invoice section no invoice is requested and there is no invoice
                // address.
                wynik.CzyWystawicFakture = false;
                wynik.DaneDoFaktury = null;
            }
            wynik.DataAktualizacjiAllegro = fod.updatedAt;

            return wynik;
        }
    }
}
