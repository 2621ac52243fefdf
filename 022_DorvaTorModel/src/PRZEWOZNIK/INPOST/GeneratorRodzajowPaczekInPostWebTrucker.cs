/*
 * Offers the RodzajPaczkiInPost enum values as selectable objects, checks selections in both
 * representations, and converts between a selectable object and a
 * RodzajPaczkiInterfejsuInPostWebTrucker. Validation reports problems through an out list and a
 * false result instead of throwing. Wybierz and Konwertuj cast without checking, so they expect
 * inputs that passed the matching SprawdzCzyPoprawny.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST
{
    public class GeneratorRodzajowPaczekInPostWebTrucker : IGeneratorRodzajowPaczek
    {
        public List<IObiektDoWyboru> GetWszystkie()
        {
            return EnumExtension.GetJakoObiektDoWyboru<RodzajPaczkiInPost>();
        }

        public bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();
            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;    
            }

            var doSprawdzenia = rodzajPaczki as ObiektDoWyboru;
            if (doSprawdzenia == null)
            {
                bledy.Add($"Nieprawidłowy obiekt: {rodzajPaczki.GetType()}");
                return false;
            }

            // Accepted only when the wrapped value's runtime type is exactly RodzajPaczkiInPost;
            // any other wrapped type adds one message and returns false.
            if (doSprawdzenia.Obiekt.GetType() == typeof(RodzajPaczkiInPost)) return true;

            bledy.Add($"Nieprawidłowy typ obiektu: {doSprawdzenia.Obiekt.GetType()}");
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

            var doSprawdzenia = rodzajPaczki as RodzajPaczkiInterfejsuInPostWebTrucker;
            if (doSprawdzenia == null)
            {
                bledy.Add($"Nieprawidłowy typ obiektu: {rodzajPaczki.GetType()}");
                return false;
            }


            // Only the runtime type is checked here; the Typ value itself is not validated.
            return true;
        }

        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            var rodzajWebTrucker = (RodzajPaczkiInterfejsuInPostWebTrucker) rodzajPaczki;
            // Matching is by display text: the enum's description, or its value when it has none,
            // must equal NazwaWyswietlana of an available entry, otherwise FirstOrDefault returns
            // null.
            var szukany = rodzajWebTrucker.Typ.GetOpisAlboWartosc();
            return dostepne.FirstOrDefault(x => x.NazwaWyswietlana == szukany);
        }

        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            var typ = (RodzajPaczkiInPost)((ObiektDoWyboru)rodzajPaczki).Obiekt;

            var res = new RodzajPaczkiInterfejsuInPostWebTrucker();
            res.Typ = typ;

            return res;
        }
    }
}
