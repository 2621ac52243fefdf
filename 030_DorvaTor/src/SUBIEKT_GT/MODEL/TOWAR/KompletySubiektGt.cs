/*
 * Replaces kit lines in a list of Subiekt GT document items with their component lines, changing
 * the given list in place. Components for all distinct kit ids present at the start are fetched in
 * one call. Kits met later, such as component lines that are themselves kits, fall back to a fetch
 * for that single kit. Kits without components are either skipped or raise an error, depending on
 * the flag, and the run time is logged only when the method reaches its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.MODEL.TOWAR
{
    public static class KompletySubiektGt
    {
        public static void Rozbij(ISubiektGtPobieranieSkladnikow subiekt, ref List<PozycjaDokumentuSubiektGt> pozycjeDokumentu, bool ignorujDekompletacjeKompletowBezSkladnikow)
        {
            var benchmark = new Benchmark();

            if (subiekt == null)
                throw new ArgumentNullException("subiekt");

            if (pozycjeDokumentu == null)
                throw new ArgumentNullException("pozycjeDokumentu");

            // An empty list is rejected as an error rather than treated as nothing to do.
            if (!pozycjeDokumentu.Any())
                throw new ArgumentException("Musisz podać przynajmniej jedną pozycję dokumentu", "pozycjeDokumentu");

            var pozycjeKompletow = pozycjeDokumentu.Where(x => x.IdRodzajuTowaru == (int)RodzajTowaruSubiektGt.Komplet).ToList();

            // Returns early, before the run time is logged, when the list has no kit lines.
            if (!pozycjeKompletow.Any())
                return;

            var idKompletow = pozycjeKompletow.Select(x => x.IdTowaru).Distinct().ToList();
            var skladnikiKompletow = subiekt.PobierzSkladnikiKompletu(idKompletow);

            // Count is read again on each pass because the list grows and shrinks inside the loop.
            // Appended components are visited later in the same loop, so nested kits are expanded
            // too.
            for (int i = 0; i < pozycjeDokumentu.Count; i++)
            {
                var pozycja = pozycjeDokumentu[i];

                if (pozycja.IdRodzajuTowaru != (int)RodzajTowaruSubiektGt.Komplet)
                    continue;

                var skladniki = skladnikiKompletow.Where(x => x.IdKompletu == pozycja.IdTowaru).ToList();
                if (!skladniki.Any())
                {
                    // The batch result holds only kits present at the start, so a nested kit gets
                    // one more fetch before it is treated as having no components.
                    skladniki = subiekt.PobierzSkladnikiKompletu(new List<int>() { pozycja.IdTowaru });
                    if (!skladniki.Any())
                    {
                        if (ignorujDekompletacjeKompletowBezSkladnikow)
                            continue;
                        else
                            throw new InvalidOperationException(string.Format("Brakuje składników dla kompletu: {0} - {1}: {2}", pozycja.IdTowaru, pozycja.SymbolTowaru, pozycja.NazwaTowaru));
                    }
                }

                var skladnikiKomputu = pozycja.RozbijNaSkladniki(skladniki);
                pozycjeDokumentu.AddRange(skladnikiKomputu);
                // Components are appended before the kit is removed, and i is decremented so the
                // element that shifts into index i is not skipped. For example, [K, A] with K
                // split into C and D becomes [A, C, D], and the next pass reads A at index 0.
                pozycjeDokumentu.RemoveAt(i);
                i--;
            }

            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }
    }
}
