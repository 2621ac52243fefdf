/*
 * Finds the Valrovia format for a parcel weight from configured weight ranges. The weight must
 * match exactly one range, otherwise an exception is thrown.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class GabarytValroviaZWagi
    {
        private readonly UstawieniaWyznaczaniaZakresuWagGabarytuValrovia _ustawienia;

        public GabarytValroviaZWagi(UstawieniaWyznaczaniaZakresuWagGabarytuValrovia ustawienia)
        {
            this._ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
        }

        public FormatValrovia2021Type Wyznacz(decimal waga)
        {
            // Both bounds are inclusive. With ranges 0–1 and 1–2, a weight of 1 matches both, and
            // the call throws with a count of 2.
            var zakresy = this._ustawienia.Zakresy.Where(x => x.WagaOd <= waga && waga <= x.WagaDo).ToList();

            if(zakresy.Count == 1) return zakresy[0].Format;
            if(zakresy.Count == 0) throw new Exception($"Brak zakresu dla wagi: {waga}");
            else throw new Exception($"Za dużo zakresów ({zakresy.Count}) dla wagi: {waga}");
        }
    }
}
