/*
 * Handles service error reports in three ways. It turns errorType arrays into model ErrorType
 * lists, formats errors as "number: description" strings, and collects errors from addShipment
 * response items. The collecting and formatting helpers can be chained: errors gathered from a
 * response can be passed on to become display strings.
 */
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    class ErrorTypeKonwerter
    {
        /// <summary>
        /// A null or empty array gives an empty list, never null, so callers can iterate the result
        /// directly. Each element goes through the single-error overload in array order.
        /// </summary>
        public static List<PP_MODEL.ErrorType> Konwertuj(ENADAWCA.errorType[] errors)
        {
            List<PP_MODEL.ErrorType> bledy = new List<PP_MODEL.ErrorType>();

            if (errors != null && errors.Length > 0)
            {
                foreach (ENADAWCA.errorType e in errors)
                {
                    var blad = Konwertuj(e);
                    bledy.Add(blad);
                }
            }

            return bledy;
        }

        /// <summary>
        /// guid, description and number are copied unchanged, and the input is dereferenced without
        /// a null check.
        /// </summary>
        public static PP_MODEL.ErrorType Konwertuj(ENADAWCA.errorType error)
        {
            return new PP_MODEL.ErrorType()
            {
                guid = error.guid,
                errorDesc = error.errorDesc,
                errorNumber = error.errorNumber,
            };
        }

        /// <summary>
        /// A null or empty list gives an empty string list. Otherwise one string is produced per
        /// error, in order.
        /// </summary>
        public static List<string> KonwertujNaString(List<ENADAWCA.errorType> bledy)
        {
            List<string> result = new List<string>();
            if (bledy != null && bledy.Any())
            {
                foreach (ENADAWCA.errorType e in bledy)
                {
                    var r = KonwertujNaString(e);
                    result.Add(r);
                }
            }
            return result;
        }

        /// <summary>
        /// A null error gives an empty string. For example, errorNumber 12 with errorDesc "X" gives
        /// "12: X".
        /// </summary>
        public static string KonwertujNaString(ENADAWCA.errorType blad)
        {
            if (blad == null)
                return string.Empty;
            return string.Format("{0}: {1}", blad.errorNumber, blad.errorDesc);
        }

        /// <summary>
        /// Flattens the error arrays of all response items into one list and skips items whose
        /// error is null. resp itself must not be null, because the foreach would throw.
        /// </summary>
        public static List<ENADAWCA.errorType> ZbierzBledyZOdpowiedzi(ENADAWCA.addShipmentResponseItemType[] resp)
        {
            List<ENADAWCA.errorType> crossBledy = new List<ENADAWCA.errorType>();
            foreach (var r in resp)
            {
                if (r.error != null)
                    crossBledy.AddRange(r.error);
            }
            return crossBledy;
        }


    }
}
