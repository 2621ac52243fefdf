/*
 * Turns the RodzajeEpoPoczty choice into an EPOType object: Brak gives null, Rozszerzone a new
 * EPOExtendedType, and Uproszczone a new EPOSimpleType.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    class RodzajEpoPocztyKonwerter
    {
        public static EPOType Konwertuj(RodzajeEpoPoczty epo) 
        {
            if (epo == RodzajeEpoPoczty.Brak)
            {
                return null;
            }

            if (epo == RodzajeEpoPoczty.Rozszerzone)
            {
                return new EPOExtendedType();
            }

            if (epo == RodzajeEpoPoczty.Uproszczone)
            {
                return new EPOSimpleType();
            }

            // Any other enum value, including an integer cast outside the enum's defined values,
            // throws here with the value in the message.
            throw new NotImplementedException($"Brak metody konwersji EPO: {epo}");
        }
    }
}
