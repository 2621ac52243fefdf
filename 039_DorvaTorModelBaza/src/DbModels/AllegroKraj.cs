/*
 * Maps two nullable country ids, IdKrajuReq and IdKraju, under one row id and name.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroKraj
    {
        public int Id { get; set; }
        public int? IdKrajuReq { get; set; }
        public int? IdKraju { get; set; }
        public string Nazwa { get; set; }
    }
}
