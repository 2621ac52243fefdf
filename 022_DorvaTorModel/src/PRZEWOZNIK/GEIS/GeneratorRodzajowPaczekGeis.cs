/*
 * Turns the dictionary entries passed to the constructor into selectable items and maps between
 * those items and RodzajPaczkiInterfejsuGeis records. Each item's display text is "Nazwa (ID)".
 * Konwertuj turns a chosen item into a record, and Wybierz finds the item for a record by
 * rebuilding that same text. The two SprawdzCzyPoprawny overloads check that the referenced entry
 * ID is still in the list, adding a message to bledy when it is not. The list is kept as given, so
 * changes the caller makes to it later affect every method here.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.PRZEWOZNIK.GEIS
{
    public class GeneratorRodzajowPaczekGeis : IGeneratorRodzajowPaczek
    {
        private readonly List<WartoscSlownikaNazwa> _kodyJednostekManipulacyjnych;

        public GeneratorRodzajowPaczekGeis(List<WartoscSlownikaNazwa> kodyJednostekManipulacyjnych)
        {
            _kodyJednostekManipulacyjnych = kodyJednostekManipulacyjnych;
        }

        /// <summary>
        /// Produces one item per entry, in list order; duplicate entries give duplicate items, and
        /// an empty list gives an empty result.
        /// </summary>
        public List<IObiektDoWyboru> GetWszystkie()
        {
            var wszystkie = new List<IObiektDoWyboru>();
            foreach (var kodJednostki in _kodyJednostekManipulacyjnych)
            {
                var rodzaj = new ObiektDoWyboru();
                rodzaj.NazwaWyswietlana = GetNazwaWyswietlana(kodJednostki);
                rodzaj.Obiekt = kodJednostki;
                wszystkie.Add(rodzaj);
            }
            return wszystkie;
        }

        /// <summary>
        /// Checks stop at the first failure, so bledy holds at most one message. The entry is found
        /// by ID alone, so an entry whose name has since changed still passes.
        /// </summary>
        public bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();
            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu do sprawdzenia");
                return false;
            }
            var zBaza = rodzajPaczki as ObiektDoWyboru;
            if (zBaza == null)
            {
                bledy.Add("Nieprawidłowy obiekt");
                return false;
            }

            var kodJednostki = (WartoscSlownikaNazwa)zBaza.Obiekt;

            if (kodJednostki == null)
            {
                bledy.Add("Brak obiektu z kodem jednostki manipulacyjnej");
                return false;
            }

            if (_kodyJednostekManipulacyjnych.FirstOrDefault(x => x.ID == kodJednostki.ID) == null)
            {
                bledy.Add($"Brak dostępnej jednostki manipulacyjnej: {kodJednostki}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires the exact runtime type, so a subclass of RodzajPaczkiInterfejsuGeis is
        /// rejected. The entry is looked up by IdWartosciSlownika only; KodJednostkiManipulacyjnej
        /// appears just in the error text.
        /// </summary>
        public bool SprawdzCzyPoprawny(RodzajPaczkiInterfejsuBase rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();
            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            if (rodzajPaczki.GetType() != typeof(RodzajPaczkiInterfejsuGeis))
            {
                bledy.Add($"Nieprawidłowy obiekt: {rodzajPaczki.GetType()}");
                return false;
            }

            var mapowanieGeis = (RodzajPaczkiInterfejsuGeis)rodzajPaczki;
            if (_kodyJednostekManipulacyjnych.FirstOrDefault(x => x.ID == mapowanieGeis.IdWartosciSlownika) == null)
            {
                bledy.Add($"Nieprawidłowy kod jednostki: {mapowanieGeis.KodJednostkiManipulacyjnej} ({mapowanieGeis.IdWartosciSlownika})");
                return false;
            }
             return true;
        }

        /// <summary>
        /// Matches by display text, not by ID. A record with code "X" and id 5 yields "X (5)",
        /// which finds an item only if that entry's Nazwa is still "X". Returns the first match, or
        /// null when none matches.
        /// </summary>
        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            var mapowanie = (RodzajPaczkiInterfejsuGeis)rodzajPaczki;
            var nazwaDoWyswietlenia = GetNazwaWyswietlana(mapowanie);
            return dostepne.FirstOrDefault(x => x.NazwaWyswietlana == nazwaDoWyswietlenia);
        }

        private string GetNazwaWyswietlana(WartoscSlownikaNazwa kodJednostki)
        {
            return $"{kodJednostki.Nazwa} ({kodJednostki.ID})";
        }

        private string GetNazwaWyswietlana(RodzajPaczkiInterfejsuGeis mapowanie)
        {
            return $"{mapowanie.KodJednostkiManipulacyjnej} ({mapowanie.IdWartosciSlownika})";
        }

        /// <summary>
        /// Reverses GetWszystkie's wrapping: Nazwa becomes KodJednostkiManipulacyjnej and ID
        /// becomes IdWartosciSlownika, so passing the result to Wybierz rebuilds the same display
        /// text.
        /// </summary>
        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            var zBaza = (WartoscSlownikaNazwa)((ObiektDoWyboru)rodzajPaczki).Obiekt;
            return new RodzajPaczkiInterfejsuGeis()
            {
                KodJednostkiManipulacyjnej = zBaza.Nazwa,
                IdWartosciSlownika = zBaza.ID
            };
        }
    }
}
