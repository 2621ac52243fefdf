/*
 * Holds one delivery option row with a country id, a version, a method id, a name, a payment type
 * and a time range.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroSposobDostawy
    {
        public int Id { get; set; }
        public string Aktywny { get; set; }
        public int? IdKraju { get; set; }
        public long? Wersja { get; set; }
        public long? IdSposobu { get; set; }
        public string Nazwa { get; set; }
        public short? TypPlatnosci { get; set; }
        /// <summary>
        /// CzasOd and CzasDo are nullable shorts, so either end of the range may be missing.
        /// </summary>
        public short? CzasOd { get; set; }
        public short? CzasDo { get; set; }
    }
}
