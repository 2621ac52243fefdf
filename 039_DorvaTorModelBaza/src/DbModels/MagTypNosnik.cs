/*
 * A property bag with two audit timestamps, two user ids, text fields and seven nullable decimals.
 * It has no logic, so no rule ties the decimals to each other or fixes their unit.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagTypNosnik
    {
        public int Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public string CzyWidoczny { get; set; }
        public string Nazwa { get; set; }
        public string Producent { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Each nullable decimal stays null until it is set, so code reading it must handle the
        /// missing case before doing arithmetic.
        /// </summary>
        public decimal? DopLadownosc { get; set; }
        public decimal? DopObjetosc { get; set; }
        public decimal? DopWysokosc { get; set; }
        public decimal? Waga { get; set; }
        public decimal? WwSzerokosc { get; set; }
        public decimal? WwDlugosc { get; set; }
        public decimal? WwWysokosc { get; set; }
    }
}
