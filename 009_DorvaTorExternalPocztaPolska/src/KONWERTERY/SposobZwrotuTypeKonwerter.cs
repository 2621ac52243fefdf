/*
 * Converts the model's return route to the service enum by name. Only LADOWO_MORSKA and LOTNICZA
 * are handled.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using System;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    internal class SposobZwrotuTypeKonwerter
    {
        public static DorvaTor.External.PocztaPolska.ENadawcaService.sposobZwrotuType Konwertuj(SposobZwrotuType z)
        {
            switch(z)
            {
                case Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobZwrotuType.LADOWO_MORSKA: return ENadawcaService.sposobZwrotuType.LADOWO_MORSKA;
                case Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobZwrotuType.LOTNICZA: return ENadawcaService.sposobZwrotuType.LOTNICZA;
                // Every other value throws NotImplementedException with the value in the message,
                // so no default route is ever chosen silently.
                default:
                    throw new NotImplementedException(string.Format("Brak metody konwersji sposobu zwrotu: {0}", z));
            }
        }
    }
}
