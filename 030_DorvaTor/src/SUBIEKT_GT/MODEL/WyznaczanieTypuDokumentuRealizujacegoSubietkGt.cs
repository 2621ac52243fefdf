/*
 * Chooses the type of the document that completes an order. It tries the strategies in a fixed
 * priority and stops at the first one whose setting is on. The order is: an advance-invoice rule,
 * a dictionary own field, text in the subtitle, a regular expression over the remarks, and finally
 * whether a recipient NIP is present. Each strategy either returns a type or throws a
 * KomunikatException, some of which carry steps for the user. If no strategy flag is set, the
 * method ends with a plain Exception.
 */
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    public class WyznaczanieTypuDokumentuRealizujacegoSubietkGt
    {
        public TypDokumentuRealizujacegoSubiektGt Wyznacz(DokumentSubiektGT dokument, UstawieniaRealizacjiZamowieniaSubiektGt ustawienia)
        {
            // This opt-out is checked before any strategy, so it overrides every flag set below
            // it.
            if (ustawienia.NieWyznaczajTypuDokumentuKoncowego)
            {
                throw new KomunikatException("Nie wybrano sposobu automatycznego wyznaczania typu dokumentu końcowego");
            }

            // This rule applies only when the document already has an advance invoice. Otherwise
            // control falls through to the configured strategies.
            if (ustawienia.WystawiajFSzalKoncValrelioJestFsZal && dokument.CzyJestWystawionaFSZal())
            {
                return TypDokumentuRealizujacegoSubiektGt.FSZalKonc;
            }
            
            if (ustawienia.WyznaczTypDokumentuNaPodstawiePolaWlasnegoSlownikowego)
            {
                var poleWlasneSlownikoweMetoda = new WyznaczanieTypuDokumentuRealizujacegoSubietkGtPoleWlasneSlownikowe();
                // The helper's result is returned as is, so no later strategy is consulted once
                // this flag is set.
                return poleWlasneSlownikoweMetoda.Wyznacz(ustawienia.PoleSlownikoweZTypekDokumentu, dokument.PolaWlasne, ustawienia.MapowanieTypuDokumentuKoncowego);
            }
            if (ustawienia.WyznaczTypDokumentuNaPodstawiePodtytulu)
            {
                if (ustawienia.MapowanieTypuDokumentuRealizujacegoZPodytulu == null || !ustawienia.MapowanieTypuDokumentuRealizujacegoZPodytulu.Any())
                {
                    throw new KomunikatException("Brak zdefiniowanych mapowań tekstu z podytułu na typ dokumentu realizującego");
                }

                // A mapping matches when its text occurs anywhere in the subtitle, and an empty
                // text matches every subtitle. Distinct collapses several texts that point to the
                // same type, so texts "FV" and "faktura" that both map to one type count as a
                // single match.
                var pasujaceMapowania = ustawienia.MapowanieTypuDokumentuRealizujacegoZPodytulu.Where(x => dokument.DokumentPodtytul.Contains(x.Tekst)).Select(x => x.Typ).Distinct().ToList();

                // The three checks cover every possible count, so this block always returns or
                // throws. The remarks and NIP strategies run only when the subtitle flag is off.
                if (pasujaceMapowania.Count == 0)
                {
                    throw new KomunikatException($"Nie znaleziono mapowania pasującego do podytułu {dokument.DokumentPodtytul} do wyznaczenia typu dokumentu końcowego");
                }
                if (pasujaceMapowania.Count == 1)
                {
                    return pasujaceMapowania[0];
                }
                if (pasujaceMapowania.Count > 1)
                {
                    throw new KomunikatException($"Znaleziono więcej niż jedno mapowanie do podytułu {dokument.DokumentPodtytul} do wyznaczenia typu dokumentu końcowego");
                }
            }
            
            if (ustawienia.WyznaczTypDokumentuZUwag)
            {
                if (ustawienia.MapowanieTypuDokumentuRealizujacegoZUwag == null || !ustawienia.MapowanieTypuDokumentuRealizujacegoZUwag.Any())
                {
                    throw new KomunikatZOpisemException("Brak zdefiniowanych mapowań tekstu z uwag na typ dokumentu realizującego",
                            new List<string>() { "1. Przejdź do ustawień realizacji zamówienia i uzupełnij mapowania" });
                }
                if (string.IsNullOrWhiteSpace(ustawienia.TypDokumentuZUwagRegex))
                {
                    throw new KomunikatZOpisemException("Nie podano wyrażenia regularnego, które ma wybierać typ dokumentu końcowego z uwag zamówienia",
                            new List<string>() { "1. Przejdź do ustawień realizacji zamóienia i podaj porapwne wyrażenie regularne" });
                }

                // Only the first match is used. With the pattern "FS|PA" and remarks "proszę PA",
                // the value is "PA". With no match, Value is an empty string and the check below
                // throws.
                var typDokumentuZUwag = Regex.Match(dokument.Uwaga, ustawienia.TypDokumentuZUwagRegex).Value;

                if (string.IsNullOrEmpty(typDokumentuZUwag))
                {
                    throw new KomunikatException("Nie wyznaczono typu dokumentu z uwag na podstawie wyrażenia regularnego.");
                }

                // Unlike the subtitle strategy, this needs an exact, case-sensitive match, and the
                // first such mapping wins.
                var mapowanie = ustawienia.MapowanieTypuDokumentuRealizujacegoZUwag.FirstOrDefault(x => x.Tekst == typDokumentuZUwag);

                if (mapowanie == null)
                {
                    throw new KomunikatZOpisemException($"Znaleziono tekst '{typDokumentuZUwag}', ale nie znaleziono mapowania na typ dokumentu realizującego w ustawieniach.",
                        new List<string>() { $"1. Upewnij się że '{typDokumentuZUwag}' zapisany w uwagach dokumentu jest prawidłową wartością",
                            "2. Dodaj w ustawieniach zębatka - PROGRAM - REALIZACJA mapowanie dla tego tekstu"});
                }

                return mapowanie.Typ;

            }
            
            if(ustawienia.WyznaczNaPodstawieNIP)
            {
                // More than two characters count as a NIP, so a value like "PL" alone is treated
                // as having no NIP.
                if (!string.IsNullOrWhiteSpace(dokument.NIPOdbiorcy) && dokument.NIPOdbiorcy.Length > 2)
                {
                    return ustawienia.WyznaczNaPodstawieNIPzNIP;
                }
                else
                {
                    return ustawienia.WyznaczNaPodstawieNIPBezNIP;
                }
            }
            throw new Exception("Nie wybrano sposobu automatycznego wyznaczania typu dokumentu końcowego");
        }


    }
}
