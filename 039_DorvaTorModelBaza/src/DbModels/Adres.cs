/*
 * Holds one address row as a plain data class made only of auto-properties, with no logic or
 * validation. It links to a contractor and a kind through integer ids and carries creation and
 * modification times and user ids. Being partial, other parts of the class can add members.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class Adres
    {
        public int Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public int IdKontrahenta { get; set; }
        public int IdRodzaju { get; set; }
        public string NazwaFirmy { get; set; }
        public string Nazwisko { get; set; }
        public string Imie { get; set; }
        public int? IdKraju { get; set; }
        public string Wojewodztwo { get; set; }
        public string KodPocztowy { get; set; }
        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
        public string Telefon { get; set; }
        /// <summary>
        /// This flag, CzyDomyslny and CzyAktywny are strings, not bool, so any text or null is
        /// accepted here.
        /// </summary>
        public string CzyJednorazowy { get; set; }
        public string CzyDomyslny { get; set; }
        public string Miasto { get; set; }
        public string CzyAktywny { get; set; }
        public string Email { get; set; }
    }
}
