/*
 * Turns one DataRow from the settlement history query into a DaneRozliczeniaPrzesylki. It reads
 * fixed column names and maps database nulls to zero, an empty enum or DateTime.MinValue. It
 * derives the settlement state from the two amounts and builds the nested status record. Dates are
 * parsed with the caller's culture.
 */
using DorvaTor.Model.POBRANIA.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System;
using System.Data;


namespace DorvaTor.Model.HISTORIA
{
    public class DaneRozliczeniaPrzesylkiKonwerter
    {
        /// <summary>
        /// Every column named here must exist in the row's table, since the DataRow indexer throws
        /// for an unknown column name.
        /// </summary>
        public static DaneRozliczeniaPrzesylki Konwertuj(DataRow dr, System.Globalization.CultureInfo kultura,string formatDaty)
        {
            var rozliczenie = new DaneRozliczeniaPrzesylki();
          
            // Id and Pms have no null check, so a database null becomes an empty string and
            // Convert.ToInt32 throws a FormatException.
            rozliczenie.ID = Convert.ToInt32(dr["Id"].ToString());
            rozliczenie.IdPms = dr["ID_EXT"].ToString();
            rozliczenie.Pms = (Zrodlo)Convert.ToInt32(dr["Pms"].ToString());
            rozliczenie.NumerPms = dr["NUMER_PMS"].ToString();
            // A null export method falls back to the enum value 0 rather than throwing.
            rozliczenie.MetodaEksportu = dr["METODA_EKSPORTU"] != DBNull.Value ? (MetodaEksportuEnum)Convert.ToInt32(dr["METODA_EKSPORTU"].ToString()): 0;
            rozliczenie.NazwaBazy = dr["NAZWA_BAZY"].ToString();
            rozliczenie.GuidKonta = dr["GUID_KONTA"].ToString();
            rozliczenie.NazwaKonta = dr["NAZWA_KONTA"].ToString();
            rozliczenie.NumerListu = dr["NUMER_LP"].ToString();
            rozliczenie.DataEksportu = dr["DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(dr["DATA_EKSPORTU"].ToString(), kultura) : DateTime.MinValue;
            rozliczenie.DataImportu = dr["DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(dr["DATA_IMPORTU"].ToString(), kultura) : DateTime.MinValue;
            rozliczenie.DataZamkniecia = dr["DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(dr["DATA_ZAMKNIECIA"].ToString(), kultura) : DateTime.MinValue;
            rozliczenie.KwotaPobrania = dr["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE_KWOTA"].ToString()) : 0.0m;
            rozliczenie.RozliczonaKwotaPobrania = dr["ROZLICZONA_KWOTA_POBRANIA"] != DBNull.Value ? Convert.ToDecimal(dr["ROZLICZONA_KWOTA_POBRANIA"]) : 0.0m;
            // The settled amount decides the state, checked in this order. Zero means Oczekujace
            // even when the amount due is also zero. Otherwise, equal, lower or higher than
            // KwotaPobrania gives Rozliczono, RozliczonoCzesciowo or RozliczonoNadmiarowo. With
            // 100 due, 40 settled is partial and 120 is excess.
            if (rozliczenie.RozliczonaKwotaPobrania == 0m)
                rozliczenie.StanRozliczeniaPobrania = StanRozliczeniaPobrania.Oczekujace;
            else if (rozliczenie.RozliczonaKwotaPobrania == rozliczenie.KwotaPobrania)
                rozliczenie.StanRozliczeniaPobrania = StanRozliczeniaPobrania.Rozliczono;
            else if (rozliczenie.RozliczonaKwotaPobrania < rozliczenie.KwotaPobrania)
                rozliczenie.StanRozliczeniaPobrania = StanRozliczeniaPobrania.RozliczonoCzesciowo;
            else if (rozliczenie.RozliczonaKwotaPobrania > rozliczenie.KwotaPobrania)
                rozliczenie.StanRozliczeniaPobrania = StanRozliczeniaPobrania.RozliczonoNadmiarowo;
            rozliczenie.NazwaOdbiorcy = dr["ODBIORCA_NAZWA"].ToString();

            rozliczenie.Status = new RekordStatusu();
            rozliczenie.Status.DataStatusu = dr["DATA_WYSTAPIENIA_STATUSU"] != DBNull.Value ? DateTime.Parse(dr["DATA_WYSTAPIENIA_STATUSU"].ToString(), kultura) : DateTime.MinValue;
            rozliczenie.Status.DataAktualizacji = dr["DATA_AKTUALIZACJI_STATUSU"] != DBNull.Value ? DateTime.Parse(dr["DATA_AKTUALIZACJI_STATUSU"].ToString(), kultura) : DateTime.MinValue;
            rozliczenie.Status.SymbolStatusu = dr["SYMBOL_STATUSU"].ToString();
            rozliczenie.Status.OpisStatusu = dr["STATUS_OPIS"].ToString();
            // CzyKonczacy is true only for the exact text "1"; null, "0" or any other value gives
            // false.
            rozliczenie.Status.CzyKonczacy = dr["STATUS_KONIEC"].ToString() == "1";
            return rozliczenie;
        }
    }

}
