/*
 * Translates the service envelope status into the model enum. BRAK becomes NIEZNANY, and
 * DOSTARCZONY, PRZYJETY, WALIDOWANY and BLEDNY keep their names.
 */
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    class EnvelopeStatusTypeKonwerter
    {
        public static DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.EnvelopeStatusType Konwertuj(ENADAWCA.envelopeStatusType status)
        {
            if (status == ENADAWCA.envelopeStatusType.BRAK)
                return PP_MODEL.ENUMS.EnvelopeStatusType.NIEZNANY;
            else if (status == ENADAWCA.envelopeStatusType.DOSTARCZONY)
                return PP_MODEL.ENUMS.EnvelopeStatusType.DOSTARCZONY;
            else if (status == ENADAWCA.envelopeStatusType.PRZYJETY)
                return PP_MODEL.ENUMS.EnvelopeStatusType.PRZYJETY;
            else if (status == ENADAWCA.envelopeStatusType.WALIDOWANY)
                return PP_MODEL.ENUMS.EnvelopeStatusType.WALIDOWANY;
            else if (status == ENADAWCA.envelopeStatusType.BLEDNY)
                return PP_MODEL.ENUMS.EnvelopeStatusType.BLEDNY;
            // A status matching none of the five branches throws NotImplementedException with the
            // value in its message. EnvelopeInfoTypeKonwerter calls this only when
            // envelopeStatusSpecified is set.
            throw new NotImplementedException(string.Format("Brak metody konwersji statusu: {0}", status));
        }
    }
}
