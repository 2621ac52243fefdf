/*
 * Maps the model's postal packaging enum onto the service enum by matching names. A value without
 * a case first gets one fallback check for the enum's default value and otherwise throws
 * NotImplementedException.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class OpakowaniePocztowaTypeKonwerter
    {

        public static opakowaniePocztowaType Konwertuj(OpakowaniePocztowaType opakowanie)
        {
            switch (opakowanie)
            {
                case OpakowaniePocztowaType.PACZKA_DO_POL_KILO:
                    return opakowaniePocztowaType.PACZKA_DO_POL_KILO;
                case OpakowaniePocztowaType.FIRMOWA_DO_1KG:
                    return opakowaniePocztowaType.FIRMOWA_DO_1KG;
                case OpakowaniePocztowaType.GABARYT_G1:
                    return opakowaniePocztowaType.GABARYT_G1;
                case OpakowaniePocztowaType.GABARYT_G2:
                    return opakowaniePocztowaType.GABARYT_G2;
                case OpakowaniePocztowaType.GABARYT_G3:
                    return opakowaniePocztowaType.GABARYT_G3;
                case OpakowaniePocztowaType.GABARYT_G4:
                    return opakowaniePocztowaType.GABARYT_G4;
                case OpakowaniePocztowaType.GABARYT_G5:
                    return opakowaniePocztowaType.GABARYT_G5;
                default:
                    break;
            }
            // This is reached only by values the switch did not match. If one of the listed cases
            // is the enum's zero value, the switch has already returned and this branch never
            // fires. Otherwise an unset field, which holds zero, is sent as PACZKA_DO_POL_KILO
            // instead of throwing.
            if (opakowanie == default(OpakowaniePocztowaType))
                return opakowaniePocztowaType.PACZKA_DO_POL_KILO;
            throw new NotImplementedException($"Brak metody konwersji opakowania: {opakowanie}");
        }

    }
}
