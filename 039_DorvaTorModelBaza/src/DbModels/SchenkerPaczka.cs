/*
 * Plain package record whose IdList and IdListPaczka are non-nullable longs, so an unassigned one
 * reads as 0 rather than null.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SchenkerPaczka
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public long IdListPaczka { get; set; }
        public short? IdOpakowania { get; set; }
        public string Nazwa { get; set; }
        public string KodOpakowania { get; set; }
        public short? LiOpakowan { get; set; }
        public string TypZabezp { get; set; }
        public decimal? Waga { get; set; }
        /// <summary>
        /// Objetosc is stored beside the three dimensions rather than computed from them, so
        /// nothing here keeps it equal to their product.
        /// </summary>
        public decimal? Objetosc { get; set; }
        public decimal? Dlugosc { get; set; }
        public decimal? Szerokosc { get; set; }
        public decimal? Wysokosc { get; set; }
        public string Pietrowanie { get; set; }
        public string Niestandard { get; set; }
        public string Numer { get; set; }
    }
}
