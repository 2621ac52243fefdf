/*
 * Defines fixed groups of document states and the allowed next states for Wydanie and Przyjecie
 * documents. Every method builds a new list on each call, so a caller may modify its result
 * without affecting other callers. GetMozliweStany and GetDozwoloneStanyDoWydaniaNaOperatora
 * dispatch on RodzajDokumentu to per-kind methods and throw for any other kind.
 * CzyStanyDoWydaniaNaOperatora reuses the Wydanie list for its check.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class StanDokumentuHelpers
    {
        /// <summary>
        /// States from Kompletowane through Spakowane, plus BrakTowaru and Odlozone, grouped as one
        /// set.
        /// </summary>
        public static List<StanDokumentu> ZwiazaneZKompletacja()
        {
            return new List<StanDokumentu>() { StanDokumentu.Kompletowane, StanDokumentu.BrakTowaru, StanDokumentu.Odlozone, StanDokumentu.Skompletowane, StanDokumentu.CzekaNaPakowanie, StanDokumentu.Pakowane, StanDokumentu.Spakowane};
        }
        /// <summary>
        /// Odlozone and Skompletowane appear both here and in the ZwiazaneZKompletacja set.
        /// </summary>
        public static List<StanDokumentu> DlaPrzyjecia()
        {
            return new List<StanDokumentu>() { StanDokumentu.Brak, StanDokumentu.GotoweDoRozlozenia, StanDokumentu.WydaneNaOperatora, StanDokumentu.Rozbieznosc, StanDokumentu.Odlozone, StanDokumentu.Skompletowane, StanDokumentu.Anulowane  };
        }

        /// <summary>
        /// Throws a plain Exception for any kind other than Wydanie or Przyjecie, so callers must
        /// avoid or handle other kinds.
        /// </summary>
        public static List<StanDokumentu> GetMozliweStany(StanDokumentu stan, RodzajDokumentu rodzaj)
        {
            switch (rodzaj)
            {
                case RodzajDokumentu.Wydanie:
                    return GetMozliweStanyWydania(stan);
                case RodzajDokumentu.Przyjecie:
                    return GetMozliweStanyPrzyjecia(stan);
                default:
                    throw new Exception($"Brak mechanizmu wyznaczania dostęnych statusów dla rodzaju dokumentu: {rodzaj}");
            }
        }

        /// <summary>
        /// Transition table for Wydanie. For example, a document in GotoweDoWydania may go back to
        /// Brak or be set to Anulowane.
        /// </summary>
        private static List<StanDokumentu> GetMozliweStanyWydania(StanDokumentu stan)
        {
            switch (stan)
            {
                case StanDokumentu.Brak:
                    return new List<StanDokumentu>() { StanDokumentu.GotoweDoWydania, StanDokumentu.Anulowane };
                case StanDokumentu.GotoweDoWydania:
                    return new List<StanDokumentu>() { StanDokumentu.Brak, StanDokumentu.Anulowane };
                case StanDokumentu.WydaneNaOperatora:
                case StanDokumentu.Kompletowane:
                case StanDokumentu.Odlozone:
                    // These three states share one list, allowing a reset to Brak or
                    // GotoweDoWydania, or cancellation.
                    return new List<StanDokumentu>() { StanDokumentu.Brak, StanDokumentu.GotoweDoWydania, StanDokumentu.Anulowane };
                case StanDokumentu.BrakTowaru:
                    // BrakTowaru is the only Wydanie state that can lead to DoPonownejKompletacji
                    // or DoSpakowania.
                    return new List<StanDokumentu>() { StanDokumentu.DoPonownejKompletacji, StanDokumentu.DoSpakowania, StanDokumentu.Anulowane };
                // Any other state, such as Skompletowane or Anulowane, yields an empty list rather
                // than an error.
                default:
                    return new List<StanDokumentu>();
            }
        }

        /// <summary>
        /// Transition table for Przyjecie. Rozbieznosc is reachable from Brak and
        /// GotoweDoRozlozenia, and from it the document can return to either of them.
        /// </summary>
        private static List<StanDokumentu> GetMozliweStanyPrzyjecia(StanDokumentu stan)
        {
            switch (stan)
            {
                case StanDokumentu.Brak:
                    return new List<StanDokumentu>() { StanDokumentu.GotoweDoRozlozenia, StanDokumentu.Rozbieznosc, StanDokumentu.Anulowane };
                case StanDokumentu.GotoweDoRozlozenia:
                    return new List<StanDokumentu>() { StanDokumentu.Brak, StanDokumentu.Rozbieznosc,StanDokumentu.Anulowane };
                case StanDokumentu.WydaneNaOperatora:
                    return new List<StanDokumentu>() { StanDokumentu.Brak, StanDokumentu.GotoweDoRozlozenia, StanDokumentu.Anulowane };
                case StanDokumentu.Rozbieznosc:
                    return new List<StanDokumentu>() { StanDokumentu.Brak, StanDokumentu.GotoweDoRozlozenia, StanDokumentu.Anulowane };
                default:
                    return new List<StanDokumentu>();
            }
        }

        /// <summary>
        /// Throws for kinds other than Wydanie and Przyjecie, in the same way as GetMozliweStany.
        /// </summary>
        public static List<StanDokumentu> GetDozwoloneStanyDoWydaniaNaOperatora(RodzajDokumentu rodzaj)
        {
            switch (rodzaj)
            {
                case RodzajDokumentu.Wydanie:
                    return GetDozwoloneStanyWydaniaDoWydaniaNaOperatora();
                case RodzajDokumentu.Przyjecie:
                    return GetDozwoloneStanyPrzyjeciaDoWydaniaNaOperatora();
                default:
                    throw new Exception($"Brak obsługi zwracania dozwolonych statusów dla wydania na operatora dla rodzaju dokumentu: {rodzaj}");
            }
        }

        public static List<StanDokumentu> GetDozwoloneStanyWydaniaDoWydaniaNaOperatora()
        {
            return new List<StanDokumentu>() { StanDokumentu.Brak, StanDokumentu.GotoweDoWydania };
        }

        public static List<StanDokumentu> GetDozwoloneStanyPrzyjeciaDoWydaniaNaOperatora()
        {
            return new List<StanDokumentu>() { StanDokumentu.Brak, StanDokumentu.GotoweDoRozlozenia };
        }

        /// <summary>
        /// Takes no document kind, so the same three states are returned whatever the document is.
        /// </summary>
        public static List<StanDokumentu> GetDozwoloneStanyPodjeciaDoPakowania()
        {
            return new List<StanDokumentu>() { StanDokumentu.Skompletowane, StanDokumentu.CzekaNaPakowanie, StanDokumentu.DoSpakowania };
        }

        /// <summary>
        /// Exact equality: Spakowane or any later state returns false.
        /// </summary>
        public static bool CzyStatusSkompletowania(StanDokumentu logNowyStatus)
        {
            return logNowyStatus == StanDokumentu.Skompletowane ;
        }

        public static bool CzyStatusSpakowania(StanDokumentu logNowyStatus)
        {
            return logNowyStatus == StanDokumentu.Spakowane;
        }

        public static bool CzyStanyDoWydaniaNaOperatora(List<StanDokumentu> statusyDokumentow)
        {
            var dozwolone = GetDozwoloneStanyWydaniaDoWydaniaNaOperatora();

            // All returns true for an empty list. For example, [Brak, GotoweDoWydania] gives true,
            // while [Brak, Kompletowane] gives false. GotoweDoRozlozenia also fails, because only
            // the Wydanie list is checked.
            return statusyDokumentow.All(x => dozwolone.Contains(x));
            
        }
    }
}
