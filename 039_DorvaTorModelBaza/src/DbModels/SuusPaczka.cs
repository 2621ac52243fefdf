/*
 * Plain package record. Unlike RhenusPaczka, its three dimensions are int?, so they hold whole
 * numbers only, while Waga stays decimal?.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SuusPaczka
    {
        public int Id { get; set; }
        public int ListId { get; set; }
        public short? SybolOpakowania { get; set; }
        public short? LiczbaOpakowan { get; set; }
        public string NumerPp { get; set; }
        public decimal? Waga { get; set; }
        public int? Dlugosc { get; set; }
        public int? Szerokosc { get; set; }
        public int? Wysokosc { get; set; }
        public int? LiOpakZwrotnych { get; set; }
        public string CzyPietrowanie { get; set; }
        /// <summary>
        /// IdListPaczka is long? while ListId is a non-nullable int, so only IdListPaczka can be
        /// null.
        /// </summary>
        public long? IdListPaczka { get; set; }
    }
}
