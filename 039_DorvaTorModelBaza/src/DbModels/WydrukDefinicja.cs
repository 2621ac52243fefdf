/*
 * Holds a byte-array Raport with Zrodlo, Rodzaj and Format codes, text fields and audit fields, as
 * plain properties with no logic. No value-type member is nullable.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class WydrukDefinicja
    {
        public int Id { get; set; }
        public System.DateTime DataUtworzenia { get; set; }
        public System.DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        /// <summary>
        /// IdRaportu is a string and is separate from the int Id.
        /// </summary>
        public string IdRaportu { get; set; }
        public short Zrodlo { get; set; }
        public short Rodzaj { get; set; }
        public short Format { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        /// <summary>
        /// Raport is raw bytes that this class never reads or interprets.
        /// </summary>
        public byte[] Raport { get; set; }
        public string Kontekst { get; set; }
    }
}
