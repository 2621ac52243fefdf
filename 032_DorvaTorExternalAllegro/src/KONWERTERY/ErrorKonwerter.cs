/*
 * Turns arrays of API error objects into readable strings of the form "code - path: text". Each of
 * the three typed entry points returns an empty list for null or empty input. Otherwise it treats
 * its elements as ErrorBase and passes them to KonwertujBledy, which builds one line per error in
 * input order.
 */
using DorvaTor.External.Allegro.REST.MODEL.PACZKI;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Allegro.KONWERTERY
{
    internal static class ErrorKonwerter
    {
        internal static List<string> KonwertujBledy(ErrorBase[] errors)
        {
            // Null and empty arrays both fail the Any() == true test and give an empty list.
            // userMessage is used when it has visible text; a blank or whitespace-only userMessage
            // falls back to message.
            return errors?.Any() != true
                ? new List<string>()
                : errors
                        .Select(error =>
                        {
                            // wizualnie nieco dziwne, ale ma być bardziej zwięźle
                            return string.IsNullOrWhiteSpace(error.userMessage)
                                ? $"{error.code} - {error.path}: {error.message} "
                                : $"{error.code} - {error.path}: {error.userMessage} ";
                        })
                        .ToList();
        }

        public static IEnumerable<string> KonwertujBledyPaczki(ParcelError[] errords)
        {
            if(errords == null || errords.Length == 0)
            {
                return new List<string>();
            }

            return KonwertujBledy(errords.Select(x => (ErrorBase)x).ToArray());
        }

        public static List<string> KonwertujBledy400(Error400[] errors)
        {
            if(errors == null || errors.Length == 0)
            {
                return new List<string>();
            }

            return KonwertujBledy(errors.Select(x => x as ErrorBase).ToArray());
        }

        public static IEnumerable<string> KonwertujBledy200(Error200[] errors)
        {
            if(errors == null || errors.Length == 0)
            {
                return new List<string>();
            }

            return KonwertujBledy(errors.Select(x => (ErrorBase)x).ToArray());
        }
    }
}
