/*
 * Pairs an item, held in the lowercase towar property, with a quantity, with no notification or
 * validation.
 */
using DorvaTor.ModelSTD.WYDANIA.TOWARY;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class PozycjaTworzonegoDokumentu
    {
        public DaneTowaru towar { get; set; }

        public decimal Ilosc { get; set; }
    }
}
