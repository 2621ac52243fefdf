/*
 * Converts the service envelopeInfoType into the model EnvelopeInfoType. It passes the error array
 * and status through ErrorTypeKonwerter and EnvelopeStatusTypeKonwerter.
 */
using EB = DorvaTor.External.PocztaPolska.KONWERTERY;
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    class EnvelopeInfoTypeKonwerter
    {
        public static PP_MODEL.EnvelopeInfoType Konwertuj(ENADAWCA.envelopeInfoType zbior)
        {
            // A null envelope gives null.
            if (zbior == null)
                return null;
            // An unset transmission date becomes DateTime.MinValue. An unset status becomes the
            // enum's default without calling the status converter, which therefore cannot throw on
            // an unset value.
            return new PP_MODEL.EnvelopeInfoType()
            {
                error = EB.ErrorTypeKonwerter.Konwertuj(zbior.error),
                dataTransmisji = zbior.dataTransmisjiSpecified ? zbior.dataTransmisji : System.DateTime.MinValue,
                envelopeStatus = zbior.envelopeStatusSpecified ? EB.EnvelopeStatusTypeKonwerter.Konwertuj(zbior.envelopeStatus) : default(PP_MODEL.ENUMS.EnvelopeStatusType),
                idEnvelope = zbior.idEnvelope,
            };
        }
    }
}
