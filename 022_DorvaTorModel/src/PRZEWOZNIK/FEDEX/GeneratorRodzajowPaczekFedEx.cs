/*
 * Lists the FedEx package kinds from the RodzajPaczki enum as selectable objects, checks both the
 * selectable and interface forms, and converts between them. Konwertuj wraps the chosen enum value
 * in a RodzajPaczkiInterfejsuFedEx, and Wybierz maps one back by matching its description-or-value
 * text against display names. Neither method checks its input, so callers should first pass it
 * through the matching SprawdzCzyPoprawny.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX

{
    public class GeneratorRodzajowPaczekFedEx : IGeneratorRodzajowPaczek
    {
        public List<IObiektDoWyboru> GetWszystkie()
        {
            return EnumExtension.GetJakoObiektDoWyboru<RodzajPaczki>();
        }

        public bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();
            if ( rodzajPaczki == null )
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            var obiektDoWyboru = rodzajPaczki as ObiektDoWyboru;
            if (obiektDoWyboru == null)
            {
                bledy.Add(string.Format("Nieprawidłowy obiekt: {0}", rodzajPaczki.GetType()));
                return false;
            }

            // An exact type comparison, so only an object whose runtime type is RodzajPaczki
            // passes.
            if ( obiektDoWyboru.Obiekt.GetType() != typeof(RodzajPaczki) )
            {
                bledy.Add(string.Format("Nieprawidłowy typ obiektu: {0}", obiektDoWyboru.Obiekt.GetType()));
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

            
            // A subclass of RodzajPaczkiInterfejsuFedEx also passes, since "as" accepts derived
            // types.
            if ( (rodzajPaczki as RodzajPaczkiInterfejsuFedEx) == null)
            {
                bledy.Add(string.Format("Nieprawidłowy typ obiektu: {0}", rodzajPaczki.GetType()));
                return false;
            }

            return true;
        }
        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            // Throws InvalidCastException for any non-FedEx interface object.
            var ropFedEx = (RodzajPaczkiInterfejsuFedEx)rodzajPaczki;

            string typ = ropFedEx.Typ.GetOpisAlboWartosc();

            // Yields null when no display name equals the text; comparison is ordinal and
            // case-sensitive, and the first match wins.
            return dostepne.FirstOrDefault( x => x.NazwaWyswietlana == typ );
        }
        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            // Throws InvalidCastException unless given an ObiektDoWyboru holding a RodzajPaczki.
            var rp = (RodzajPaczki)((ObiektDoWyboru)rodzajPaczki).Obiekt;
            return new RodzajPaczkiInterfejsuFedEx { Typ = rp };
        }
    }
}
