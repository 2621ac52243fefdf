/*
 * Maps the API parcel state to the domain status one to one: DRAFT to Draft, CREATED to Utworzony
 * and CANCELLED to Anulowany.
 */
using DorvaTor.External.Allegro.REST.MODEL.PACZKI.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using System;

namespace DorvaTor.External.Allegro.KONWERTERY
{
    public static class StateKonwerter
    {
        public static StatusListuWAllegroWza Konwertuj(State stan)
        {
            switch(stan)
            {
                case State.DRAFT:
                    return StatusListuWAllegroWza.Draft;
                case State.CREATED:
                    return StatusListuWAllegroWza.Utworzony;
                case State.CANCELLED:
                    return StatusListuWAllegroWza.Anulowany;
                default:
                    // Reached only by values outside the three declared members, such as an
                    // out-of-range cast; the exception message includes the value.
                    throw new InvalidOperationException($"Brak możliwości odczytania stanu paczki w Allegro: {stan}");
            }
        }
    }
}
