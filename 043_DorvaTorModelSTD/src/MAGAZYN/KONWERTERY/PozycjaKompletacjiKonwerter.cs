/*
 * Maps one picking-position DataRow into a PozycjaKompletacji model. Alongside the item fields it
 * builds a nested DaneZrodla for the source document and a nested DaneUzytkownika for the assigned
 * operator. Some nullable columns fall back to zero, and the text columns go through ToString, so
 * NULL text becomes empty.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using PozycjaKompletacjiModel = DorvaTor.ModelSTD.MAGAZYN.POZYCJE.PozycjaKompletacji;
using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.ModelSTD.MAGAZYN.KONWERTERY
{
    public class PozycjaKompletacjiKonwerter
    {
        public static PozycjaKompletacjiModel Konwertuj(DataRow dr, CultureInfo ogolnaKultura)
        {
            PozycjaKompletacjiModel result = new PozycjaKompletacjiModel();

            result.Id = Convert.ToInt64(dr["ID"]);
            result.Dokument = new COMMON.DaneZrodla();
            result.Dokument.Id = dr["ID_PMS"].ToString();
            result.Dokument.Numer = dr["NUMER_PMS"].ToString();
            result.Dokument.NazwaBazy = dr["NAZWA_BAZY_PMS"].ToString();
            // PMS holds the source kind as an integer and is cast straight to Zrodlo. A number
            // with no matching member still casts without error.
            result.Dokument.Rodzaj = (Zrodlo)Convert.ToInt32(dr["PMS"]);
            // ID_POZYCJI, ID_TOWARU, PRZYP_OPERATOR and ILOSC_BRAKUJACA map DBNull to zero, while
            // ID, PMS and ILOSC have no such check and throw on NULL.
            result.IdPozycji = dr["ID_POZYCJI"] != DBNull.Value ? Convert.ToInt64(dr["ID_POZYCJI"]) : 0;
            result.IdTowaru = dr["ID_TOWARU"] != DBNull.Value ? Convert.ToInt64(dr["ID_TOWARU"]) : 0;
            result.NazwaTowaru = dr["NAZWA_TOWARU"].ToString();
            result.Ilosc = Convert.ToDecimal(dr["ILOSC"]);
            result.JednostkaMiary = dr["JEDN_MIARY"].ToString();
            result.Symbol = dr["SYMBOL"].ToString();
            result.Ean = dr["EAN"].ToString();
            // A NULL state defaults to Brak.
            result.Stan = dr["STAN"] != DBNull.Value ? (StanKompletacjiPozycji)Convert.ToInt32(dr["STAN"]) : StanKompletacjiPozycji.Brak;
            result.Uwagi = dr["OPIS"].ToString();
            result.IdPrzypisanegoUzytkownika = dr["PRZYP_OPERATOR"] != DBNull.Value ? Convert.ToInt32(dr["PRZYP_OPERATOR"]) : 0;
            result.PrzypisanyUzytkownik = new DaneUzytkownika();
            // The user's ID is copied from IdPrzypisanegoUzytkownika, set just above. A row with
            // no operator therefore gives a user with ID 0, and with empty login and names when
            // the PU_ columns are NULL too.
            result.PrzypisanyUzytkownik.ID = result.IdPrzypisanegoUzytkownika;
            result.PrzypisanyUzytkownik.Login = dr["PU_LOGIN"].ToString();
            result.PrzypisanyUzytkownik.Imie = dr["PU_IMIE"].ToString();
            result.PrzypisanyUzytkownik.Nazwisko = dr["PU_NAZWISKO"].ToString();
            result.IloscBrakujaca = dr["ILOSC_BRAKUJACA"] != DBNull.Value ? Convert.ToDecimal(dr["ILOSC_BRAKUJACA"]) : 0.00M;

            return result;
        }
    }
}
