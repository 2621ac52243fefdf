/*
 * Chooses one address from a Subiekt GT list. It tries up to three requested types in priority
 * order and falls back to the Glowny address. It writes a Status text onto the chosen address. The
 * returned object is an element of the input list, so changes to Status and Nazwa reach the
 * caller's data. Slots set to Brak or Different are skipped.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    /// <summary>
    /// wybiera pierwszy odpowiedni adres dla danych z subiekta
    /// </summary>
    public static class WyborAdresuSubiektGt
    {

        public static AdresSubiektGt WybierzPierwszyPoprawny(List<AdresSubiektGt> wszystkieAdresy , 
            TypAdresuSubiektGT first , 
            TypAdresuSubiektGT second , 
            TypAdresuSubiektGT third,
            bool ustawPierwszyAdres,
            bool uzywajNazwyPelnej,
            out bool czyPierwszyBylPoprawny)
        {
            czyPierwszyBylPoprawny = false;
            AdresSubiektGt wynik;

            List<AdresSubiektGt> doIteracji = new List<AdresSubiektGt>();

            if (CzyTypNieBrakAniInny(first))
            {
                // For each type, only the first matching address in the list is considered.
                var pierwsze = wszystkieAdresy.FirstOrDefault(x => x.Typ == first);
                // This early return gives back the first type's match unchanged, even if it is
                // null or not existing, and sets no Status. It applies only when first is a real
                // type.
                if (ustawPierwszyAdres)
                {
                    return pierwsze;
                }
                if (pierwsze != null && pierwsze.IsExist)
                {
                    doIteracji.Add(pierwsze);
                    // The out flag is true only when the first-type address exists and
                    // isCorrectAddress is set. The fallback path clears it again.
                    czyPierwszyBylPoprawny = pierwsze.isCorrectAddress;
                }
            }

            if (CzyTypNieBrakAniInny(second))
            {
                var drugie = wszystkieAdresy.FirstOrDefault(x => x.Typ == second);
                if (drugie != null && drugie.IsExist)
                {
                    doIteracji.Add(drugie);
                }
            }

            if (CzyTypNieBrakAniInny(third))
            {
                var trzecie = wszystkieAdresy.FirstOrDefault(x => x.Typ == third);
                if (trzecie != null && trzecie.IsExist)
                {
                    doIteracji.Add(trzecie);
                }
            }

            if (doIteracji.Count > 0)
            {
                // doIteracji keeps priority order. For example, if first is missing and both
                // second and third exist, second is returned with Status "OK".
                wynik = doIteracji.First();
                wynik.Status = "OK";

            }
            else
            {
                // If no requested address exists, the Glowny address is marked "Błąd". If there is
                // no Glowny address either, the method returns null.
                var main = wszystkieAdresy.FirstOrDefault(x => x.Typ == TypAdresuSubiektGT.Glowny);
                if (main == null)
                {
                    return null;
                }
                wynik = main;
                czyPierwszyBylPoprawny = false;
                wynik.Status = "Błąd";
            }

            // The full name replaces Nazwa only on Glowny results and only when NazwaPelna is not
            // blank. A Glowny address picked as one of the three requested types qualifies too.
            if (wynik.Typ == TypAdresuSubiektGT.Glowny & uzywajNazwyPelnej)
            {
                if(!string.IsNullOrWhiteSpace(wynik.NazwaPelna))
                wynik.Nazwa = wynik.NazwaPelna;
            }

            return wynik;
        }

        private static bool CzyTypNieBrakAniInny( TypAdresuSubiektGT typ)
        {

            // Brak and Different give no specific type to look up.
            if (typ != TypAdresuSubiektGT.Brak && typ != TypAdresuSubiektGT.Different)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
    }
}
