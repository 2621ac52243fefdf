/*
 * Supplies the saved Schenker packagings as selection items and converts between those items and
 * interface package kinds. The packaging list is read once, in the constructor, from the current
 * profile's settings. GetWszystkie wraps each packaging in an item shown by its OpisPP text.
 * Konwertuj turns a chosen item into a RodzajPaczkiInterfejsuSchenker, and Wybierz finds the item
 * again by matching that same text.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.SCHENKER
{
    public class GeneratorRodzajowPaczekSchenker : IGeneratorRodzajowPaczek
    {
        private ZapisaneOpakowaniaSchenker _zapisaneOpakowania;

        public GeneratorRodzajowPaczekSchenker(IBazaUstawien bazaUstawien)
        {
            _zapisaneOpakowania = bazaUstawien.PobierzUstawienieAktualnegoProfilu<ZapisaneOpakowaniaSchenker>(RodzajUstawienia.SchenkerOpakowania);
        }
        public List<IObiektDoWyboru> GetWszystkie()
        {
            // A missing or empty list raises a user-facing message exception instead of returning
            // an empty list.
            if (_zapisaneOpakowania.Opakowania == null || _zapisaneOpakowania.Opakowania.Any() == false)
                throw new KomunikatZOpisemException("Brak zapisanych opakowań. Pobierz opakowania w zakładce DB SCHENKER");

            return _zapisaneOpakowania.Opakowania.Select(x => new ObiektDoWyboru() { Obiekt = x, NazwaWyswietlana = x.OpisPP }).Select(x => (IObiektDoWyboru)x).ToList();
        }

        public bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();

            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }
            var obiektDoWyboru = rodzajPaczki as ObiektDoWyboru;

            if (obiektDoWyboru == null)
            {
                bledy.Add($"Nieprawidłowy obiekt: {rodzajPaczki.GetType()}");
                return false;
            }

            // The type comparison is exact, so a subclass of OpakowanieSchenker is rejected. A
            // null Obiekt throws here.
            if (obiektDoWyboru.Obiekt.GetType() == typeof(OpakowanieSchenker))
                return true;

            bledy.Add($"Nieprawidłowy typ obiektu: {obiektDoWyboru.Obiekt.GetType()}");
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
            var obiektDoWyboru = rodzajPaczki as RodzajPaczkiInterfejsuSchenker;
            if (obiektDoWyboru == null)
            {
                bledy.Add($"Nieprawidłowy typ obiektu: {rodzajPaczki.GetType()}");
                return false;
            }
            return true;
        }

        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            // The cast is direct, so any other interface kind throws InvalidCastException.
            // Validate with the RodzajPaczkiInterfejsuBase overload of SprawdzCzyPoprawny first.
            var rodzajPaczkiInterfejsu = (RodzajPaczkiInterfejsuSchenker)rodzajPaczki;
            var rodzajPaczkiDoWyboru = rodzajPaczkiInterfejsu.Opakowanie;

            // Returns null when no display text matches. When several items share the same OpisPP,
            // the first one wins.
            return dostepne.FirstOrDefault(x => x.NazwaWyswietlana == rodzajPaczkiDoWyboru.OpisPP);
        }

        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            // Expects an item built by GetWszystkie. Any other item makes these casts throw.
            var opakowanie = (OpakowanieSchenker)((ObiektDoWyboru)rodzajPaczki).Obiekt;
           
            return new RodzajPaczkiInterfejsuSchenker()
            {
                Opakowanie = opakowanie
            };
        }
    }
}
