/*
 * Simulates carrier tracking by moving a status one step along a fixed sequence of symbols. It
 * builds new status records without calling any carrier service.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.STATUSY
{
    public static class SymulacjaStatusuPrzewoznika
    {
        private static readonly List<string> Kolejne = new List<string> { "PrzyKur", "PrzyOddz", "WyOddz", "Sort", "WeOddz", "WydKur", "Dor" };

        /// <summary>
        /// An unknown symbol restarts at the first step. Example: 'Sort' sits at index 3, so the
        /// next record is 'WeOddz'. The last symbol, 'Dor', has no successor, so a serialized copy
        /// of the current record comes back with only its update time refreshed.
        /// </summary>
        public static RekordStatusu GetNastepny(RekordStatusu aktualny)
        {
            if (!Kolejne.Contains(aktualny.SymbolStatusu))
            {
                return Zwroc(Kolejne[0]);
            }   

            var index = Kolejne.IndexOf(aktualny.SymbolStatusu);
            if (index < Kolejne.Count - 1)
            {
                return Zwroc(Kolejne[index + 1]);
            }
            else
            {
                var kopia = SerializacjaXml.KlonujSerializujac(aktualny);
                kopia.DataAktualizacji = System.DateTime.Now;
                return kopia;
            }               


        }

        /// <summary>
        /// The description mirrors the symbol. CzyKonczacy is true only for the last symbol, and
        /// the status date is set one day before now.
        /// </summary>
        private static RekordStatusu Zwroc(string symbolStatusus)
        {
            return new RekordStatusu()
            {
                SymbolStatusu = symbolStatusus,
                OpisStatusu = symbolStatusus,
                CzyKonczacy = symbolStatusus == Kolejne.Last(),
                DataAktualizacji = System.DateTime.Now,
                DataStatusu = System.DateTime.Now.AddDays(-1),
                NumerPaczki = string.Empty,
                SymbolOddzialu = string.Empty
            };
        }
    }
}
