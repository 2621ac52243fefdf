/*
 * Maps one database row onto a Uzytkownik column by column, with the audit fields read by
 * DaneAudytowe.Konwertuj from the same row.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System;
using System.Data;

namespace DorvaTor.Model.UZYTKOWNICY
{
    public static class UzytkownikKonwerter
    {
        public static Uzytkownik Konwertuj(DataRow dr)
        {
            Uzytkownik uzytkownik = new Uzytkownik();

            // A DBNull ID makes Convert.ToInt32 throw InvalidCastException.
            uzytkownik.ID = Convert.ToInt32(dr["ID"]);
            // A flag is true only when its column's text is exactly "1"; DBNull becomes "" and so
            // gives false.
            uzytkownik.CzyAdministrator = (dr["ADMINISTRATOR"].ToString() == "1" ? true : false);
            uzytkownik.Audyt = DaneAudytowe.Konwertuj(dr);
            // This is set after DaneAudytowe.Konwertuj, so this column decides CzyAktywny whatever
            // that call stored.
            uzytkownik.Audyt.CzyAktywny = (dr["CZY_AKTYWNY"].ToString() == "1" ? true : false);
            uzytkownik.Login = dr["LOGIN"].ToString();
            uzytkownik.Imie = dr["IMIE"].ToString();
            uzytkownik.Nazwisko = dr["NAZWISKO"].ToString();
            uzytkownik.Haslo = dr["HASLO"].ToString();
            // A null PIN becomes 0.
            uzytkownik.Pin = dr["PIN"]!=DBNull.Value? Convert.ToInt32(dr["PIN"]): 0;
            uzytkownik.Kod = dr["KOD"].ToString();
            return uzytkownik;
        }
    }
}
