/*
 * Manages postal-code exclusion ranges per country, reading and writing them through the injected
 * store on behalf of one user id. Dodaj and Aktualizuj check the input's shape and turn a blank
 * end code into a single-code range. They then reload all values with Pobierz, which also
 * refreshes Wartosci, and reject any range that overlaps another active range of the same country
 * before writing. Usun passes straight to the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.SLOWNIKI.INTERFEJSY;

namespace DorvaTor.Model.SLOWNIKI
{
    public class SlownikWykluczenKodowPocztowych : Slownik
    {
        private IHistoriaSlownikWykluczenKodowPocztowych _baza;
        private int _idUzytkownika;

        public SlownikWykluczenKodowPocztowych(IHistoriaSlownikWykluczenKodowPocztowych baza, int idUzytkownika)
        {
            _baza = baza;
            _idUzytkownika = idUzytkownika;
        }

        private List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> wartosci;

        public List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> Wartosci
        {
            get => wartosci;
            set
            {
                // List equality is by reference, so each reload that returns a new list instance
                // replaces Wartosci and notifies.
                if (Equals(wartosci, value)) return;
                wartosci = value;
                OnPropertyChanged();
            }
        }

        public List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> Pobierz()
        {
            Wartosci = _baza.PobierzWartosci();
            return Wartosci;
        }

        public int Dodaj(WartoscSlownikaWykluczenKodowPocztowych nowaWartosc)
        {
            WalidujWartosc(nowaWartosc);
            // Validation skipped the KodDo checks while it was blank. A lone start code such as
            // 00-950 therefore becomes the one-code range 00-950..00-950 before the overlap test.
            if (string.IsNullOrWhiteSpace(nowaWartosc.KodDo))
            {
                nowaWartosc.KodDo = nowaWartosc.KodOd;
            }

            // Only active entries of the same country take part, so inactive or other-country
            // ranges may overlap the new one.
            var wartosciAktywneDlaKraju = Pobierz().Where(x => x.CzyAktywna && x.IdKraju == nowaWartosc.IdKraju).ToList();
            if (wartosciAktywneDlaKraju.Any())
            {
                WalidujDlaKraju(wartosciAktywneDlaKraju, nowaWartosc);
                return _baza.DodajWartosc(nowaWartosc, _idUzytkownika);
            }
            else
            {
                return _baza.DodajWartosc(nowaWartosc, _idUzytkownika);
            }
        }

        /// <summary>
        /// Three tests cover every overlap in string.Compare order, with both ends inclusive: the
        /// new start lies inside an existing range, the new end lies inside one, or an existing
        /// range lies strictly inside the new one. With existing 00-100..00-199, new 00-150..00-300
        /// fails the first test, 00-050..00-120 the second and 00-050..00-300 the third, while
        /// 00-200..00-300 passes. Each message counts only the ranges matched by its own test.
        /// </summary>
        private void WalidujDlaKraju(List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> wartosciAktywneDlaKraju, WartoscSlownikaWykluczenKodowPocztowych nowaWartosc)
        {
            var pasujacePocz = wartosciAktywneDlaKraju.Where(x => string.Compare(nowaWartosc.KodOd, x.KodOd) >= 0 && !(string.Compare(nowaWartosc.KodOd, x.KodDo) > 0)).ToList();
            if (pasujacePocz.Any()) throw new InvalidOperationException($"W słowniku znajduja się zakresy ({pasujacePocz.Count}) zawierające podany kod {nowaWartosc.KodOd}");
            var pasujaceKonc = wartosciAktywneDlaKraju.Where(x => string.Compare(nowaWartosc.KodDo, x.KodOd) >= 0 && !(string.Compare(nowaWartosc.KodDo, x.KodDo) > 0)).ToList();
            if (pasujaceKonc.Any()) throw new InvalidOperationException($"W słowniku znajduja się zakresy ({pasujaceKonc.Count}) zawierające podany kod {nowaWartosc.KodDo}");
            // Strict comparisons are enough here, because a range sharing either endpoint with the
            // new one was already caught above.
            var pasujaceWewn = wartosciAktywneDlaKraju.Where(x => string.Compare(nowaWartosc.KodOd, x.KodOd) < 0 && string.Compare(nowaWartosc.KodDo, x.KodDo) > 0).ToList();
            if (pasujaceWewn.Any()) throw new InvalidOperationException($"W słowniku znajdują się zakresy ({pasujaceWewn.Count}) zawarte w podanym zakresie {nowaWartosc.KodOd} - {nowaWartosc.KodDo}");

        }

        /// <summary>
        /// IdKraju must be positive and KodOd non-blank. KodDo may be blank, but if given it must
        /// match KodOd's length and must not sort before it. Equal length matters because every
        /// range test compares strings character by character, where "9" sorts after "10".
        /// </summary>
        private void WalidujWartosc(WartoscSlownikaWykluczenKodowPocztowych nowaWartosc)
        {
            if (nowaWartosc == null) throw new ArgumentNullException(nameof(nowaWartosc));
            if (nowaWartosc.IdKraju <= 0) throw new ArgumentException("Nie podano kraju dla którego mają być wykluczane kody pocztowe", nameof(WartoscSlownikaWykluczenKodowPocztowych.IdKraju));
            if (string.IsNullOrWhiteSpace(nowaWartosc.KodOd)) throw new ArgumentException("Nie podano początkowego zakresu kodu pocztowego", nameof(WartoscSlownikaWykluczenKodowPocztowych.KodOd));
            if (!string.IsNullOrWhiteSpace(nowaWartosc.KodDo) && nowaWartosc.KodOd.Length != nowaWartosc.KodDo.Length) throw new ArgumentException("Podane kody pocztowe mają różną długość", nameof(WartoscSlownikaWykluczenKodowPocztowych.KodOd));
            if (!string.IsNullOrWhiteSpace(nowaWartosc.KodDo) && string.Compare(nowaWartosc.KodOd, nowaWartosc.KodDo) > 0) throw new ArgumentException($"Koniec zakresu ({nowaWartosc.KodDo}) jest mniejszy od jego początku ({nowaWartosc.KodOd})", nameof(WartoscSlownikaWykluczenKodowPocztowych.KodDo));
        }

        /// <summary>
        /// Follows the same flow as Dodaj, but a non-positive id is rejected first. The edited
        /// entry is excluded from the overlap test by its id, so a range may be saved over its own
        /// old bounds.
        /// </summary>
        public bool Aktualizuj(int idWartosci, WartoscSlownikaWykluczenKodowPocztowych nowaWartosc)
        {
            if (idWartosci <= 0) throw new ArgumentException("Nie podano identyfikatora edytowanej wartości", nameof(idWartosci));
            WalidujWartosc(nowaWartosc);
            if (string.IsNullOrWhiteSpace(nowaWartosc.KodDo))
            {
                nowaWartosc.KodDo = nowaWartosc.KodOd;
            }
            var wartosciAktywneDlaKraju = Pobierz().Where(x => x.IdKraju == nowaWartosc.IdKraju && x.CzyAktywna && x.Id != idWartosci).ToList();
            if (wartosciAktywneDlaKraju.Any())
            {
                WalidujDlaKraju(wartosciAktywneDlaKraju, nowaWartosc);
                return _baza.AktualizujWartosc(idWartosci, nowaWartosc, _idUzytkownika);
            }
            else
            {
                return _baza.AktualizujWartosc(idWartosci, nowaWartosc, _idUzytkownika);
            }
        }

        public bool Usun(int idWartosci)
        {
            return _baza.UsunWartosc(idWartosci, _idUzytkownika);
        }
    }
}
