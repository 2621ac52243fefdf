/*
 * Links a list id to one service id string, one row per pair.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroListUlsuga
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public string IdUslugi { get; set; }
    }
}
