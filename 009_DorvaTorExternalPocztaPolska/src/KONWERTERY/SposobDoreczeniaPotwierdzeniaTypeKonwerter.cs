/*
 * Maps the model SposobDoreczeniaPotwierdzeniaType one-to-one onto the ENadawcaService enum of the
 * same name. The four handled members are TELEFON, TELEFAX, SMS and EMAIL.
 */
using System;
using Models = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class SposobDoreczeniaPotwierdzeniaTypeKonwerter
    {
        public static ENadawcaService.sposobDoreczeniaPotwierdzeniaType Konwertuj(Models.SposobDoreczeniaPotwierdzeniaType sposob)
        {
            switch (sposob)
            {
                case Models.SposobDoreczeniaPotwierdzeniaType.TELEFON:
                    return ENadawcaService.sposobDoreczeniaPotwierdzeniaType.TELEFON;
                case Models.SposobDoreczeniaPotwierdzeniaType.TELEFAX:
                    return ENadawcaService.sposobDoreczeniaPotwierdzeniaType.TELEFAX;
                case Models.SposobDoreczeniaPotwierdzeniaType.SMS:
                    return ENadawcaService.sposobDoreczeniaPotwierdzeniaType.SMS;
                case Models.SposobDoreczeniaPotwierdzeniaType.EMAIL:
                    return ENadawcaService.sposobDoreczeniaPotwierdzeniaType.EMAIL;
                // Any value outside those four throws NotImplementedException with the value in
                // the message, so no member is silently turned into another.
                default:
                    throw new NotImplementedException(string.Format("Brak metody konwersji sposobu: {0}", sposob));
            }
        }
    }
}
