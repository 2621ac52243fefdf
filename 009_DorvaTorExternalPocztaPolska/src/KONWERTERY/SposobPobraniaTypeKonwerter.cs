/*
 * Maps the model SposobPobraniaType onto the ENadawcaService enum for PRZEKAZ and RACHUNEK_BANKOWY
 * only.
 */
using System;
using Models = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class SposobPobraniaTypeKonwerter
    {
        public static ENadawcaService.sposobPobraniaType Konwertuj(Models.SposobPobraniaType sposob)
        {
            switch (sposob)
            {
                case Models.SposobPobraniaType.PRZEKAZ:
                    return ENadawcaService.sposobPobraniaType.PRZEKAZ;
                case Models.SposobPobraniaType.RACHUNEK_BANKOWY:
                    return ENadawcaService.sposobPobraniaType.RACHUNEK_BANKOWY;
                // Any other value throws NotImplementedException naming that value, instead of
                // choosing a default.
                default:
                    throw new NotImplementedException(string.Format("Brak metody konwersji sposobu: {0}", sposob));
            }
        }
    }
}
