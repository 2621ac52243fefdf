/*
 * Checks every parcel against every rule and gathers one message per failed pair instead of
 * stopping at the first failure. The result is true only when no message was added. Null lists
 * give true with no messages, parcels without Wymiary are skipped, and weight is never looked at.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE
{
    /// <summary>
    /// Sprawdza paczki regułami wymiarów (0-3). Wartość przechodzi tylko wtedy, gdy jest mniejsza
    /// niż Parametr1 reguły. Reguły dotyczące odbiorcy są tu pomijane.
    /// </summary>
    public class WalidacjaPaczkiService
    {
        public bool CzyPoprawne(List<PaczkaDoWalidacji> paczki, List<MapowanieWalidacji> reguly, out List<string> bledy)
        {
            bledy = new List<string>();
            if (paczki == null || reguly == null)
                return true;

            for (int i = 0; i < paczki.Count; i++)
            {
                var wymiary = paczki[i].Wymiary;
                if (wymiary == null)
                    continue;
                // Boki od najdłuższego do najkrótszego.
                var boki = new[] { wymiary.Dlugosc, wymiary.Szerokosc, wymiary.Wysokosc }.OrderByDescending(x => x).ToArray();

                foreach (var regula in reguly)
                {
                    decimal wartosc;
                    switch (regula.Regula)
                    {
                        case RegulaWalidacji.NajdluzszyBokPaczkiMniejszyNiz:
                            wartosc = boki[0];
                            break;
                        case RegulaWalidacji.SumaWymiarowPaczkiMniejszaNiz:
                            // With sides 60, 40 and 30 this is 130.
                            wartosc = boki[0] + boki[1] + boki[2];
                            break;
                        case RegulaWalidacji.DrugiNajdluzszyBokPaczkiMniejszyNiz:
                            wartosc = boki[1];
                            break;
                        case RegulaWalidacji.NajdluzszyBokPaczki2Szerokosc2WysokoscMniejszeNiz:
                            // This is the longest side plus twice each of the other two: for sides
                            // 60, 40 and 30 that is 60 + 80 + 60 = 200.
                            wartosc = boki[0] + 2 * boki[1] + 2 * boki[2];
                            break;
                        default:
                            // Because the switch sits inside the foreach, continue here moves on
                            // to the next rule.
                            continue;
                    }

                    // A value equal to the limit counts as a failure: a longest side of 120
                    // against a Parametr1 of 120 is reported.
                    if (wartosc >= regula.Parametr1)
                    {
                        // Parcels are numbered from 1 in the message.
                        bledy.Add($"Paczka {i + 1} ({wymiary}): {regula.Regula.GetOpisAlboWartosc()} {regula.Parametr1} - wartość {wartosc}");
                    }
                }
            }

            return !bledy.Any();
        }
    }
}
