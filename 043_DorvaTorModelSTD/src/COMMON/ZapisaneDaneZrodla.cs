/*
 * Stores a DaneZrodla record with its long Id and a nullable IdListu.
 */
namespace DorvaTor.ModelSTD.COMMON
{
    public class ZapisaneDaneZrodla
    {
        public long Id { get; set; }
        public int? IdListu { get; set; }
        public DaneZrodla Dane { get; set; }
    }
}
