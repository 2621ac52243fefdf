/*
 * Maps payment provider text to OperatorPlatnosciAllegro by exact, case-sensitive comparison with
 * the CheckoutFormPaymentProvider names. "P24" gives Przelewy24, "PAYU" gives PayU, and null or
 * empty gives Brak; any other text, even "p24", throws NotImplementedException.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.External.Allegro.REST.MODEL;
using System;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class CheckoutFormPaymentProviderKonwerter
    {
        public static OperatorPlatnosciAllegro Konwertuj(string provider)
        {
            if (string.IsNullOrEmpty(provider))
            {
                return OperatorPlatnosciAllegro.Brak;
            }

            if (provider == CheckoutFormPaymentProvider.P24.ToString())
            {
                return OperatorPlatnosciAllegro.Przelewy24;
            }

            if (provider == CheckoutFormPaymentProvider.PAYU.ToString())
            {
                return OperatorPlatnosciAllegro.PayU;
            }

            throw new NotImplementedException($"Brak metody konwersji operatora płatności: {provider}");
        }
    }
}
