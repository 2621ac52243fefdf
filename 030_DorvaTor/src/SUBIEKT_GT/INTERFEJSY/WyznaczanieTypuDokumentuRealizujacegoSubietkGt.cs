/*
 * Chooses the document type that should realise a Subiekt GT document, according to which
 * determination method the settings enable. The settings are checked in a fixed order: the "do not
 * determine" flag, then a dictionary custom field, then the subtitle, then the remarks. The first
 * method that is enabled decides the result. Each failure ends in an exception that carries a
 * message, not in a default type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class WyznaczanieTypuDokumentuRealizujacegoSubietkGt
    {
        public WyznaczanieTypuDokumentuRealizujacegoSubietkGt()
        {

        }

        /// <summary>
        /// When several flags are set, only the first enabled method in the order above is used and
        /// the later ones are ignored.
        /// </summary>
        public TypDokumentuRealizujacegoSubiektGt Wyznacz(DokumentSubiektGT dokument, UstawieniaRealizacjiZamowieniaSubiektGt ustawienia)
        {
            if (ustawienia.NieWyznaczajTypuDokumentuKoncowego)
            {
                throw new KomunikatException("Nie wybrano sposobu automatycznego wyznaczania typu dokumentu końcowego");
            }

            // This branch hands the work to the custom-field resolver and returns its result, so
            // the subtitle and remarks settings are never consulted.
            if (ustawienia.WyznaczTypDokumentuNaPodstawiePolaWlasnegoSlownikowego)
            {
                WyznaczanieTypuDokumentuRealizujacegoSubietkGtPoleWlasneSlownikowe w = new WyznaczanieTypuDokumentuRealizujacegoSubietkGtPoleWlasneSlownikowe();

                //wybrano sposób typ na podstawie pola własnego słownikowego

                return w.Wyznacz(
                    ustawienia.PoleSlownikoweZTypekDokumentu,
                    dokument.PolaWlasne,
                    ustawienia.MapowanieTypuDokumentuKoncowego);
            }
            if (ustawienia.WyznaczTypDokumentuNaPodstawiePodtytulu)
            {
                // An empty mapping list is rejected up front, so a missing configuration is
                // reported separately from a subtitle that simply does not match.
                if (ustawienia.MapowanieTypuDokumentuRealizujacegoZPodytulu == null
                    || ustawienia.MapowanieTypuDokumentuRealizujacegoZPodytulu.Any() == false)
                {
                    throw new KomunikatException("Brak zdefiniowanych mapowań tekstu z podytułu na typ dokumentu realizującego");
                }

                // Each mapping text is tested as a substring of the subtitle, and Distinct then
                // merges matches that lead to the same type. For example, two texts found in the
                // subtitle that both map to one type give one result, while texts mapping to two
                // different types give two.
                List<TypDokumentuRealizujacegoSubiektGt> pasujaceMapowania = ustawienia.MapowanieTypuDokumentuRealizujacegoZPodytulu
                                                                                       .Where(x => dokument.DokumentPodtytul.Contains(x.Tekst))
                                                                                       .Select(x => x.Typ)
                                                                                       .Distinct()
                                                                                       .ToList();
                // The result must be exactly one type: no type or two or more types are reported
                // as errors instead of being guessed.
                if (pasujaceMapowania.Count == 0)
                {
                    throw new KomunikatException($"Nie znaleziono mapowania pasującego do podytułu {dokument.DokumentPodtytul} do wyznaczenia typu dokumentu końcowego");
                }
                else if (pasujaceMapowania.Count == 1)
                {
                    return pasujaceMapowania[0];
                }
                else if (pasujaceMapowania.Count > 1)
                {
                    throw new KomunikatException($"Znaleziono więcej niż jedno mapowanie do podytułu {dokument.DokumentPodtytul} do wyznaczenia typu dokumentu końcowego");
                }
                else
                {
                    throw new NotImplementedException($"pasujaceMapowania: {pasujaceMapowania.Count}");
                }
            }
            else if (ustawienia.WyznaczTypDokumentuZUwag)
            {
                if (ustawienia.MapowanieTypuDokumentuRealizujacegoZUwag == null
                    || ustawienia.MapowanieTypuDokumentuRealizujacegoZUwag.Any() == false)
                {
                    throw new KomunikatException("Brak zdefiniowanych mapowań tekstu z uwag na typ dokumentu realizującego");
                }
                // Only the fragment matched by the configured pattern is used. With no match,
                // Regex.Match returns an empty Value, which the next check turns into an error.
                string typDokumentuZUwag = Regex.Match(dokument.Uwaga, ustawienia.TypDokumentuZUwagRegex).Value ?? string.Empty;
                if (string.IsNullOrEmpty(typDokumentuZUwag))
                {
                    throw new KomunikatException("Nie wyzaczono typu dokumentu z uwag na podstawie wyrażenia regularnego.");
                }
                // Unlike the subtitle branch, this comparison needs exact string equality. If
                // several mappings share the same text, the first one in the list wins.
                TekstNaWartoscDokumentuRealizujacegoSubiektaGt tekstTypu = ustawienia.MapowanieTypuDokumentuRealizujacegoZUwag.FirstOrDefault(x => x.Tekst == typDokumentuZUwag);
                if (tekstTypu == null)
                {
                    throw new KomunikatException($"Nie znaleziono mapowania pasującego do tekstu {typDokumentuZUwag} z uwag do wyznaczenia typu dokumentu końcowego");
                }
                return tekstTypu.Typ;
            }
            else
            {
                // This is reached when the "do not determine" flag is off but none of the three
                // methods is enabled.
                throw new NotImplementedException("Nie wybrano sposobu automatycznego wyznaczania typu dokumentu końcowego");
            }
        }
    }
}
