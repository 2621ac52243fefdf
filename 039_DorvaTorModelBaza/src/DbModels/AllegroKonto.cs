/*
 * Holds one account row, pairing login data and an API key with the stored token fields and their
 * save and expiry times.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroKonto
    {
        public int Id { get; set; }
        /// <summary>
        /// Unlike most row classes here, the audit dates and user ids are nullable.
        /// </summary>
        public DateTime? DataUtworzenia { get; set; }
        public DateTime? DataModyfikacji { get; set; }
        public int? IdUzytWpr { get; set; }
        public int? IdUzytMod { get; set; }
        /// <summary>
        /// The flag is named Aktywny here, not CzyAktywny, and is also a string.
        /// </summary>
        public string Aktywny { get; set; }
        public string CzyPobieranie { get; set; }
        public string Nazwa { get; set; }
        public int IdUzytk { get; set; }
        public int IdKraju { get; set; }
        public string Login { get; set; }
        public string Haslo { get; set; }
        public string KluczApi { get; set; }
        public string AccessToken { get; set; }
        public string TokenTyp { get; set; }
        public string RefreshToken { get; set; }
        public string Jti { get; set; }
        /// <summary>
        /// The save time of the token and DataWaznosci are nullable, so code reading them must
        /// handle a missing value.
        /// </summary>
        public DateTime? DataZapisaniaTokenu { get; set; }
        public short? TypAutoryzacji { get; set; }
        public DateTime? DataWaznosci { get; set; }
    }
}
