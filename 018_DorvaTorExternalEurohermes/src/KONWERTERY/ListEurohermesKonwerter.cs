/*
 * Assembles the external ShipmentRequest for one ListEurohermes. It hands the sender, provider,
 * receiver and package to the other converters and copies the amounts and text fields itself.
 */
using DorvaTor.External.Eurohermes.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.External.Eurohermes.KONWERTERY
{
    public class ListEurohermesKonwerter
    {
        public static ShipmentRequest Konwertuj(Model.PRZEWOZNIK.EUROHERMES.ListEurohermes list)
        {
            var request = new ShipmentRequest();

            request.shipperId = list.Nadawca.Id;
            // Throws InvalidOperationException for an export method with no provider mapping. The
            // package conversion below does the same for an unhandled package type.
            request.provider = ProviderKonwerter.Konwertuj(list.MetodaEksportu);
            request.receiver = OdbiorcaEurohermesKonwerter.Konwertuj(list.Odbiorca);
            request.item = PaczkaEurohermesKonwerter.Konwertuj(list.Paczka);

            request.details = new ShipmentDetails();
            request.details.insuranceAmount = list.KwotaUbezpieczenia;
            // The amount is always copied, but the currency only when the amount is positive. An
            // amount of 0 or below leaves insuranceCurrency unset, and cash on delivery follows
            // the same rule.
            if (list.KwotaUbezpieczenia > 0)
            {
                request.details.insuranceCurrency = list.WalutaUbezpieczenia;
            }

            request.details.codAmount = list.KwotaPobrania;
            if (list.KwotaPobrania > 0)
            {
                request.details.codCurrency = list.WalutaPobrania;
            }

            request.description = list.Opis ?? string.Empty;
            request.deliveryRemarks = list.UwagiDoDoreczenia ?? string.Empty;
            request.customerReference = list.Referencja ?? string.Empty;

            return request;
        }
    }
}
