/*
 * Converts both ways between Allegro's order fulfillment status and StatusZamowieniaEnum. NEW,
 * PROCESSING, READY_FOR_SHIPMENT, SENT and CANCELLED map one to one onto Nowe, WRealizacji,
 * DoWyslania, Wyslane and Anulowane.
 */
using System;

using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class CheckoutFormFulfillmentStatusKonwerter
    {
        /// <summary>
        /// Maps an Allegro status to the local enum. For example, READY_FOR_SHIPMENT becomes
        /// DoWyslania. Any unlisted value throws InvalidOperationException naming the value, which
        /// stops the caller instead of guessing a status.
        /// </summary>
        public static StatusZamowieniaEnum Konwartuj(CheckoutFormFulfillmentStatus fodStatusStatus)
        {
            switch (fodStatusStatus)
            {
                case CheckoutFormFulfillmentStatus.NEW:
                    return StatusZamowieniaEnum.Nowe;
                case CheckoutFormFulfillmentStatus.PROCESSING:
                    return StatusZamowieniaEnum.WRealizacji;
                case CheckoutFormFulfillmentStatus.READY_FOR_SHIPMENT:
                    return StatusZamowieniaEnum.DoWyslania;
                case CheckoutFormFulfillmentStatus.SENT:
                    return StatusZamowieniaEnum.Wyslane;
                case CheckoutFormFulfillmentStatus.CANCELLED:
                    return StatusZamowieniaEnum.Anulowane;
                default:
                    throw new InvalidOperationException($"Nie rozpoznano statusu zamówienia z serwisu Allegro: {fodStatusStatus}");
            }
        }

        /// <summary>
        /// Reverse of Konwartuj; for example, Anulowane becomes CANCELLED. The five cases mirror it
        /// exactly, so converting a status and back returns the starting value. Any other local
        /// value throws InvalidOperationException.
        /// </summary>
        public static CheckoutFormFulfillmentStatus Konwertuj(StatusZamowieniaEnum status)
        {
            switch (status)
            {
                case StatusZamowieniaEnum.Nowe:
                    return CheckoutFormFulfillmentStatus.NEW;
                case StatusZamowieniaEnum.WRealizacji:
                    return CheckoutFormFulfillmentStatus.PROCESSING;
                case StatusZamowieniaEnum.DoWyslania:
                    return CheckoutFormFulfillmentStatus.READY_FOR_SHIPMENT;
                case StatusZamowieniaEnum.Wyslane:
                    return CheckoutFormFulfillmentStatus.SENT;
                case StatusZamowieniaEnum.Anulowane:
                    return CheckoutFormFulfillmentStatus.CANCELLED;
                default:
                    throw new InvalidOperationException($"Nie można konwertować statusu zamówienia: {status}");
            }
        }
    }
}
