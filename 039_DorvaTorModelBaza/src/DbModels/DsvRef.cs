/*
 * Holds a reference number tied to a long IdList, with a nullable short Typ.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class DsvRef
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public string Numer { get; set; }
        public short? Typ { get; set; }
    }
}
