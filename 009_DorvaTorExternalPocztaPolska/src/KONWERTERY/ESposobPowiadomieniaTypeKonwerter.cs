/*
 * Maps the model notification method to the service enum, with SMS and EMAIL going to their
 * same-named values.
 */
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    class ESposobPowiadomieniaTypeKonwerter
    {
        public static ENADAWCA.eSposobPowiadomieniaType Konwertuj(PP_MODEL.ENUMS.ESposobPowiadomieniaType sposob)
        {
            if (sposob == PP_MODEL.ENUMS.ESposobPowiadomieniaType.SMS)
                return ENADAWCA.eSposobPowiadomieniaType.SMS;
            else if (sposob == PP_MODEL.ENUMS.ESposobPowiadomieniaType.EMAIL)
                return ENADAWCA.eSposobPowiadomieniaType.EMAIL;

            // Any other value falls back to SMS instead of throwing, unlike most enum converters
            // in this folder.
            return ENADAWCA.eSposobPowiadomieniaType.SMS;
        }
    }
}
