/*
 * Builds one goods line from a database row by column name. Each value goes through Convert, and
 * the two amounts are paired with their currency texts in WartoscSkyLogistic objects.
 */
using System;
using System.Data;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    /// <summary>
    /// Reads one goods line from a row of SKY_LOGISTIC_TOWAR (the columns written by
    /// ListSkyLogistic.GetInsertQueryPodpaczki). NULL amounts and rates read as zero.
    /// </summary>
    public static class TowarSkyLogisticKonwerter
    {
        public static TowarSkyLogictic Konwertuj(DataRow row)
        {
            // ID and ID_LISTU have no NULL check, so a NULL there makes Convert.ToInt32 throw.
            // NULL text columns read as empty strings.
            return new TowarSkyLogictic
            {
                Id = Convert.ToInt32(row["ID"]),
                IdListu = Convert.ToInt32(row["ID_LISTU"]),
                DeklarowanaWartosc = new WartoscSkyLogistic { Kwota = Liczba(row["WARTOSC_KWOTA"]), Waluta = row["WARTOSC_WALUTA"].ToString() },
                Pobranie = new WartoscSkyLogistic { Kwota = Liczba(row["POBRANIE_KWOTA"]), Waluta = row["POBRANIE_WALUTA"].ToString() },
                Nazwa = row["NAZWA"].ToString(),
                Uwagi = row["UWAGI"].ToString(),
                Codcn = row["CODCN"].ToString(),
                Waga = Liczba(row["WAGA"]),
                Liczba = row["LICZBA"] != DBNull.Value ? Convert.ToInt32(row["LICZBA"]) : 0,
                KursDeklarowanejWartosci = Liczba(row["KURS_WARTOSCI"]),
                KursPobrania = Liczba(row["KURS_POBRANIA"]),
                KursEUR = Liczba(row["KURS_EURO"])
            };
        }

        /// <summary>
        /// Shared by every decimal column; for example, a stored 12.5 converts to 12.5m.
        /// </summary>
        private static decimal Liczba(object wartosc)
        {
            return wartosc != DBNull.Value ? Convert.ToDecimal(wartosc) : 0m;
        }
    }
}
