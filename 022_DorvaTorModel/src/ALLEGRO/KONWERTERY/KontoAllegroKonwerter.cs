/*
 * Builds a KontoAllegro account, including its TokenAllegro, from one database row. The password,
 * API key, access token and refresh token columns are passed through Szyfrowanie.Odszyfruj before
 * they are stored. Nullable numeric columns fall back to 0, nullable dates fall back to
 * DateTime.MinValue, and dates are parsed with the caller's culture.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.UTILS;
using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.Model.ALLEGRO.KONWERTERY
{
    public class KontoAllegroKonwerter
    {
        /// <summary>
        /// ID and ID_UZYTK have no DBNull check, so a NULL in either makes Convert.ToInt32 throw
        /// InvalidCastException.
        /// </summary>
        public static KontoAllegro Konwertuj(DataRow dr, CultureInfo kultura)
        {
            var kontoAllegro = new KontoAllegro
            {
                ID = Convert.ToInt32(dr["ID"]),
                Nazwa = dr["NAZWA"].ToString(),
                IdUzytkownika = Convert.ToInt32(dr["ID_UZYTK"]),
                IdKraju = dr["ID_KRAJU"] != DBNull.Value ? Convert.ToInt32(dr["ID_KRAJU"]) : 0,
                Login = dr["LOGIN"].ToString()
            };

            var hasloZBazy = dr["HASLO"].ToString();
            kontoAllegro.Haslo = Szyfrowanie.Odszyfruj(hasloZBazy);

            var kluczApi = dr["KLUCZ_API"].ToString();
            kontoAllegro.KluczApi = Szyfrowanie.Odszyfruj(kluczApi);

            // This is true only for the exact text "1"; "0", "true" or a NULL column all give
            // false.
            kontoAllegro.CzyPobieranie = dr["CZY_POBIERANIE"].ToString() == "1";
            kontoAllegro.TypAutoryzacji = (ENUMS.TypAutoryzacjiAllegro) (dr["TYP_AUTORYZACJI"] == DBNull.Value
                ? 0
                : Convert.ToInt16(dr["TYP_AUTORYZACJI"]));
            // The token object is created before its fields are filled, so the account always
            // carries a token even when every token column is NULL.
            kontoAllegro.Token = new TokenAllegro();

            var tokenZBazy = dr["ACCESS_TOKEN"].ToString();
            kontoAllegro.Token.Token = Szyfrowanie.Odszyfruj(tokenZBazy);

            kontoAllegro.Token.Typ = dr["TOKEN_TYP"].ToString();

            var tokenOdZobazy = dr["REFRESH_TOKEN"].ToString();
            kontoAllegro.Token.TokenOdswiezenia = Szyfrowanie.Odszyfruj(tokenOdZobazy);

            kontoAllegro.Token.Jti = dr["JTI"].ToString();

            // The text is parsed with kultura, so stored dates must match that culture's format or
            // DateTime.Parse throws FormatException.
            kontoAllegro.Token.DataZapisu = dr["DATA_ZAPISANIA_TOKENU"] == DBNull.Value
                ? DateTime.MinValue
                : DateTime.Parse(dr["DATA_ZAPISANIA_TOKENU"].ToString(), kultura);
            kontoAllegro.Token.DataWaznosci = dr["DATA_WAZNOSCI"] == DBNull.Value
                ? DateTime.MinValue
                : DateTime.Parse(dr["DATA_WAZNOSCI"].ToString(), kultura);

            return kontoAllegro;
        }
    }
}
