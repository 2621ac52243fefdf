/*
 * Holds audit stamps, dimensions, a net and a gross price and an int IdStawkiVat as plain
 * properties. Nothing here computes CenaBrutto from CenaNetto, so the two prices can disagree.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class Asortyment
    {
        public int Id { get; set; }
        /// <summary>
        /// Non-nullable DateTime values read DateTime.MinValue on a new instance until a caller
        /// sets them.
        /// </summary>
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public decimal? Waga { get; set; }
        public decimal? Dlugosc { get; set; }
        public decimal? Szerokosc { get; set; }
        public decimal? Wysokosc { get; set; }
        public decimal? CenaNetto { get; set; }
        public decimal? CenaBrutto { get; set; }
        public int IdStawkiVat { get; set; }
        public int IdRodzaju { get; set; }
        public string CzyAktywny { get; set; }
        public string Symbol { get; set; }
    }
}
