/*
 * Converts the package-type enum into pick-list entries and back. A stored interface record is
 * matched to an entry by its display text, and a picked entry is unwrapped into a new record
 * holding the enum value. The two validators put a message into bledy and return false for null or
 * foreign objects, and bledy is always a new list, empty on success.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    /// <summary>
    /// Package types come from the TypPaczkiPharmalink enum. Wybierz and Konwertuj cast without
    /// checking, so callers should validate with SprawdzCzyPoprawny first.
    /// </summary>
    public class GeneratorRodzajowPaczekPharmalink : IGeneratorRodzajowPaczek
    {
        public List<IObiektDoWyboru> GetWszystkie()
        {
            return EnumExtension.GetJakoObiektDoWyboru<TypPaczkiPharmalink>();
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

            // The wrapped value must have exactly the enum's type. A boxed int or a value of
            // another enum fails, even when its number equals a package type.
            if (obiekt.Obiekt.GetType() == typeof(TypPaczkiPharmalink)) return true;

            bledy.Add($"Nieprawidłowy typ obiektu: {obiekt.Obiekt.GetType()}");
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

            // A type derived from the Pharmalink record also passes, because "is" accepts derived
            // types, unlike the exact GetType check in the other overload.
            if (!(rodzajPaczki is RodzajPaczkiInterfejsuPharmalink))
            {
                bledy.Add($"Nieprawidłowy typ obiektu: {rodzajPaczki.GetType()}");
                return false;
            }

            return true;
        }

        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            // Matching is by display text, the enum's description or its plain value.
            string typ = ((RodzajPaczkiInterfejsuPharmalink)rodzajPaczki).Typ.GetOpisAlboWartosc();
            // The comparison is ordinal and case-sensitive. The method returns null when no
            // entry's display text matches, for example when dostepne was built from another enum.
            return dostepne.FirstOrDefault(x => x.NazwaWyswietlana == typ);
        }

        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            var typ = (TypPaczkiPharmalink)((ObiektDoWyboru)rodzajPaczki).Obiekt;

            return new RodzajPaczkiInterfejsuPharmalink()
            {
                Typ = typ,
            };
        }
    }
}
