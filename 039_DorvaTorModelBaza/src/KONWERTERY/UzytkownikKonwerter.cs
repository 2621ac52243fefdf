/*
 * Maps database user rows to three model shapes of increasing detail. DaneUzytkownika holds the
 * login and name only. Uzytkownik adds audit data, the admin flag, PIN, code and password, and
 * DaneUzytkownika2 adds an active flag, PIN and code as Ean. The list overload passes each row to
 * the single-row NaDaneUzytkownika.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class UzytkownikKonwerter
    {
        public static List<DaneUzytkownika> NaDaneUzytkownika(List<DbModels.Uzytkownik> rekordy)
        {
            // Only a null list is handled here; an empty list also yields an empty result through
            // the loop, and null elements are added as null entries.
            if (rekordy == null)
            {
                return new List<DaneUzytkownika>();
            }

            List<DaneUzytkownika> zwracane = new List<DaneUzytkownika>();

            foreach (var rekord in rekordy)
            {
                DaneUzytkownika d = NaDaneUzytkownika(rekord);

                zwracane.Add(d);
            }

            return zwracane;
        }

        public static DaneUzytkownika NaDaneUzytkownika(DbModels.Uzytkownik rekord)
        {
            if (rekord == null)
            {
                return null;
            }

            return new DaneUzytkownika()
            {
                ID = rekord.Id,
                Login = rekord.Login,
                Imie = rekord.Imie,
                Nazwisko = rekord.Nazwisko,
            };
        }

        public static Uzytkownik NaUzytkownika(DbModels.Uzytkownik rekord)
        {

            if (rekord == null)
            {
                return null;
            }

            Uzytkownik zwracany = new Uzytkownik();

            zwracany.ID = rekord.Id;
            // Text flags count as true only when they are exactly "1", and a null Pin becomes 0.
            zwracany.Audyt = new DaneAudytowe();
            zwracany.Audyt.CzyAktywny = rekord.CzyAktywny == "1";
            zwracany.Audyt.DataUtworzenia = rekord.DataUtworzenia;
            zwracany.Audyt.DataModyfikacji = rekord.DataModyfikacji;
            zwracany.Audyt.IdUzytkownikaModyfikujacego = rekord.IdUzytMod;
            zwracany.Audyt.IdUzytkownikaWprowadzajacego = rekord.IdUzytWpr;
            zwracany.CzyAdministrator = rekord.Administrator == "1";
            zwracany.Login = rekord.Login;
            zwracany.Imie = rekord.Imie;
            zwracany.Nazwisko = rekord.Nazwisko;
            zwracany.Pin = rekord.Pin.GetValueOrDefault();
            zwracany.Kod = rekord.Kod;
            zwracany.Haslo = rekord.Haslo;

            return zwracany;
        }

        public static DaneUzytkownika2 NaDaneUzytkownika2(DbModels.Uzytkownik rekord)
        {
            // Unlike the other two single-row methods, this one has no null check, so a null row
            // throws NullReferenceException. Its active flag is read through FirebirdBool.Bool
            // rather than a comparison with "1".
            return new DaneUzytkownika2()
            {
                Id = rekord.Id,
                CzyAktywny = FirebirdBool.Bool(rekord.CzyAktywny),
                Login = rekord.Login,
                Imie = rekord.Imie,
                Nazwisko = rekord.Nazwisko,
                Pin = rekord.Pin ?? 0,
                Ean = rekord.Kod,
            };
        }
    }
}
