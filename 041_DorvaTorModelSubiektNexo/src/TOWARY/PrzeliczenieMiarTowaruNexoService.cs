/*
 * Computes the factor between two units of one item by walking a chain of conversion records,
 * after checking that the supplied measures and conversions describe only that item. Each step
 * finds the first record whose JednostkaMiaryPodrzedna is the current unit, moves to its
 * JednostkaMiaryNadrzedna and multiplies the running factor by IloscMiaryNadrzednej.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.SubiektNexo.TOWARY
{
    public class PrzeliczenieMiarTowaruNexoService
    {
        public PrzeliczenieMiarTowaruNexoService()
        {

        }

        public decimal GetPrzelicznik(long idAsortymentu, string jmZ, string jmDo, List<MiaraAsortymentuNexo> miary, List<PrzelicznikMiarySubiektNexo> przeliczniki)
        {
            List<long> idTowaru = miary.Select(x => x.IdTowaru).Distinct().ToList();
            if (idTowaru.Count > 1)
                throw new Exception(string.Format("Podano miary dla wielu asortymentów: {0}", idTowaru.Count));
            // With an empty miary list, First throws InvalidOperationException here before any
            // other check.
            if (idTowaru.First() != idAsortymentu)
                throw new Exception(string.Format("Podano miary innego asortymentu: {0} od tego dla którego ma być przeliczona jednostka: {1}", idTowaru.First(), idAsortymentu));
            List<long> idMiar = miary.Select(x => x.IdMiary).ToList();
            if (przeliczniki.Any(x => !idMiar.Contains(x.IdMiaryPodrzednej)))
                throw new Exception("Podano przeliczniki dla których nie znaleziono miary");

            // This runs after validation, so equal units return 1 only for input that passed the
            // checks; the comparison is ordinal and case-sensitive.
            if (jmZ == jmDo) return 1;
            List<PrzelicznikMiarySubiektNexo> uzytePrzeliczniki = new List<PrzelicznikMiarySubiektNexo>();
            string aktualnaJm = jmZ;
            decimal Przelicznik = 1;
            int liczbaPetli = 0;
            // Example: records A→B with IloscMiaryNadrzednej 6 and B→C with 4, jmZ "A", jmDo "C":
            // the factor becomes 6, then 24, and the loop stops at C. The walk moves only from
            // subordinate to superior. If no record matches the current unit, First throws, and a
            // cycle throws once 21 steps have been taken.
            do
            {
                if (liczbaPetli > 20)
                    throw new Exception("Liczba pętli wyszukiwania przeliczników dla towaru: " + przeliczniki.First().SymbolAsortymentuNadrzednego + " przekroczyła maksimum = 20");
                PrzelicznikMiarySubiektNexo przelicznikMiarySubiektNexo = przeliczniki.First(x => x.JednostkaMiaryPodrzedna == aktualnaJm);
                uzytePrzeliczniki.Add(przelicznikMiarySubiektNexo);
                aktualnaJm = przelicznikMiarySubiektNexo.JednostkaMiaryNadrzedna;
                Przelicznik *= przelicznikMiarySubiektNexo.IloscMiaryNadrzednej;
                ++liczbaPetli;
            }
            while (aktualnaJm != jmDo);
            return Przelicznik;
        }
    }
}
