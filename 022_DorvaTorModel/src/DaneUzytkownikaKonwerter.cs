/*
 * Builds a DaneUzytkownika from one DataRow. Convert.ToInt32 throws when ID is DBNull, while
 * ToString turns a DBNull text column into an empty string.
 */
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System;
using System.Data;

namespace DorvaTor.Model
{
    public static class DaneUzytkownikaKonwerter
    {
        public static DaneUzytkownika Konwertuj(
            DataRow dr)
        {
            return new DaneUzytkownika
            {
                ID = Convert.ToInt32(dr["ID"]),
                Login = dr["LOGIN"].ToString(),
                Imie = dr["IMIE"].ToString(),
                Nazwisko = dr["NAZWISKO"].ToString()
            };
        }
    }
}
