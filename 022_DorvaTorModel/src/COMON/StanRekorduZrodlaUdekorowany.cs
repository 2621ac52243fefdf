/*
 * Extends the source record with a short summary of its linked shipping list, that list's carrier
 * status and its internal status, all read from one joined DataRow. Konwertuj fills the base
 * fields plus the audit users and dates. It then fills Nadanie from the columns prefixed L_,
 * STAWEW_ and ALLEGRO_. Nadanie raises PropertyChanged like the inherited properties.
 */
using DorvaTor.Model.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class StanRekorduZrodlaUdekorowany : StanRekorduZrodla
    {
        private RekordHistoriiSkrocony nadanie;

        /// <summary>
        /// base() already creates the audit data; Nadanie starts as an empty summary rather than
        /// null.
        /// </summary>
        public StanRekorduZrodlaUdekorowany() : base()
        {
            Nadanie = new RekordHistoriiSkrocony();
        }

        public RekordHistoriiSkrocony Nadanie
        {
            get => nadanie;
            set
            {
                // Follows the same reference-or-overridden Equals rule as Audyt in the base class.
                if (Equals(nadanie, value)) return;
                nadanie = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The new modifier hides the base Konwertuj, so which version runs depends on the type
        /// named at the call. This version also reads the audit user and date columns.
        /// </summary>
        public static new StanRekorduZrodlaUdekorowany Konwertuj(DataRow dr, string formatDaty, CultureInfo kultura)
        {
            var r = new StanRekorduZrodlaUdekorowany();
            r.ID = Convert.ToInt32(dr["ID"]);
            r.Audyt = new DaneAudytowe();
            r.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
            // DBNull user IDs become 0.
            r.Audyt.IdUzytkownikaWprowadzajacego = (dr["ID_UZYT_WPR"] != DBNull.Value) ? Convert.ToInt32(dr["ID_UZYT_WPR"]) : 0;
            r.Audyt.IdUzytkownikaModyfikujacego = (dr["ID_UZYT_MOD"] != DBNull.Value) ? Convert.ToInt32(dr["ID_UZYT_MOD"]) : 0;
            // Dates are parsed from their text form with the given culture. DBNull gives
            // DateTime.MinValue, and text the culture cannot read throws FormatException.
            r.Audyt.DataUtworzenia = (dr["DATA_UTWORZENIA"] != DBNull.Value) ? DateTime.Parse(dr["DATA_UTWORZENIA"].ToString(), kultura) : DateTime.MinValue;
            r.Audyt.DataModyfikacji = (dr["DATA_MODYFIKACJI"] != DBNull.Value) ? DateTime.Parse(dr["DATA_MODYFIKACJI"].ToString(), kultura) : DateTime.MinValue;
            r.Typ = (TypStanuRekorduZrodlowego)Convert.ToInt32(dr["TYP"]);
            r.Pms = (Zrodlo)Convert.ToInt32(dr["PMS"]);
            r.IdPms = dr["ID_PMS"].ToString();
            r.NumerPms = dr["NUMER_PMS"].ToString();
            r.NazwaBazy = dr["NAZWA_BAZY_PMS"].ToString();
            r.CzyIgnorowany = dr["CZY_IGNOROWANY"].ToString() == "1";
            r.CzyPrzetworzony = dr["CZY_PRZETWORZONY"].ToString() == "1";
            r.IdListu = (dr["ID_LIST"] != DBNull.Value) ? Convert.ToInt32(dr["ID_LIST"]) : 0;
            r.IdPowiadomienia = (dr["ID_POWIADOMIENIA"] != DBNull.Value) ? Convert.ToInt32(dr["ID_POWIADOMIENIA"]) : 0;
            r.IdKompletacji = (dr["ID_KOMPLETACJI"] != DBNull.Value) ? Convert.ToInt32(dr["ID_KOMPLETACJI"]) : 0;

            // Replaces the summary made by the constructor. Its Id repeats ID_LIST, so it equals
            // IdListu, and both are 0 when no list is linked.
            r.Nadanie = new RekordHistoriiSkrocony();
            r.Nadanie.Id = (dr["ID_LIST"] != DBNull.Value) ? Convert.ToInt32(dr["ID_LIST"]) : 0;
            // A DBNull export method becomes the enum value with code 0.
            r.Nadanie.MetodaEksportu = (MetodaEksportuEnum)((dr["L_METODA_EKSPORTU"] != DBNull.Value) ? Convert.ToInt32(dr["L_METODA_EKSPORTU"]) : 0);
            r.Nadanie.DataEksportu = dr["L_DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_EKSPORTU"].ToString(), kultura) : DateTime.MinValue;
            r.Nadanie.NumerListu = dr["L_NUMER_LP"].ToString();
            r.Nadanie.DataZamkniecia = dr["L_DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_ZAMKNIECIA"].ToString(), kultura) : DateTime.MinValue;
            r.Nadanie.NumerZamkniecia = dr["L_NUMER_DWP"].ToString();

            // Carrier status text comes from the L_ columns; DBNull text becomes an empty string.
            r.Nadanie.Status = new RekordStatusu();
            r.Nadanie.Status.SymbolStatusu = dr["L_SYMBOL_STATUSU"].ToString();
            r.Nadanie.Status.OpisStatusu = dr["L_STATUS_OPIS"].ToString();
            r.Nadanie.Status.DataStatusu = dr["L_DATA_WYSTAPIENIA_STATUSU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_WYSTAPIENIA_STATUSU"].ToString(), kultura) : DateTime.MinValue;
            r.Nadanie.Status.DataAktualizacji = dr["L_DATA_AKTUALIZACJI_STATUSU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_AKTUALIZACJI_STATUSU"].ToString(), kultura) : DateTime.MinValue;


            // The internal status comes from the STAWEW_ columns; DBNull IDs become 0 and DBNull
            // dates become DateTime.MinValue.
            r.Nadanie.StatusWewnetrzny = new StatusWewnetrznySkrocony();
            r.Nadanie.StatusWewnetrzny.Id = (dr["STAWEW_ID"] != DBNull.Value) ? Convert.ToInt32(dr["STAWEW_ID"]) : 0;
            r.Nadanie.StatusWewnetrzny.DataStanu = (dr["STAWEW_DATA_STANU"] != DBNull.Value) ? DateTime.Parse(dr["STAWEW_DATA_STANU"].ToString(), kultura) : DateTime.MinValue;
            r.Nadanie.StatusWewnetrzny.KomendarzDoStatusu = dr["STAWEW_UWAGA"].ToString();
            r.Nadanie.StatusWewnetrzny.IdWartosci = (dr["STAWEW_ID_RODZAJU"] != DBNull.Value) ? Convert.ToInt32(dr["STAWEW_ID_RODZAJU"]) : 0;
            r.Nadanie.StatusWewnetrzny.NazwaStatusu = dr["STAWEW_NAZWA_STATUSU"].ToString();
            r.Nadanie.StatusWewnetrzny.OpisStatusu = dr["STAWEW_OPIS_STATUSU"].ToString();
            // The status is read as a 16-bit value; a DBNull column means NiePrzekazany.
            r.Nadanie.StatusPrzekazaniaDoAllegro = dr["ALLEGRO_LL_STATUS"] != DBNull.Value ? (StatusPrzekazaniaListu)Convert.ToInt16(dr["ALLEGRO_LL_STATUS"]) : StatusPrzekazaniaListu.NiePrzekazany;

            return r;
        }

    }
}
