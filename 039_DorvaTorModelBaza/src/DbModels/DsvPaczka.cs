/*
 * Holds a package row keyed by a long Id and a long IdList. Dimensions, volume and weights are
 * nullable decimals, and TempMin and TempMax are nullable ints.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class DsvPaczka
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public long IdHistorii { get; set; }
        public int? NrKontenera { get; set; }
        /// <summary>
        /// CzyAdr and CzyPietrowanie are strings, not bools.
        /// </summary>
        public string CzyAdr { get; set; }
        public string Opis { get; set; }
        public decimal? Dlugosc { get; set; }
        public decimal? Szerokosc { get; set; }
        public decimal? Wysokosc { get; set; }
        public decimal? ObjCalkowita { get; set; }
        public decimal? WagaNetto { get; set; }
        public decimal? WagaCalkowita { get; set; }
        public short? TypPaczki { get; set; }
        public decimal? MetryLadowne { get; set; }
        public int? MiejscPaletowych { get; set; }
        public int? Liczba { get; set; }
        public string Oznaczenie { get; set; }
        /// <summary>
        /// Nothing here checks that TempMin is not above TempMax.
        /// </summary>
        public int? TempMax { get; set; }
        public int? TempMin { get; set; }
        public string CzyPietrowanie { get; set; }
    }
}
