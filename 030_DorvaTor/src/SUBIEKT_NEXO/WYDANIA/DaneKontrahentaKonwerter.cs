/*
 * Converts contractor search results into DaneKontrahenta records, one output entry per input
 * entry in the same order. Each record's Id is turned into text, while Symbol, Nazwa and Nip are
 * copied as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
    public class DaneKontrahentaKonwerter
    {
        public static List<DaneKontrahenta> ZNexo(List<DorvaTor.SUBIEKT_NEXO.MODEL.WyszukanyKontrahentSubiektNexo> zNexo)
        {
            // A null or empty input gives a new empty list instead of an exception.
            if (zNexo == null || !zNexo.Any())
            {
                return new List<DaneKontrahenta>();
            }

            List<DaneKontrahenta> kontrahenci = new List<DaneKontrahenta>();
            foreach (DorvaTor.SUBIEKT_NEXO.MODEL.WyszukanyKontrahentSubiektNexo kontrahentNexo in zNexo)
            {
                var k = KonwertujPojedynczy(kontrahentNexo);
                kontrahenci.Add(k);
            }

            return kontrahenci;
        }

        private static DaneKontrahenta KonwertujPojedynczy(DorvaTor.SUBIEKT_NEXO.MODEL.WyszukanyKontrahentSubiektNexo rekord)
        {
            // A null element stops the whole conversion, so no partial list is returned.
            if (rekord == null)
            {
                throw new ArgumentNullException(nameof(rekord));
            }
            
            DaneKontrahenta dane = new DaneKontrahenta();
            dane.Id = rekord.Id.ToString();
            dane.Symbol = rekord.Symbol;
            
            dane.Nazwa = rekord.Nazwa;
            dane.NIP = rekord.Nip;

            return dane;
        }
    }
}
