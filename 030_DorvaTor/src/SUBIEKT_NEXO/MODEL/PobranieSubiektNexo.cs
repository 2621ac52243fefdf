/*
 * Decides whether a Subiekt nexo document is cash-on-delivery and writes CzyPobraniowy and
 * KwotaPobrania straight onto the passed document. Sources are tried in a fixed order: delivery
 * method first, then payment forms. Remarks and a custom field are consulted only when the
 * payment-form source is switched off. The first rule that matches writes the result and returns.
 * When nothing matches, the document keeps whatever values it already had. Settings that are
 * switched on but left incomplete raise KomunikatZOpisemException, which carries setup steps for
 * the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    public class PobranieSubiektNexo
    {
        public static void SprawdzDlaDokumentu(ParametryImportuZSubiektaNexo parametry, DokumentSubiektNexo dokument)
        {
            // A delivery-method match wins over every other rule and takes the full amount to pay.
            if (parametry.PobranieZeSposobuDostawy && parametry.PobranioweSposobyDostawy.Contains(dokument.SposobDostawy))
            {
                dokument.CzyPobraniowy = true;
                dokument.KwotaPobrania = dokument.KwotaDoZaplaty;
                return;
            }

            if (parametry.PobranieZFormyPlatnosci)
            {
                // Turning on payment-form COD with an empty form list is treated as a
                // configuration error, not as a no-match.
                if (!parametry.PobranioweFormyPlatnosci.Any())
                {
                    throw new KomunikatZOpisemException("Wymagane ustawienie form płatności do pobrania.",
                        new List<string>
                        {
                            @"1. Wejdź do ustawień SUBIEKT NEXO -> zębatka -> KOMUNIKACJA Z SUBIEKT NEXO -> FILTROWANIE",
                            @"2. W zakładce POBRANIA wybierz formy płatności dla których ma być nanoszone pobranie",
                            "3. Zapisz zmiany i spróbuj ponownie"
                        });
                }

                var idFormPlatnosci = parametry.PobranioweFormyPlatnosci.Select(x => x.Id).ToList();

                // Only payments whose form is a configured COD form count. For example, payments
                // of 100 and 50 where only the 50 uses a COD form give KwotaPobrania 50.
                var platnosci = dokument.Platnosci.Where(x => idFormPlatnosci.Contains(x.idFormyPlatnosci)).ToList();

                // With no matching payment the method simply ends, because the remarks and
                // custom-field rules sit in the else branch.
                if (platnosci.Any())
                {
                    dokument.CzyPobraniowy = true;
                    dokument.KwotaPobrania = platnosci.Sum(x => x.KwotaDokumentu);

                    return;
                }
            }
            else
            {
                // The first configured phrase found in Uwagi marks the full amount to pay; the
                // match is a case-sensitive substring test.
                if (parametry.PobranieNaPodstawieUwag && parametry.PobranieNaPodstawieUwagWartosci != null && parametry.PobranieNaPodstawieUwagWartosci.Any() && !string.IsNullOrWhiteSpace(dokument.Uwagi))
                {
                    foreach (var pobranieNaPodstawieUwagWartosc in parametry.PobranieNaPodstawieUwagWartosci)
                    {
                        if (dokument.Uwagi.Contains(pobranieNaPodstawieUwagWartosc))
                        {
                            dokument.CzyPobraniowy = true;
                            dokument.KwotaPobrania = dokument.KwotaDoZaplaty;
                            return;
                        }
                    }
                }
                else if (parametry.PobranieZPolaWlasnego)
                {
                    // Only an empty field list throws here; a null list passes, because ?. yields
                    // null and null == false is false.
                    if (parametry.PobranieZPolaWlasnegoPola?.Any() == false)
                    {
                        throw new KomunikatZOpisemException("Wybrano odczytywanie kwoty pobrania z pola własnego, ale nie zdefiniowano żadnego pola własnego",
                            new List<string>
                            {
                                @"1. Przejdź do ustawień SUBIEKT NEXO -> zębatka -> KOMUNIKACJA z SUBIEKT NEXO -> FILTROWANIE",
                                @"2. Zmień ustawienia wyznaczania pobrania lub dodaj pola własne z których ma być odczytywana kwota"
                            });
                    }

                    // A blank custom-field value means there is no COD information, and the
                    // document is left unchanged.
                    var wartosc = dokument.PolaWlasne2.GetWartosc(parametry.PobranieZPolaWlasnegoPola, dokument.Symbol);

                    if(string.IsNullOrWhiteSpace(wartosc))
                        return;

                    // Parsing uses the current culture, so the accepted decimal separator depends
                    // on the machine's settings.
                    if (!decimal.TryParse(wartosc, out decimal kwota))
                    {
                        throw new KomunikatZOpisemException($"Pole własne dla dokumentu {dokument.Symbol} {dokument.NumerWewnetrznyPelny}: '{wartosc}' nie da się skonwertować na kwotę");
                    }

                    dokument.KwotaPobrania = kwota;
                    // The amount is stored even when it is zero or negative, and only a positive
                    // amount sets the flag. For example, '0' gives KwotaPobrania 0 and
                    // CzyPobraniowy false; this is the only path that can clear the flag.
                    dokument.CzyPobraniowy = (kwota > 0);
                }
            }
        }
    }
}
