/*
 * Holds a plain record with audit stamps and two parallel groups, Otrz and Przek, each with a
 * name, a nullable date, an email and an address.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class Biblioteka
    {
        public int Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        /// <summary>
        /// CzyWzorzec and CzyAktywny are strings rather than bools, so any text stored there passes
        /// through unchecked.
        /// </summary>
        public string CzyWzorzec { get; set; }
        /// <summary>
        /// Rodzaj is a non-nullable int and reads 0 until set.
        /// </summary>
        public int Rodzaj { get; set; }
        public string Opis { get; set; }
        public string OtrzNazwa { get; set; }
        public DateTime? OtrzData { get; set; }
        public string OtrzEmail { get; set; }
        public string OtrzAdres { get; set; }
        public string PrzekNazwa { get; set; }
        public DateTime? PrzekData { get; set; }
        public string PrzekEmail { get; set; }
        public string PrzekAdres { get; set; }
        public string CzyAktywny { get; set; }
        public string Nazwa { get; set; }
    }
}
