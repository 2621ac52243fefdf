/*
 * Checks an input string against each condition built by WarunkiRozpoznawaniaNumerowGenerator.Get
 * and returns one RozpoznanyNumer per condition it satisfies. A condition is satisfied only when
 * every one of its checking patterns finds a match in the input and then its extracting pattern
 * also matches. The first match of the extracting pattern becomes NumerListu, and the condition's
 * MetodaPrzewoznika is copied across. WarunekRozpoznaniaNumeru is the data each condition carries.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.Model.PRZEWOZNIK.NUMERY
{
    public static class RozpoznawanieNumerow
    {
        /// <summary>
        /// Results keep the order of the conditions, so one input may yield several entries, and an
        /// input that matches none yields an empty list rather than null.
        /// </summary>
        public static List<RozpoznanyNumer> Rozpoznaj(String wartoscOryginalna)
        {
            // The conditions are rebuilt from scratch on every call, so nothing is cached between
            // calls.
            var definicje = WarunkiRozpoznawaniaNumerowGenerator.Get();
            var wynik = new List<RozpoznanyNumer>();
            foreach (var definicja in definicje)
            {
               var rozpoznanyNumer = Rozpoznaj(definicja, wartoscOryginalna);
                if (rozpoznanyNumer!=null)
                {
                    wynik.Add(rozpoznanyNumer);
                }
            }
            return wynik;
        }

        private static RozpoznanyNumer Rozpoznaj( WarunekRozpoznaniaNumeru definicja,string wartoscOryginalna)
        {
            // A condition with no checking patterns is never reported, even if its extracting
            // pattern would match.
            if(definicja.WyrazeniaSprawdzajace.Any())
            {
                foreach (var wyrazenieSprawdzajace in definicja.WyrazeniaSprawdzajace)
                {
                    // Any failing check ends this condition at once; a null input makes
                    // Regex.Match throw ArgumentNullException.
                    var matcSprawdzajace = Regex.Match(wartoscOryginalna, wyrazenieSprawdzajace);
                    if(!matcSprawdzajace.Success)
                    {
                        return null;
                    }   
                }
                // Only the first match's Value is taken, so a pattern that could match several
                // times contributes a single number.
                var matchWyciagajace = Regex.Match(wartoscOryginalna, definicja.WyrazenieWyciagajace);
                if(matchWyciagajace.Success)
                {
                    return new RozpoznanyNumer()
                    {
                        MetodaPrzewoznika = definicja.MetodaPrzewoznika,
                        NumerListu = matchWyciagajace.Value
                    };
                }
                return null;
            }
            return null;
        }
       
    }


    [Serializable]
    public class WarunekRozpoznaniaNumeru
    {
        public WarunekRozpoznaniaNumeru()
        {
            WyrazeniaSprawdzajace = new List<String>();
        }
       
        public MetodaEksportuEnum MetodaPrzewoznika { get; set; }
      
        public List<string> WyrazeniaSprawdzajace { get; set; }

        public string WyrazenieWyciagajace { get; set; }
    }
}
