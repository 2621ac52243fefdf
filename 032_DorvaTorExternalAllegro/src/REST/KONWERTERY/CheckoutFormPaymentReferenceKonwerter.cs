/*
 * Maps the payment reference of a checkout form to ReferencjaPlatnosciAllegro, passing type,
 * provider and paid amount to their own converters. Unlike most converters here it never returns
 * null: a missing payment yields a placeholder.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System;
using System.Globalization;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public static class CheckoutFormPaymentReferenceKonwerter
    {
        public static ReferencjaPlatnosciAllegro Konwertuj(MODEL.CheckoutFormPaymentReference payment)
        {
            // The placeholder has an empty id and currency, a zero amount, Brak for type and
            // operator, and DateTime.MinValue as finish date, so callers can read it without null
            // checks.
            if (payment == null)
            {
                return new ReferencjaPlatnosciAllegro
                {
                    Id = string.Empty,
                    WplaconaKwota = new DorvaTor.Model.ALLEGRO.MODEL.KwotaAllegro()
                    {
                        Waluta = string.Empty,
                        Kwota = decimal.Zero
                    },
                    Typ = DorvaTor.Model.ALLEGRO.ENUMS.TypPlatnosciAllegro.Brak,
                    Operator = DorvaTor.Model.ALLEGRO.ENUMS.OperatorPlatnosciAllegro.Brak,
                    DataUkonczenia = DateTime.MinValue
                };
            }

            return new ReferencjaPlatnosciAllegro
            {
                Id = payment.id,
                Typ = CheckoutFormPaymentTypeKonwerter.Konwertuj(payment.type),
                Operator = CheckoutFormPaymentProviderKonwerter.Konwertuj(payment.provider),
                DataUkonczenia = Convert.ToDateTime(payment.finishedAt, CultureInfo.InvariantCulture),
                WplaconaKwota = PriceKonwerter.Konwertuj(payment.paidAmount)
            };
        }
    }
}
