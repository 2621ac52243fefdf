/*
 * Maps the model RodzajUbezpieczeniaType onto the ENadawcaService enum, handling only STANDARD and
 * PRECJOZA.
 */
using System;
using Models = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    static class RodzajUbezpieczeniaTypeKonwerter
    {
        public static ENadawcaService.rodzajUbezpieczeniaType Konwertuj(Models.RodzajUbezpieczeniaType rodzaj)
        {
            switch (rodzaj)
            {
                case Models.RodzajUbezpieczeniaType.STANDARD:
                    return ENadawcaService.rodzajUbezpieczeniaType.STANDARD;
                case Models.RodzajUbezpieczeniaType.PRECJOZA:
                    return ENadawcaService.rodzajUbezpieczeniaType.PRECJOZA;                
                // Every other value throws NotImplementedException with the value in its message.
                default:
                    throw new NotImplementedException(string.Format("Brak metody konwersji rodzaju: {0}", rodzaj));
            }
        }
    }
}
