/*
 * Converts a stored settings row either to a light WyswietlaneUstawienie for listing or to a full
 * Ustawienie whose value is decoded from UTF-8 bytes. Both methods return null for a null row and
 * fill the same identity fields.
 */
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System;
using System.Text;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class UstawieniaKonwerter
    {
        public static WyswietlaneUstawienie NaWyswietlane(DbModels.Ustawienia rekord)
        {
            if (rekord == null)
            {
                return null;
            }

            // Wielkosc is the byte length of the stored value, not its character count; a value
            // holding the single two-byte UTF-8 character "ą" gives 2. Missing ids become -1 and
            // missing dates become DateTime.MinValue.
            return new WyswietlaneUstawienie()
            {
                Id = rekord.Id,
                IdUstawienia = rekord.IdUstawienia ?? -1,
                Rodzaj = (RodzajUstawienia)(int)rekord.Rodzaj,
                IdUzytkownika = rekord.IdUzytkownika,
                Profil = rekord.IdProfilu,
                Stanowisko = rekord.Stanowisko,
                Nazwa = rekord.Nazwa,
                Wielkosc = rekord.Wartosc?.Length ?? 0,
                CzyAktywne = rekord.CzyAktywny == "1",
                DataModyfikacji = rekord.DataModyfikacji ?? DateTime.MinValue,
                DataUtworzenia = rekord.DataUtworzenia ?? DateTime.MinValue,
                IdUzytkownikaMod = rekord.IdUzytMod ?? -1,
            };
        }

        public static Ustawienie NaUstawienie(DbModels.Ustawienia rekord)
        {
            if (rekord == null)
            {
                return null;
            }

            Ustawienie zwracane = new Ustawienie();

            zwracane.Id = rekord.Id;
            zwracane.IdUstawienia = rekord.IdUstawienia ?? -1;
            zwracane.Rodzaj = (RodzajUstawienia)(int)rekord.Rodzaj;
            zwracane.IdUzytkownika = rekord.IdUzytkownika;
            zwracane.Profil = rekord.IdProfilu;
            zwracane.Stanowisko = rekord.Stanowisko;
            zwracane.Nazwa = rekord.Nazwa;

            // A null or empty byte array gives an empty string rather than null, so callers never
            // receive a null Wartosc.
            if (rekord.Wartosc != null && rekord.Wartosc.Length > 0)
            {
                zwracane.Wartosc = Encoding.UTF8.GetString(rekord.Wartosc);
            }
            else
            {
                zwracane.Wartosc = string.Empty;
            }

            return zwracane;
        }
    }
}
