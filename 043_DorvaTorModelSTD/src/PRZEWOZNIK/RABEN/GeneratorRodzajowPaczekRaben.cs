/*
 * Takes a list of Raben packaging entries once, in the constructor, and answers every later
 * question from it. GetWszystkie turns each entry into a choice. The two SprawdzCzyPoprawny
 * overloads check either a choice or an interface package kind against that list. Wybierz finds
 * the matching choice in a caller's list, and Konwertuj turns a choice back into a package kind.
 * Wybierz and Konwertuj cast their argument without checking, so they expect input that the
 * matching SprawdzCzyPoprawny overload has already accepted.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    /// <summary>
    /// Offers the given entries of the Raben packaging dictionary as choices, shown as
    /// "Opis (Kod)", and converts between a choice and RodzajPaczkiInterfejsuRaben. Entries are
    /// matched by their code.
    /// </summary>
    public class GeneratorRodzajowPaczekRaben : IGeneratorRodzajowPaczek
    {
        /// <summary>
        /// Kept by reference as given, so entries the caller later adds or removes change what the
        /// checks accept.
        /// </summary>
        private readonly List<PozycjaSlownikaOpakowaniaRaben> _opakowania;

        public GeneratorRodzajowPaczekRaben(List<PozycjaSlownikaOpakowaniaRaben> opakowania)
        {
            // A null list becomes an empty one, so no choices are offered and every code check
            // fails.
            _opakowania = opakowania ?? new List<PozycjaSlownikaOpakowaniaRaben>();
        }

        public List<IObiektDoWyboru> GetWszystkie()
        {
            // Obiekt holds the entry itself, which lets SprawdzCzyPoprawny and Konwertuj cast it
            // back; the choices keep the list order.
            return _opakowania.Select(x => (IObiektDoWyboru)new ObiektDoWyboru() { Obiekt = x, NazwaWyswietlana = GetNazwaWyswietlana(x.Opis, x.Kod) }).ToList();
        }

        public bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();

            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            if (!(rodzajPaczki is ObiektDoWyboru obiekt))
            {
                bledy.Add($"Nieprawidłowy obiekt: {rodzajPaczki.GetType()}");
                return false;
            }

            if (!(obiekt.Obiekt is PozycjaSlownikaOpakowaniaRaben pozycja))
            {
                bledy.Add($"Nieprawidłowy typ obiektu: {obiekt.Obiekt?.GetType()}");
                return false;
            }

            // Only the code is compared, so an entry with the same Kod but another Opis still
            // passes.
            if (!_opakowania.Any(x => x.Kod == pozycja.Kod))
            {
                bledy.Add($"Brak dostępnego opakowania: {pozycja.Kod}");
                return false;
            }

            return true;
        }

        public bool SprawdzCzyPoprawny(RodzajPaczkiInterfejsuBase rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();

            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            if (!(rodzajPaczki is RodzajPaczkiInterfejsuRaben raben))
            {
                bledy.Add($"Nieprawidłowy typ obiektu: {rodzajPaczki.GetType()}");
                return false;
            }

            if (!_opakowania.Any(x => x.Kod == raben.KodOpakowania))
            {
                bledy.Add($"Nieprawidłowy kod opakowania: {raben.KodOpakowania}");
                return false;
            }

            return true;
        }

        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            var raben = (RodzajPaczkiInterfejsuRaben)rodzajPaczki;
            // Items that are not ObiektDoWyboru, or that do not hold a Raben entry, are skipped;
            // with no match the result is null.
            return dostepne.FirstOrDefault(x => (x as ObiektDoWyboru)?.Obiekt is PozycjaSlownikaOpakowaniaRaben p && p.Kod == raben.KodOpakowania);
        }

        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            var pozycja = (PozycjaSlownikaOpakowaniaRaben)((ObiektDoWyboru)rodzajPaczki).Obiekt;

            return new RodzajPaczkiInterfejsuRaben()
            {
                KodOpakowania = pozycja.Kod,
                OpisOpakowania = pozycja.Opis
            };
        }

        private static string GetNazwaWyswietlana(string opis, string kod)
        {
            // For example opis "Karton" and kod "K1" give "Karton (K1)"; a null opis leaves "
            // (K1)".
            return $"{opis} ({kod})";
        }
    }
}
