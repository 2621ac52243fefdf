/*
 * Maps one data row to a SynchronizowanaTransakcja using fixed column names. Nullable columns fall
 * back to defaults instead of failing, while ID and ID_TRANSAKCJI must be present.
 */
using DorvaTor.Synch.S2Sgt.MODEL;
using System;
using System.Globalization;
using System.Data;
using DorvaTor.Synch.S2Sgt.ENUMS;

namespace DorvaTor.Synch.S2Sgt.KONWERTERY
{
    class SynchronizowanaTransakcjaKonwerter
    {

        public static SynchronizowanaTransakcja Konwertuj(DataRow dr, string formatDaty, CultureInfo kultura)
        {
            
            // Null columns get defaults: dates become DateTime.MinValue, the order id, final
            // document id and AKCJI_DO_WYKONANIA become 0, STAN becomes
            // StanSynchronizacji.Nieskonczona, and text columns become an empty string. For
            // example, a row whose STAN and ID_ZAMOWIENIA are null yields Stan Nieskonczona and
            // IdZamowienia 0. Dates are parsed from the column's text using kultura.
            return new SynchronizowanaTransakcja
            {
                Id = Convert.ToInt64(dr["ID"]),
                DataZapisu = dr["DATA_UTWORZENIA"] != DBNull.Value ? DateTime.Parse(dr["DATA_UTWORZENIA"].ToString(), kultura) : DateTime.MinValue,
                DataImportu = dr["DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(dr["DATA_IMPORTU"].ToString(), kultura) : DateTime.MinValue,
                IdTransakcji = Convert.ToInt64(dr["ID_TRANSAKCJI"]),
                Nazwa = dr["NAZWA"].ToString(),
                IdZamowienia = dr["ID_ZAMOWIENIA"] != DBNull.Value ? Convert.ToInt64(dr["ID_ZAMOWIENIA"]) : 0,
                NumerZamowienia = dr["NUMER_ZAMOWIENIA"].ToString(),
                IdDokumentuKoncowego = dr["ID_DOK_KONCOWEGO"] != DBNull.Value ? Convert.ToInt64(dr["ID_DOK_KONCOWEGO"]) : 0,
                NumerDokumentuKoncowego = dr["NUMER_DOK_KONCOWEGO"].ToString(),
                Stan = dr["STAN"] != DBNull.Value ? (StanSynchronizacji)Convert.ToInt32(dr["STAN"]) : StanSynchronizacji.Nieskonczona,
                AkcjiDoWykonania = dr["AKCJI_DO_WYKONANIA"] != DBNull.Value ? Convert.ToInt32(dr["AKCJI_DO_WYKONANIA"]) : 0
            };
            
        }
    }
}
