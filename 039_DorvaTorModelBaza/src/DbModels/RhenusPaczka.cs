/*
 * Mutable record for one package row. Each property has a public getter and setter and no logic,
 * so values are stored exactly as assigned, with no range or consistency checks.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class RhenusPaczka
    {
        public int Id { get; set; }
        public int ListId { get; set; }
        public short? SybolOpakowania { get; set; }
        public short? LiczbaOpakowan { get; set; }
        public decimal? Waga { get; set; }
        public decimal? Dlugosc { get; set; }
        public decimal? Szerokosc { get; set; }
        public decimal? Wysokosc { get; set; }
        public string NazwaProduktu { get; set; }
        /// <summary>
        /// IdListPaczka is long? while ListId above is a non-nullable int, so only IdListPaczka can
        /// be null.
        /// </summary>
        public long? IdListPaczka { get; set; }
        public string Numer { get; set; }
    }
}
