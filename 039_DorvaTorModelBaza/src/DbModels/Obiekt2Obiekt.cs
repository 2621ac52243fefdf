/*
 * A plain link from (OdId, OdRodzaj) to (DoId, DoRodzaj); each end needs both its id and its kind
 * to be read correctly.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class Obiekt2Obiekt
    {
        public int Id { get; set; }
        public long OdId { get; set; }
        public int OdRodzaj { get; set; }
        public long DoId { get; set; }
        public int DoRodzaj { get; set; }
    }
}
