using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    /// <summary>
    /// Picks the setting that best fits a profile, user and workstation, checked in that order. A
    /// level with 0 or a blank value is skipped.
    /// </summary>
    public class WyborUstawienia
    {
        int _profil;
        int _uzytkownik;
        string _stanowisko;

        public WyborUstawienia(int idProfilu, int idUzytkownika, string stanowisko)
        {
            _profil = idProfilu;
            _uzytkownik = idUzytkownika;
            _stanowisko = stanowisko;
        }
     

        public Ustawienie Pojedyncze(List<Ustawienie> wszystkie)
        {
            // A copy, so the Remove calls below never alter the caller's list.
            List<Ustawienie> pula = wszystkie.GetRange(0, wszystkie.Count);

            // najpierw sprawdź ustawienie dla profilu
            if (_profil > 0)
            {
                List<Ustawienie> zMatchemProfilu = pula.Where(x => x.Profil == _profil).ToList();
                // One match ends the search. Several matches narrow the pool for the next level.
                // With none, settings bound to any profile are dropped and unscoped ones stay.
                // Example: profile 5 with settings (5, user 2), (5, user 0), (0, user 2) gives two
                // profile matches; user 2 then matches once and (5, user 2) is returned.
                if (zMatchemProfilu.Count == 1)
                    return zMatchemProfilu[0];
                else if (zMatchemProfilu.Count > 1)
                    pula = zMatchemProfilu;
                else
                {
                    // jeśli dany klient jest w profilu, ale jest brak dopasowania, odrzuć wszystkie ustawienia profilowane
                    List<Ustawienie> ustawieniaBezDopasowania = pula.Where(x => x.Profil > 0).ToList();
                    foreach (Ustawienie ubd in ustawieniaBezDopasowania)
                    {
                        pula.Remove(ubd);
                    }
                }
            }

            // potem sprawdź użytkownika
            if (_uzytkownik > 0)
            {
                List<Ustawienie> zMatchemUzytkownika = pula.Where(x => x.IdUzytkownika == _uzytkownik).ToList();
                if (zMatchemUzytkownika.Count == 1)
                    return zMatchemUzytkownika[0];
                else if (zMatchemUzytkownika.Count > 1)
                    pula = zMatchemUzytkownika;
                else
                {
                    // jeśli dany klient ma określonego użytkownika, ale jest brak dopasowania, odrzuć wszystkie ustawienia przypisane do użytkowników
                    List<Ustawienie> ustawieniaBezDopasowania = pula.Where(x => x.IdUzytkownika > 0).ToList();
                    foreach (Ustawienie ubd in ustawieniaBezDopasowania)
                    {
                        pula.Remove(ubd);
                    }
                }
            }

            // finalnie sprawdź stanowisko
            if (!string.IsNullOrWhiteSpace(_stanowisko))
            {
                // Comparison is ordinal and case-sensitive.
                List<Ustawienie> zMatchemStanowiska = pula.Where(x => x.Stanowisko == _stanowisko).ToList();
                if (zMatchemStanowiska.Count == 1)
                    return zMatchemStanowiska[0];
                else if (zMatchemStanowiska.Count > 1)
                    pula = zMatchemStanowiska;
                else
                {
                    // jeśli dany klient jest na określonym stanowisku, ale jest brak dopasowania, odrzuć wszystkie ustawienia sprofilowane do konkretnego stanowiska
                    List<Ustawienie> ustawieniaBezDopasowania = pula.Where(x => !string.IsNullOrWhiteSpace(x.Stanowisko)).ToList();
                    foreach (Ustawienie ubd in ustawieniaBezDopasowania)
                    {
                        pula.Remove(ubd);
                    }
                }
            }

            // Null for an empty pool. When several settings remain, the first in input order wins.
            return pula.FirstOrDefault();
        }

    } // koniec klasy
}
