/*
 * Decides whether the logged-in user may use an application function, reading everything from the
 * settings singleton AdminPrefs.Instance. Sprawdz gives the verdict, Kontroluj turns a refusal
 * into BrakUprawnienException, and GetOpis builds that exception's message by looking the function
 * up in the full list of application functions.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.WYJATKI;
using System.Linq;

namespace DorvaTor.Model.UZYTKOWNICY
{
    public static class KontrolaUprawnieniaUzytkownika
    {
        public static void Kontroluj(FunkcjaAplikacji szukana)
        {
            if(!KontrolaUprawnieniaUzytkownika.Sprawdz(szukana))
            {
                throw new BrakUprawnienException(GetOpis(szukana));
            }
        }

        /// <summary>
        /// Checks in order: if user control is switched off, everything is allowed; an
        /// administrator is allowed everything; otherwise the user's own entry for the function
        /// decides through CzyAktywny. No entry, or an empty or null list, means refusal.
        /// </summary>
        public static bool Sprawdz(FunkcjaAplikacji szukana)
        {
            if (!AdminPrefs.Instance.KontrolaUzytkownikow)
            {
                //wyłączona kontrola użytkownika
                return true;
            }
            // ZalogowanyUzytkownik is read without a null check, so a logged-in user must be set
            // whenever user control is on.
            if (AdminPrefs.Instance.KontrolaUzytkownikow && AdminPrefs.Instance.ZalogowanyUzytkownik.DaneUzytkownika.CzyAdministrator)
            {
                //uwzględnij zalogowanie admina, wszystko odblokowane dla admina
                return true;
            }
            var listaFunkcjiUzytkownika = AdminPrefs.Instance.ZalogowanyUzytkownik.Funkcje;

            if(listaFunkcjiUzytkownika != null && listaFunkcjiUzytkownika.Any())
            {
                // If the user's list holds the same function twice, only the first entry counts.
                var dana = listaFunkcjiUzytkownika.FirstOrDefault(x => x.Id == szukana);
                if(dana != null)
                {
                    return dana.CzyAktywny;
                }
            }
            return false;
        }

        public static Funkcja SzukajWeWszystkich(FunkcjaAplikacji szukanaFunkcja)
        {
            if(AdminPrefs.Instance.FunkcjeAplikacji != null && AdminPrefs.Instance.FunkcjeAplikacji.Any())
            {
                return AdminPrefs.Instance.FunkcjeAplikacji.
                    FirstOrDefault(x => x.Id == szukanaFunkcja);
            }
            return null;
        }

        public static string GetOpis(FunkcjaAplikacji funkcja)
        {
            var nazwa = SzukajWeWszystkich(funkcja);
            // When the function is missing from the global list, the message falls back to the
            // function's numeric value and enum name.
            return nazwa != null ? $"Brak uprawnień do wywoływanej funkcji: {nazwa.Nazwa}" :
                $"Brak uprawnień do wywołaia funkcji:({(int)funkcja}) - {funkcja}";
        }

    }
}
