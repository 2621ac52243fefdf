/*
 * Converts parcel items both ways between the domain and the API. Going out, KonwertujPaczki turns
 * domain parcels into request items, with weight as text in kilograms, sizes as text in
 * centimetres and value from MonetaryValueKonwerter. Coming in, Konwertuj parses returned waybill
 * items back into numbers. A pair of overloaded KonwertujTypPaczki switches maps the three parcel
 * types in each direction.
 */
using DorvaTor.External.Allegro.KONWERTERY;
using DorvaTor.External.Allegro.REST.MODEL.PACZKI;
using DorvaTor.External.Allegro.REST.MODEL.PACZKI.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    internal static class ParcelItemKonwerter
    {
        internal static List<PaczkaWzaZwracana> Konwertuj(ItemWaybill[] items)
        {
            // Null and empty arrays give an empty list. A null element yields a null entry,
            // because the single-item overload returns null for it.
            if(items == null || items.Length == 0)
            {
                return new List<PaczkaWzaZwracana>();
            }

            var wys = new List<PaczkaWzaZwracana>();

            foreach(var item in items)
            {
                PaczkaWzaZwracana paczka = Konwertuj(item);
                wys.Add(paczka);
            }

            return wys;
        }

        internal static PaczkaWzaZwracana Konwertuj(ItemWaybill item)
        {
            if(item == null)
            {
                return null;
            }

            // Weight and money amount are parsed with the invariant culture, so "2.500" reads as
            // 2.5 on any locale, and API depth becomes the domain length. The Wartosc block has no
            // new, so it fills the money object PaczkaWzaZwracana already holds; that object must
            // not be null. A missing description becomes an empty string.
            return new PaczkaWzaZwracana
            {
                Waga = Convert.ToDecimal(item.weight.value, CultureInfo.InvariantCulture),
                Dlugosc = Convert.ToInt32(item.dimensions.depth.value),
                Szerokosc = Convert.ToInt32(item.dimensions.width.value),
                Wysokosc = Convert.ToInt32(item.dimensions.height.value),
                Wartosc =
                {
                    Wartosc = Convert.ToDecimal(item.value.amount, CultureInfo.InvariantCulture),
                    Waluta = item.value.currency,
                },

                Opis = item.description ?? string.Empty,
                Typ = KonwertujTypPaczki(item.type),
                NumerPaczki = item.waybill
            };
        }

        internal static ParcelItem[] KonwertujPaczki(List<PaczkaWza> paczki)
        {
            // Unlike the incoming Konwertuj, a null or empty list gives null rather than an empty
            // array.
            if(paczki?.Any() != true)
            {
                return null;
            }

            List<ParcelItem> wys = new List<ParcelItem>();

            foreach(var paczka in paczki)
            {
                ParcelItem paczkaKonw = KonwertujPaczke(paczka);
                wys.Add(paczkaKonw);
            }

            return wys.ToArray();
        }

        /// <summary>
        /// Weight is sent as text in kilograms with three decimals, e.g. 2.5 becomes "2.500"; the
        /// F3 format adds no thousands separators, so 1234.5 becomes "1234.500".
        /// </summary>
        private static ParcelItem KonwertujPaczke(PaczkaWza paczka)
        {
            if(paczka == null)
            {
                return null;
            }

            // Sizes go out as text in centimetres, with the domain length sent as depth to mirror
            // the incoming mapping. Value uses the two-decimal money format, so 10 gives "10.00".
            return new ParcelItem()
            {
                weight = new Weight
                {
                    value = paczka.Waga.ToString("F3", CultureInfo.InvariantCulture),
                    unit = "KILOGRAM"
                },

                dimensions = new Dimensions
                {
                    height = new Dimension
                    {
                        value = paczka.Wysokosc.ToString(),
                        unit = "CENTIMETER"
                    },

                    depth = new Dimension
                    {
                        value = paczka.Dlugosc.ToString(),
                        unit = "CENTIMETER"
                    },

                    width = new Dimension
                    {
                        value = paczka.Szerokosc.ToString(),
                        unit = "CENTIMETER"
                    }
                },

                type = KonwertujTypPaczki(paczka.Typ),
                description = paczka.Opis,
                value = MonetaryValueKonwerter.Konwertuj(paczka.Wartosc)
            };
        }

        /// <summary>
        /// Domain to API: Koperta becomes DOX, Paczka becomes PACKAGE and Paleta becomes PALLET;
        /// any other value throws.
        /// </summary>
        private static PackageType KonwertujTypPaczki(TypPaczkiWza typ)
        {
            switch(typ)
            {
                case TypPaczkiWza.Koperta:
                    return PackageType.DOX;
                case TypPaczkiWza.Paczka:
                    return PackageType.PACKAGE;
                case TypPaczkiWza.Paleta:
                    return PackageType.PALLET;
                default:
                    throw new InvalidOperationException($"Brak możliwości konwersji paczki typu: {typ}");
            }
        }

        /// <summary>
        /// The exact inverse of the overload above, so a type survives a round trip unchanged;
        /// unknown API values throw.
        /// </summary>
        private static TypPaczkiWza KonwertujTypPaczki(PackageType type)
        {
            switch(type)
            {
                case PackageType.DOX:
                    return TypPaczkiWza.Koperta;
                case PackageType.PACKAGE:
                    return TypPaczkiWza.Paczka;
                case PackageType.PALLET:
                    return TypPaczkiWza.Paleta;
                default:
                    throw new InvalidOperationException($"Brak możliwości konwersji paczki typu: {type}");
            }
        }

    }
}
