/*
 * Maps the REST checkout form status to StatusFormularzaEnum. Each of the four CheckoutFormStatus
 * members has a case, so a member added to that enum needs a new case here.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.External.Allegro.REST.MODEL;
using System;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class CheckoutFormStatusKonwerter
    {
        public static StatusFormularzaEnum Konwertuj(MODEL.CheckoutFormStatus status)
        {
            switch (status)
            {
                case MODEL.CheckoutFormStatus.BOUGHT:
                    return StatusFormularzaEnum.Zakup;
                case MODEL.CheckoutFormStatus.FILLED_IN:
                    return StatusFormularzaEnum.WypelnionoFormularz;
                case MODEL.CheckoutFormStatus.READY_FOR_PROCESSING:
                    return StatusFormularzaEnum.GotoweDoRealizacji;
                case MODEL.CheckoutFormStatus.CANCELLED:
                    return StatusFormularzaEnum.Anulowane;
                // Throws InvalidOperationException for any value outside the declared members,
                // such as (CheckoutFormStatus)7.
                default:
                    throw new InvalidOperationException($"Brak sposobu konwersji statusu zamówienia: {status}");
            }
        }
    }
}
