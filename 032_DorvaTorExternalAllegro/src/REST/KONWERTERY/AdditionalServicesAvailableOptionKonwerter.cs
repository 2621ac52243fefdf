/*
 * Copies each available additional-service option from the API into a domain entry holding its
 * name and description, keeping input order.
 */
using DorvaTor.External.Allegro.REST.MODEL.PACZKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using System.Collections.Generic;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public static class AdditionalServicesAvailableOptionKonwerter
    {
        public static List<DostepnaUslugaDodatkowaWza> Konwertuj(AdditionalServicesAvailableOption[] options)
        {
            // Null and empty arrays both give a new empty list, never null, so callers can iterate
            // the result directly.
            if(options == null || options.Length == 0)
            {
                return new List<DostepnaUslugaDodatkowaWza>();
            }

            var wys = new List<DostepnaUslugaDodatkowaWza>();

            foreach(var item in options)
            {
                DostepnaUslugaDodatkowaWza usluga = KonwertujPojedyncza(item);
                wys.Add(usluga);
            }

            return wys;
        }

        private static DostepnaUslugaDodatkowaWza KonwertujPojedyncza(AdditionalServicesAvailableOption option)
        {
            // Only the name and description are copied; other option fields are dropped.
            return new DostepnaUslugaDodatkowaWza
            {
                Nazwa = option.name,
                Opis = option.description
            };
        }
    }
}
