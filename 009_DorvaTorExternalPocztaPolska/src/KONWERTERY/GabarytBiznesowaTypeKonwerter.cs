/*
 * Maps the model business parcel size XS, S, M, L, XL or XXL to the same-named service
 * gabarytBiznesowaType, one branch per size.
 */
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    class GabarytBiznesowaTypeKonwerter
    {
        public static ENADAWCA.gabarytBiznesowaType Konwertuj(DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytBiznesowaType gabaryt)
        {
            if (gabaryt == PP_MODEL.ENUMS.GabarytBiznesowaType.XS)
                return ENADAWCA.gabarytBiznesowaType.XS;
            else if (gabaryt == PP_MODEL.ENUMS.GabarytBiznesowaType.S)
                return ENADAWCA.gabarytBiznesowaType.S;
            else if (gabaryt == PP_MODEL.ENUMS.GabarytBiznesowaType.M)
                return ENADAWCA.gabarytBiznesowaType.M;
            else if (gabaryt == PP_MODEL.ENUMS.GabarytBiznesowaType.L)
                return ENADAWCA.gabarytBiznesowaType.L;
            else if (gabaryt == PP_MODEL.ENUMS.GabarytBiznesowaType.XL)
                return ENADAWCA.gabarytBiznesowaType.XL;
            else if (gabaryt == PP_MODEL.ENUMS.GabarytBiznesowaType.XXL)
                return ENADAWCA.gabarytBiznesowaType.XXL;
            // Any value outside those six throws NotImplementedException with the value in the
            // message. An enum value that is undefined or added later will therefore fail here
            // rather than being sent.
            throw new NotImplementedException(string.Format("Brak konwersji typu: {0}", gabaryt));
        }
    }
}
