/*
 * Maps RodzajPaletyType one-to-one onto the ENadawcaService rodzajPaletyType for EUR, POLPALETA
 * and INNA.
 */
using System;
using Models = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class RodzajPaletyTypeKonwerter
    {
        public static ENadawcaService.rodzajPaletyType Konwertuj(Models.RodzajPaletyType rodzaj)
        {
            switch (rodzaj)
            {
                case Models.RodzajPaletyType.EUR:
                    return ENadawcaService.rodzajPaletyType.EUR;
                case Models.RodzajPaletyType.POLPALETA:
                    return ENadawcaService.rodzajPaletyType.POLPALETA;
                case Models.RodzajPaletyType.INNA:
                    return ENadawcaService.rodzajPaletyType.INNA;

                // Any other value throws NotImplementedException naming that value, rather than
                // falling back to INNA.
                default:
                    throw new NotImplementedException(string.Format("Brak metody konwersji dla rodzaju palety: {0}", rodzaj));
            }
        }
    }
}
