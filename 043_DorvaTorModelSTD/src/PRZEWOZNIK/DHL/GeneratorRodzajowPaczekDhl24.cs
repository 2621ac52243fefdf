/*
 * Works with the TypPaczkiDhl24 enum through the IGeneratorRodzajowPaczek contract. GetWszystkie
 * lists the enum's values as selectable items. The two SprawdzCzyPoprawny overloads check the item
 * form and the RodzajPaczkiInterfejsuBase form. Wybierz maps an interface object to one of the
 * offered items by display text, and Konwertuj unwraps an item back into a new interface object.
 * Neither Wybierz nor Konwertuj checks its input before casting; the SprawdzCzyPoprawny overloads
 * test the same conditions those casts rely on.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    public class GeneratorRodzajowPaczekDhl24 : IGeneratorRodzajowPaczek
    {
        public List<IObiektDoWyboru> GetWszystkie()
        {
            return EnumExtension.GetJakoObiektDoWyboru<TypPaczkiDhl24>();
        }

        public bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy)
        {
            bledy = new List<string>();
            if (rodzajPaczki == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            // Only the concrete ObiektDoWyboru is accepted, because its Obiekt property is read
            // next. Any other IObiektDoWyboru implementation is rejected with its runtime type in
            // the message.
            if (!(rodzajPaczki is ObiektDoWyboru obiektDoWyboru))
            {
                bledy.Add($"Nieprawidłowy obiekt: {rodzajPaczki.GetType()}");
                return false;
            }

            // This is an exact type match, so Obiekt must hold a boxed TypPaczkiDhl24 value.
            // Another enum, or the value's underlying integer, fails.
            if (obiektDoWyboru.Obiekt.GetType() == typeof(TypPaczkiDhl24))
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

            // The is test also accepts subclasses of RodzajPaczkiInterfejsuDhl24, unlike the exact
            // GetType comparison in the other overload.
            if (rodzajPaczki is RodzajPaczkiInterfejsuDhl24)
                return true;

            bledy.Add($"Nieprawidłowy typ obiektu: {rodzajPaczki.GetType()}");
            return false;
        }

        public IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne)
        {
            RodzajPaczkiInterfejsuDhl24 rodzajPaczkiInterfejsuDHL = (RodzajPaczkiInterfejsuDhl24)rodzajPaczki;
            string wartoscDoWyszukania = EnumExtension.GetOpisAlboWartosc(rodzajPaczkiInterfejsuDHL.Typ);
            // Returns null when no item's NazwaWyswietlana equals the enum's description-or-value
            // text. The == comparison on strings is ordinal and case-sensitive.
            return dostepne.FirstOrDefault(x => x.NazwaWyswietlana == wartoscDoWyszukania);
        }

        public RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki)
        {
            // The casts throw InvalidCastException if the item is not an ObiektDoWyboru or if its
            // Obiekt is not this enum.
            var typ = (TypPaczkiDhl24)((ObiektDoWyboru)rodzajPaczki).Obiekt;
            return new RodzajPaczkiInterfejsuDhl24 {Typ = typ};
        }
    }
}
