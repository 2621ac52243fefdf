/*
 * Minimal record that pairs a long IdList with an optional short Typ and a string Numer.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SchenkerListRef
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public short? Typ { get; set; }
        public string Numer { get; set; }
    }
}
