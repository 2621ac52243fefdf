/*
 * Turns the JAS package types saved in the current profile's settings into selectable items, and
 * turns items back into package kinds. The constructor reads the type list once, and it is the
 * only state; every method works from that list or from its arguments. GetWszystkie wraps each
 * type for display, and the two SprawdzCzyPoprawny overloads validate each side. Wybierz finds the
 * item matching an existing RodzajPaczkiInterfejsuJas, and Konwertuj builds a new one from a
 * chosen item, so checks are expected to run before the unchecked casts in Wybierz and Konwertuj.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Offers the JAS package types saved for the current profile as choices and converts between
    /// a chosen item and RodzajPaczkiInterfejsuJas. Types are matched by their Id.
    /// </summary>
    public class GeneratorRodzajowPaczekJasFbg : IGeneratorRodzajowPaczek
    {
        /// <summary>
        /// Never null: a missing container and a container with null DostepneTypy both fall back to
        /// an empty list, so later methods call Any and Select without checks.
        /// </summary>
        private readonly List<TypPaczkiJas> _typy;

        public GeneratorRodzajowPaczekJasFbg(IBazaUstawien bazaUstawien)
        {
            // Settings are read once here; types saved afterwards are not seen by this instance.
            _typy = bazaUstawien.PobierzUstawienieAktualnegoProfilu<TypyPaczekJasContainer>(RodzajUstawienia.JasFbgTypyPaczek)?.DostepneTypy
                    ?? new List<TypPaczkiJas>();
        }

        public List<IObiektDoWyboru> GetWszystkie()
        {
            // An empty list is not returned as an empty choice. It throws
            // KomunikatZOpisemException, whose message asks the user to fetch package types in the
            // JAS FBG account settings.
            if (!_typy.Any())
                throw new KomunikatZOpisemException("Brak zapisanych typów paczek. Pobierz typy paczek w ustawieniach kont JAS FBG");

            // The item keeps the TypPaczkiJas itself in Obiekt, which Wybierz and Konwertuj read
            // back; the shown label is the type's ToString.
            return _typy.Select(x => (IObiektDoWyboru)new ObiektDoWyboru() { Obiekt = x, NazwaWyswietlana = x.ToString() }).ToList();
        }

        public bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();

            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            // Only the concrete ObiektDoWyboru passes, because Konwertuj casts to exactly that
            // class.
            if (!(rodzajPaczki is ObiektDoWyboru obiekt))
            {
                bledy.Add($"Nieprawidłowy obiekt: {rodzajPaczki.GetType()}");
                return false;
            }

            // Exact type comparison, so a subclass of TypPaczkiJas fails. A null Obiekt also
            // fails, and the message then ends with an empty type name.
            if (obiekt.Obiekt?.GetType() == typeof(TypPaczkiJas))
                return true;

            bledy.Add($"Nieprawidłowy typ obiektu: {obiekt.Obiekt?.GetType()}");
            return false;
        }

        public bool SprawdzCzyPoprawny(RodzajPaczkiInterfejsuBase rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();

            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            // A JAS kind whose Typ is null is rejected with the same message as a kind from
            // another carrier.
            if (!(rodzajPaczki is RodzajPaczkiInterfejsuJas jas) || jas.Typ == null)
            {
                bledy.Add($"Nieprawidłowy typ obiektu: {rodzajPaczki.GetType()}");
                return false;
            }

            return true;
        }

        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            // Throws InvalidCastException for any other RodzajPaczkiInterfejsuBase, so the
            // matching SprawdzCzyPoprawny overload should pass first.
            var typ = ((RodzajPaczkiInterfejsuJas)rodzajPaczki).Typ;
            // Matches by Id rather than by reference, so a type loaded from settings pairs with a
            // separately stored copy. Returns null when nothing matches.
            return dostepne.FirstOrDefault(x => (x as ObiektDoWyboru)?.Obiekt is TypPaczkiJas t && t.Id == typ?.Id);
        }

        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            // Both casts throw unless the item is an ObiektDoWyboru holding a TypPaczkiJas, which
            // is what SprawdzCzyPoprawny(IObiektDoWyboru) checks.
            var typ = (TypPaczkiJas)((ObiektDoWyboru)rodzajPaczki).Obiekt;

            return new RodzajPaczkiInterfejsuJas()
            {
                Typ = typ
            };
        }
    }
}
