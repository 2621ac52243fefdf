/*
 * Lists the TypPaczkiWza enum values as selectable objects and converts between such an object and
 * a RodzajPaczkiInterfejsuWza. The two SprawdzCzyPoprawny overloads give the failure reasons in
 * the error list and return false on null or a wrong type. Wybierz and Konwertuj cast without
 * checking and throw InvalidCastException on another type, so each is paired with the matching
 * check first.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    public class GeneratorRodzajowPaczekWza : IGeneratorRodzajowPaczek
    {
        public List<IObiektDoWyboru> GetWszystkie()
        {
            return EnumExtension.GetJakoObiektDoWyboru<TypPaczkiWza>();
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so the list holds at most one
        /// message.
        /// </summary>
        public bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();

            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            var doWyboru = rodzajPaczki as ObiektDoWyboru;
            if (doWyboru == null)
            {
                bledy.Add($"Nieprawidłowy obiekt: {rodzajPaczki.GetType()}");
                return false;
            }

            // Exact type comparison, so only a wrapped TypPaczkiWza value passes.
            if (doWyboru.Obiekt.GetType() != typeof(TypPaczkiWza))
            {
                bledy.Add($"Nieprawidłowy typ obiektu: {doWyboru.Obiekt.GetType()}");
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

            var wza = rodzajPaczki as RodzajPaczkiInterfejsuWza;
            if (wza == null)
            {
                bledy.Add($"Nieprawidłowy typ obiektu: {rodzajPaczki.GetType()}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Matches by display text: the result is the first entry whose NazwaWyswietlana equals the
        /// text from GetOpisAlboWartosc exactly, or null when none does.
        /// </summary>
        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            var wza = (RodzajPaczkiInterfejsuWza)rodzajPaczki;
            var typ = wza.Typ.GetOpisAlboWartosc();
            return dostepne.FirstOrDefault(x => x.NazwaWyswietlana == typ);
        }

        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            // Unboxes the enum value held in Obiekt; this pairs with the ObiektDoWyboru check in
            // the first SprawdzCzyPoprawny overload.
            var typ = (TypPaczkiWza)((ObiektDoWyboru)rodzajPaczki).Obiekt;

            return new RodzajPaczkiInterfejsuWza()
            {
                Typ = typ
            };
        }
    }
}
