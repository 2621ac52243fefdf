/*
 * Offers UPS packaging codes as selectable items and converts between those items and
 * RodzajPaczkiInterfejsuUps mappings. GetWszystkie wraps each code in an ObiektDoWyboru shown as
 * "Kod (Opis)"; Konwertuj turns a chosen item into a mapping whose Nazwa is copied from Opis;
 * Wybierz goes back by rebuilding "Kod (Nazwa)" and finding the item with that text. Both
 * SprawdzCzyPoprawny overloads check their input against the same code list and report reasons in
 * bledy.
 */
using Newtonsoft.Json;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.UPS
{
    public class GeneratorRodzajowPaczekUps : IGeneratorRodzajowPaczek
    {
        /// <summary>
        /// Each instance takes its own fresh list from GetDostepneKody; GetWszystkie and both
        /// validators read only this list.
        /// </summary>
        private readonly List<KodyOpakowaniaUps> _kody = KodyOpakowaniaUps.GetDostepneKody();
        public List<IObiektDoWyboru> GetWszystkie()
        {
            List<IObiektDoWyboru> wybory = new();
            foreach (KodyOpakowaniaUps kod in _kody)
            {
                ObiektDoWyboru wybor = new()
                {
                    NazwaWyswietlana = GetNazwaWyswietlana(kod),
                    Obiekt = kod
                };
                wybory.Add(wybor);
            }
            return wybory;
        }

        public bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy)
        {
            // bledy is always a new list, empty on success, so callers can read it whatever the
            // result.
            bledy = new List<string>();
            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu do sprawdzenia");
                return false;
            }
            ObiektDoWyboru? obiekt = rodzajPaczki as ObiektDoWyboru;
            if (obiekt == null)
            {
                bledy.Add("Nieprawidłowy obiekt");
                return false;
            }
            if (obiekt.Obiekt == null)
            {
                bledy.Add("Brak obiektu z kodem opakowania UPS");
                return false;
            }
            // Obiekt is expected to hold a KodyOpakowaniaUps, as GetWszystkie puts there; the cast
            // throws for any other type.
            KodyOpakowaniaUps kodJednostki = (KodyOpakowaniaUps)obiekt.Obiekt;
            // Codes match by exact, case-sensitive string equality, so "2A" would not match "2a".
            KodyOpakowaniaUps? znaleziony = _kody.FirstOrDefault(x => x.Kod == kodJednostki.Kod);
            if (znaleziony == null)
            {
                bledy.Add(string.Format("Brak kodu opakowania: {0}", kodJednostki));
                return false;
            }
            return true;
        }

        public bool SprawdzCzyPoprawny(RodzajPaczkiInterfejsuBase rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();
            if(rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }
            // An exact type check: a subclass of RodzajPaczkiInterfejsuUps is rejected too.
            if(rodzajPaczki.GetType() != typeof(RodzajPaczkiInterfejsuUps))
            {
                bledy.Add(string.Format("Nieprawidłowy obiekt: {0}", rodzajPaczki.GetType()));
                return false;
            }
            RodzajPaczkiInterfejsuUps mapowanie = (RodzajPaczkiInterfejsuUps)rodzajPaczki;
            KodyOpakowaniaUps? znaleziony = _kody.FirstOrDefault(x => x.Kod == mapowanie.Kod);
            if (znaleziony == null)
            {
                bledy.Add("Nieprawidłowy kod  opakowania: " + mapowanie.Kod);
                return false;
            }
            return true;
        }

        public IObiektDoWyboru? Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            RodzajPaczkiInterfejsuUps mapowanie = (RodzajPaczkiInterfejsuUps)rodzajPaczki;
            string nazwaDoWyswietlenia = GetNazwaWyswietlana(mapowanie);
            // Example: Kod "21" with Nazwa "UPS Express Box" gives "21 (UPS Express Box)", equal
            // to the GetWszystkie text for code 21; a Nazwa that differs from Opis finds nothing
            // and null is returned.
            return dostepne.FirstOrDefault(x => x.NazwaWyswietlana == nazwaDoWyswietlenia);
        }

        private string GetNazwaWyswietlana(KodyOpakowaniaUps kod)
        {
            return $"{kod.Kod} ({kod.Opis})";
        }

        private string GetNazwaWyswietlana(RodzajPaczkiInterfejsuUps mapowanie)
        {
            return $"{mapowanie.Kod} ({mapowanie.Nazwa})";
        }

        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            // Expects an item from GetWszystkie; Nazwa takes Opis so Wybierz can later rebuild the
            // same display text.
            ObiektDoWyboru obiektDoWyboru = (ObiektDoWyboru)rodzajPaczki;
            KodyOpakowaniaUps kodJednostki = (KodyOpakowaniaUps)obiektDoWyboru.Obiekt;
            RodzajPaczkiInterfejsuUps mapowanie = new()
            {
                Kod = kodJednostki.Kod,
                Nazwa = kodJednostki.Opis
            };
            return mapowanie;
        }
    }
}
