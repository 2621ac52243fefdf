using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.Model.POBRANIA
{
    /// <summary>
    /// List z historii, do którego można zarejestrować wpłatę pobrania
    /// </summary>
    public class ProponowanyListDoRozliczenia
    {
        public int IdListu { get; set; }

        public string NumerListu { get; set; }

        public decimal KwotaPobrania { get; set; }

        /// <summary>
        /// Wypełnia dane z wiersza tabeli LIST (kolumny ID, NUMER_LP, POBRANIE_KWOTA)
        /// </summary>
        public static ProponowanyListDoRozliczenia Konwertuj(DataRow wiersz, CultureInfo kultura)
        {
            return new ProponowanyListDoRozliczenia
            {
                IdListu = Convert.ToInt32(wiersz["ID"], kultura),
                NumerListu = wiersz["NUMER_LP"].ToString(),
                KwotaPobrania = wiersz["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(wiersz["POBRANIE_KWOTA"], kultura) : decimal.Zero
            };
        }
    }
}
