/*
 * Builds one readable text that lists the services switched on in a UslugiRaben object. Each true
 * flag adds a fixed label. Each of the three enum options whose value differs from Brak adds a
 * label followed by the chosen value. The labels are joined with ", " through
 * Laczenie.ZlaczStringi.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.KONWERTERY
{
    public class WybraneUslugiRabenHelper
    {
        /// <summary>
        /// The argument is dereferenced at the first check, so a null uslugi throws
        /// NullReferenceException before anything is built.
        /// </summary>
        public static string GetLista(UslugiRaben uslugi)
        {
            // The output order follows the order of the checks below, not the bracketed numbers:
            // ROD ([2]) comes before ROP ([1]), and FIX ([10]) comes before ND ([9]).
            var lista = new List<string>();

            if (uslugi.ZwrotDokumentowRod)
            {
                lista.Add("[2] Zwrot dokumentów ROD");
            }

            if (uslugi.ZwrotPaletRop)
            {
                lista.Add("[1] Zwrot palet ROP");
            }

            if (uslugi.AwizacjaTelefonicznaCall)
            {
                lista.Add("[3] Awizacja telefoniczna CALL");
            }

            if (uslugi.AwizacjaSmsIsms)
            {
                lista.Add("[4] Awizacja ISMS");
            }

            if (uslugi.ZaladunekHlo)
            {
                lista.Add("[5] Załadunek HLO");
            }

            if (uslugi.RozladunekHun)
            {
                lista.Add("[6] Rozładunek HUN");
            }

            if (uslugi.DoreczenieWSoboteSat)
            {
                lista.Add("[7] Doręczenie w sobotę SAT");
            }

            // An enum option shows its selected member name in parentheses. For example, HMD18
            // yields "[8] Doręczenie do osoby fizycznej HMD (HMD18)".
            if (uslugi.DoreczenieDoPrywatnejHmd != UslugaHmdRaben.Brak)
            {
                lista.Add($"{"[8] Doręczenie do osoby fizycznej HMD"} ({uslugi.DoreczenieDoPrywatnejHmd})");
            }

            if (uslugi.DoreczenieOGodzinieFix != UslugaFixRaben.Brak)
            {
                lista.Add($"{"[10] FIX"} ({uslugi.DoreczenieOGodzinieFix})");
            }

            if (uslugi.NextDay != UslugaNdRaben.Brak)
            {
                lista.Add($"{"[9] ND"} ({uslugi.NextDay})");
            }

            return Laczenie.ZlaczStringi(lista, ", ");
        }
    }
}
