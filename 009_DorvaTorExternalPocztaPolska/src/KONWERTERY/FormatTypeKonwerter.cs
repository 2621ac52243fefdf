/*
 * Maps the model letter format S, M or L to the same-named service formatType.
 */
using PP_ENUMS = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public class FormatTypeKonwerter
    {
        public static ENADAWCA.formatType Konwertuj(PP_ENUMS.FormatType format)
        {
            if (format == PP_ENUMS.FormatType.S)
                return ENADAWCA.formatType.S;
            if (format == PP_ENUMS.FormatType.M)
                return ENADAWCA.formatType.M;
            if (format == PP_ENUMS.FormatType.L)
                return ENADAWCA.formatType.L;

            // Any other value throws NotImplementedException naming that value.
            throw new NotImplementedException(string.Format("Brak możliwości konwersji formatu: {0}", format));
        }

    }
}
