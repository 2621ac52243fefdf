/*
 * Maps a row of payment data to a WplataPobrania, through one shared filler that the display
 * subclass also calls before reading its own extra column.
 */
using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.Model.POBRANIA
{
    /// <summary>
    /// Wpłata pobrania zapisana w tabeli WPLATY_POBRANIA
    /// </summary>
    public class WplataPobrania
    {
        public int Id { get; set; }

        public int IdListu { get; set; }

        public string NumerListu { get; set; }

        public DateTime DataWplaty { get; set; }

        public decimal WplaconaKwota { get; set; }

        public string Referencja { get; set; }

        /// <summary>
        /// Wypełnia wpłatę z wiersza zawierającego kolumny ID, ID_LIST, NUMER_LP, DATA_WPLATY, WPLACONA_KWOTA i REFERENCJA
        /// </summary>
        public static WplataPobrania Konwertuj(DataRow wiersz, CultureInfo kultura)
        {
            return Uzupelnij(new WplataPobrania(), wiersz, kultura);
        }

        /// <summary>
        /// Generic so that a subclass gets back its own type with the common fields already set. ID
        /// must be present and non-null, while a NULL in ID_LIST, DATA_WPLATY or WPLACONA_KWOTA
        /// becomes 0, DateTime.MinValue or zero.
        /// </summary>
        protected static T Uzupelnij<T>(T wplata, DataRow wiersz, CultureInfo kultura) where T : WplataPobrania
        {
            wplata.Id = Convert.ToInt32(wiersz["ID"], kultura);
            wplata.IdListu = wiersz["ID_LIST"] != DBNull.Value ? Convert.ToInt32(wiersz["ID_LIST"], kultura) : 0;
            // A NULL NUMER_LP or REFERENCJA becomes an empty string, as DBNull.ToString returns
            // one.
            wplata.NumerListu = wiersz["NUMER_LP"].ToString();
            wplata.DataWplaty = wiersz["DATA_WPLATY"] != DBNull.Value ? Convert.ToDateTime(wiersz["DATA_WPLATY"], kultura) : DateTime.MinValue;
            wplata.WplaconaKwota = wiersz["WPLACONA_KWOTA"] != DBNull.Value ? Convert.ToDecimal(wiersz["WPLACONA_KWOTA"], kultura) : decimal.Zero;
            wplata.Referencja = wiersz["REFERENCJA"].ToString();
            return wplata;
        }
    }
}
