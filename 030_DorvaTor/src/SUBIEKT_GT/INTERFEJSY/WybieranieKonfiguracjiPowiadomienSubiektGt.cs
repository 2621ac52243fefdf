/*
 * Selects the notification identifiers that apply to a document according to the given selection
 * settings. When selection is switched off, Wybierz returns null. Otherwise it matches the
 * document's original number against text-to-identifier mappings, either as a whole or after
 * cutting a fragment out with a regular expression. If neither mode is enabled, it throws.
 */
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class WybieranieKonfiguracjiPowiadomienSubiektGt
    {

        public List<string> Wybierz(DokumentSubiektGT dokument, UstawieniaWyboruPowiadomienSubiektGt ustawienia)
        {
            if (ustawienia.NieWyznaczaj)
            {
                return null;
            }
            if (ustawienia.WyznaczNaPodstawieNumeruOryginalu)
            {
                string numerOryginalny = dokument.NumerOryginalu;

                if (!string.IsNullOrWhiteSpace(ustawienia.WyznaczNaPodstawieNumeruOryginaluRegEx))
                {
                    // Only the first match is used; e.g. pattern \d+ on "ZK-12/A" yields "12", and
                    // only mappings whose Tekst is exactly "12" contribute.
                    Match match = Regex.Match(numerOryginalny, ustawienia.WyznaczNaPodstawieNumeruOryginaluRegEx);
                    if (match.Success)
                    {
                        //złapano pasujący kod szukany w mapowaniach
                        string tekst = match.Value;

                        // Comparison is exact and case-sensitive, and duplicate mappings produce
                        // duplicate identifiers.
                        return ustawienia.WyznaczNaPodstawieNumeruOryginaluMapowania.Where(x => x.Tekst == tekst)
                            .Select(x => x.GuidPowiadomienia)
                            .ToList();
                    }
                    else
                    {
                        // An empty list means no notifications, as distinct from null, which means
                        // selection is disabled.
                        return new List<string>();
                    }

                }
                else
                {
                    //wymagane jest pasujące do numeru dokumentu
                    return ustawienia.WyznaczNaPodstawieNumeruOryginaluMapowania.Where(x => x.Tekst == numerOryginalny)
                          .Select(x => x.GuidPowiadomienia)
                          .ToList();
                }
            }

            throw new InvalidOperationException("Nie wybrano odppowiedniej metody wyboru powiadomień");
        }



    }
}
