/*
 * Resolves a source text, such as a delivery method value, to one code-and-name service. It takes
 * the mappings whose text matches, reduces them to one entry per code, and keeps those whose code
 * appears among the possible services. The user is asked to choose only when more than one
 * remains. Every failure to reach a single service ends in an exception, never a null result.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
    public class WyborKodNazwaDoListu
    {
        private readonly IWindowService _windowService;

        public WyborKodNazwaDoListu(IWindowService windowService)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
        }

        public KodNazwa Wybierz(string tekstZrodlowy, List<TekstNaKodNazwa> mapowania,
                                     List<KodNazwa> mozliweUslugi, string nazwaMiejscaOgraniczajacegoUslugi,
                                     string nazwaPrzewoznika)
        {

            // Matching uses exact, case-sensitive string equality; no match throws a plain
            // Exception.
            var wybraneMapowania = mapowania.Where(x => x.Tekst == tekstZrodlowy).ToList();
            if (!wybraneMapowania.Any())
                throw new Exception(
                    $"W ustawieniach wyboru przewoźnika {nazwaPrzewoznika} nie znaleziono mapowania dla wartości: '{tekstZrodlowy}'. Sprawdź czy ustawione są wszystkie potrzebne mapowania lub czy na dokumencie ustawiona jest prawidłowa wartość sposobu dostawy.");

            // Example: mappings for one text that point to codes A, A and B give A and B here; if
            // only B is among the possible services, B is returned without any dialog.
            var unikalneKodNazwa = GetUnikalneKodNazwa(wybraneMapowania);
            var uslugiDostepne = FiltrujDostepne(unikalneKodNazwa, mozliweUslugi);

            //Brak ustug spełniających wymogi
            if(uslugiDostepne == null || !uslugiDostepne.Any())
                throw new KomunikatException($"Znaleziono {unikalneKodNazwa.Count} przewoźników {nazwaPrzewoznika} zmapowanych na wartość {tekstZrodlowy}, ale żadna z tych usług nie jest dostępna w {nazwaMiejscaOgraniczajacegoUslugi}");


            var wybrany = uslugiDostepne.First();
            if (uslugiDostepne.Count > 1)
            {
                //jeśli jest więcej niż 1 to wymagana jest manualna interwencja
                var wyborKodNazwa = new WyborKodNazwaPrzezUzytkownika(_windowService);
                var wynik = wyborKodNazwa.Wybierz(uslugiDostepne);
                // A null choice from the selection dialog is treated as cancellation.
                if (wynik == null)
                    throw new KomunikatException("Anulowane przez Użytkownika");

                wybrany = wynik;
            }


            return wybrany;
        }



        private List<KodNazwa> GetUnikalneKodNazwa(List<TekstNaKodNazwa> wybraneMapowania)
        {
            var lista = new List<KodNazwa>();
            foreach (var mapowanie in wybraneMapowania)
            {
                // Uniqueness is judged by code only, so the first mapping for a code wins and a
                // later one with the same code but another name is dropped.
                if (lista.FirstOrDefault(x => x.Kod == mapowanie.Wartosc.Kod) != null)
                    continue;

                lista.Add(mapowanie.Wartosc);
            }

            return lista;
        }

        private List<KodNazwa> FiltrujDostepne(List<KodNazwa> wybrane, List<KodNazwa> uslugiNaKoncie)
        {
            var lista = new List<KodNazwa>();
            foreach (var wybrana in wybrane)
            {
                // The result keeps the order and objects of the mappings; the possible services
                // are used only to test whether the code exists.
                var item = uslugiNaKoncie.Any(x => x.Kod == wybrana.Kod);
                if (item)
                    lista.Add(wybrana);
            }

            return lista;
        }
    }
}
