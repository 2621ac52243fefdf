/*
 * Plain record of one conversion between two measures of an item. GetPrzelicznik matches
 * JednostkaMiaryPodrzedna against the current unit, steps to JednostkaMiaryNadrzedna, multiplies
 * by IloscMiaryNadrzednej, and checks IdMiaryPodrzednej against the supplied measures.
 */
namespace DorvaTor.Model.SubiektNexo.TOWARY
{
    public class PrzelicznikMiarySubiektNexo
    {
        public int Id { get; set; }
        public long IdAsortymentu { get; set; }

        public long IdMiaryNadrzednej { get; set; }
        public string SymbolAsortymentuNadrzednego { get; set; }
        public decimal IloscMiaryNadrzednej { get; set; }
        public string JednostkaMiaryNadrzedna { get; set; }

        public long IdMiaryPodrzednej { get; set; }
        public string SymbolAsortymentuPodrzednego { get; set; }
        public decimal IloscMiaryPodrzednej { get; set; }
        public string JednostkaMiaryPodrzedna { get; set; }
    }
}
