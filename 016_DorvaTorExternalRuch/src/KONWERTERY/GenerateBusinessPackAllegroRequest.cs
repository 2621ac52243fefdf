/*
 * Builds a pack-generation request for a ListPWRAllegro shipment. The base constructor runs first
 * and fills the partner, value, cash-on-delivery, recipient, sender and return fields. This body
 * then adds the print type and the Allegro values taken from the shipment's DaneAllegro.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using System;

namespace DorvaTor.External.Ruch.KONWERTERY
{
    [Serializable]
    public class GenerateBusinessPackAllegroRequest: GenerateBusinessPackRequest
    {
        public GenerateBusinessPackAllegroRequest(ListPWRAllegro przesylka, KontoPWR konto) : base((ListPWR)przesylka, konto)
        {
            // PrintType is fixed at "1", and the four Allegro ids below are set to empty strings
            // rather than left null. DaneAllegro must be non-null, or the four assignments after
            // them throw.
            PrintType = "1";
            AllegroId = "";
            AllegroOrderId = "";
            AllegroCustomerLogin = "";
            AllegroTransactionId = "";

            AllegroSellerId = przesylka.DaneAllegro.IdUzytkownikaAllegro;
            AllegroDeliveryType = przesylka.DaneAllegro.IdSposobuDostawyAllegro;
            AllegroPaymentType = przesylka.DaneAllegro.TypPlatnosciAllegro;
            AllegroDealId = przesylka.DaneAllegro.IdTransakcjiAllegro;

        }

        public string PrintType { get; set; }

        public string AllegroId { get; set; }

        public string AllegroOrderId { get; set; }

        public string AllegroCustomerLogin { get; set; }

        public string AllegroTransactionId { get; set; }

        public string AllegroSellerId { get; set; }

        public string AllegroDeliveryType { get; set; }

        public string AllegroPaymentType { get; set; }

        public string AllegroDealId { get; set; }

        public string AutoDestinationChange { get; set; }

        public string ConfirmTermsOfUse { get; set; }

        public string ConfirmMarketing { get; set; }

        public string CofirmMailing { get; set; }
    }
}
