/*
 * Holds the Login, Imie, Nazwisko, Haslo, Kod and flag strings with audit fields, as plain
 * properties. Unlike in Uwaga, the dates and audit ids here are not nullable.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Uzytkownik
    {
        public int Id { get; set; }
        /// <summary>
        /// DataUtworzenia and DataModyfikacji are plain DateTime, so an unset instance reads
        /// DateTime.MinValue, and IdUzytWpr and IdUzytMod read 0.
        /// </summary>
        public System.DateTime DataUtworzenia { get; set; }
        public System.DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string Login { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string CzyAktywny { get; set; }
        public string Haslo { get; set; }
        public string Administrator { get; set; }
        /// <summary>
        /// Pin is the only nullable member in this class.
        /// </summary>
        public Nullable<int> Pin { get; set; }
        public string Kod { get; set; }
    }
}
