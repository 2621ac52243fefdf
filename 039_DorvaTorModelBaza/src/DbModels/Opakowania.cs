/*
 * A plain record with audit fields, a definition id, text, a short Rodzaj and four non-nullable
 * decimal sizes that read as 0 when unset. It has no logic.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class Opakowania
    {
        public long Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public int IdDefinicji { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public short Rodzaj { get; set; }
        public string IdExt { get; set; }
        public decimal Waga { get; set; }
        public decimal Dlugosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Wysokosc { get; set; }
        /// <summary>
        /// CzyNst is a string, not a bool. RodzajOpakowania is a nullable int kept apart from the
        /// short Rodzaj, and nothing ties the two together.
        /// </summary>
        public string CzyNst { get; set; }
        public int? RodzajOpakowania { get; set; }
    }
}
