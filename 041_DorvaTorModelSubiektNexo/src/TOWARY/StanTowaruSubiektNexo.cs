/*
 * Plain record of four decimal quantities for one IdAsortymentu in the entry identified by
 * IdMagazynu and SymbolMagazynu, with no logic or change notification.
 */
namespace DorvaTor.Model.SubiektNexo.TOWARY
{
    public class StanTowaruSubiektNexo
    {
        public long IdAsortymentu { get; set; }

        public int IdMagazynu { get; set; }
        public string SymbolMagazynu { get; set; }

        public decimal IloscDostepna { get; set; }
        public decimal IloscZadysponowana { get; set; }
        public decimal IloscZarezerowanaDostawowo { get; set; }
        public decimal IloscZarezerwowanaIlosciowo { get; set; }
    }
}
