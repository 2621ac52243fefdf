using PP_ADRES = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public class FormatTypeKonwerter
    {
        /// <summary>
        /// Only S, M and L have counterparts here. Any other value throws NotImplementedException
        /// that names it.
        /// </summary>
        public static ENADAWCA.formatType Konwertuj(PP_ADRES.FormatType format)
        {
            if (format == PP_ADRES.FormatType.S)
                return ENADAWCA.formatType.S;
            if (format == PP_ADRES.FormatType.M)
                return ENADAWCA.formatType.M;
            if (format == PP_ADRES.FormatType.L)
                return ENADAWCA.formatType.L;

            throw new NotImplementedException(string.Format("Brak możliwości konwersji formatu: {0}", format));
        }

    }
}
