/*
 * Adapts the Polkurier package types, held as the TypPaczkiPolkurier enum, to the generic
 * package-type picker: it lists the enum values as choosable objects, checks that a chosen object
 * or a stored interface record belongs to Polkurier, and converts between the two forms. Wybierz
 * and Konwertuj cast without checking, so callers are expected to validate with the matching
 * SprawdzCzyPoprawny overload first.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    public class GeneratorRodzajowPaczekPolkurier : IGeneratorRodzajowPaczek
    {
        public List<IObiektDoWyboru> GetWszystkie()
        {
            return EnumExtension.GetJakoObiektDoWyboru<TypPaczkiPolkurier>();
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

            // The type test is exact, so only a boxed TypPaczkiPolkurier value passes; a value of
            // any other enum fails with the message below.
            if (obiekt.Obiekt.GetType() == typeof(TypPaczkiPolkurier)) return true;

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

            // Unlike the other overload this uses an is test, so subclasses of
            // RodzajPaczkiInterfejsuPolkurier are accepted as well.
            if (!(rodzajPaczki is RodzajPaczkiInterfejsuPolkurier))
            {
                bledy.Add($"Nieprawidłowy typ obiektu: {rodzajPaczki.GetType()}");
                return false;
            }

            return true;
        }

        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            var rodzajPaczkiPolkurier = (RodzajPaczkiInterfejsuPolkurier)rodzajPaczki;
            string typ = rodzajPaczkiPolkurier.Typ.GetOpisAlboWartosc();

            // Matches by display text: the enum's description, or its value name when it has none,
            // must equal NazwaWyswietlana; with no match the result is null.
            return dostepne.FirstOrDefault(x => x.NazwaWyswietlana == typ);
        }

        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            // Unboxes the enum value; an object that would fail the first SprawdzCzyPoprawny
            // overload throws InvalidCastException here.
            var typ = (TypPaczkiPolkurier)((ObiektDoWyboru)rodzajPaczki).Obiekt;

            return new RodzajPaczkiInterfejsuPolkurier()
            {
                Typ = typ,
            };
        }
    }
}
