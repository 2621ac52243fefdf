/*
 * Reads a ShipmentDetailsResponse back into the program's model. GetStatus sets the state from
 * canceledDate alone. GetPaczki converts each package through KonwertujPaczki and KonwertujPaczke,
 * parsing the string measurements back into numbers and the type text back into TypPaczkiWza.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using System.Collections.Generic;
using System.Globalization;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public static class ShipmentDetailsResponseExtensions
    {

        public static StatusListuWAllegroWza GetStatus(this ShipmentDetailsResponse response)
        {
            // Only the cancellation date is checked, so any shipment without one reports
            // Utworzony.
            if (!string.IsNullOrEmpty(response.canceledDate))
            {
                return StatusListuWAllegroWza.Anulowany;
            }

            return StatusListuWAllegroWza.Utworzony;
        }

        public static List<PaczkaWzaZwracana> GetPaczki(this ShipmentDetailsResponse response)
        {
            var array = response.packages;
            return KonwertujPaczki(array);
        }

        internal static List<PaczkaWzaZwracana> KonwertujPaczki(List<ShipmentDetailsResponse.Package> items)
        {
            // Null and empty both give a new empty list, so callers never receive null.
            if (items == null || items.Count == 0)
            {
                return new List<PaczkaWzaZwracana>();
            }

            var paczki = new List<PaczkaWzaZwracana>();
            foreach (var item in items)
            {
                // A null item yields a null entry, which is still added, so the list keeps one
                // slot per source package.
                var paczka = KonwertujPaczke(item);
                paczki.Add(paczka);
            }
            return paczki;
        }

        internal static PaczkaWzaZwracana KonwertujPaczke(ShipmentDetailsResponse.Package item)
        {
            if (item == null)
            {
                return null;
            }
            // weight, length, width and height must be non-null objects. Their null value strings
            // convert to 0, and Convert.ToInt32 parses in the current culture, so "30" gives 30.
            return new PaczkaWzaZwracana()
            {
                Waga = System.Convert.ToDecimal(item.weight.value, System.Globalization.CultureInfo.InvariantCulture),
                Dlugosc = System.Convert.ToInt32(item.length.value),
                Szerokosc = System.Convert.ToInt32(item.width.value),
                Wysokosc = System.Convert.ToInt32(item.height.value),
                Typ = PackageTypeKonwerter.GetTypPaczki(item.type),
                NumerPaczki = item.waybill,
            };
        }
    }
}
