/*
 * Builds a Packeta SOAP PacketAttributes request from a ListPacketa shipment. Get copies the
 * recipient, size, money and delivery fields straight across. Flags on the shipment's
 * MetodaEksportu then decide whether it adds packet-level cost attributes and an item list built
 * by GetItems. The Atrybut overloads turn decimals, integers and booleans into key/value string
 * pairs, so each attribute reaches the service as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.External.Packeta.ApiSoap;
using Attribute = DorvaTor.External.Packeta.ApiSoap.Attribute;

namespace DorvaTor.External.Packeta.KONWERTERY
{
    public static class ListPacketaKonwerter
    {
        /// <summary>
        /// Uses the invariant culture, so 12.5m is sent as "12.5" whatever the machine's regional
        /// settings are; a Polish culture would give "12,5".
        /// </summary>
        private static Attribute Atrybut(String klucz, Decimal wartosc)
        {
            return Atrybut(klucz, wartosc.ToString(CultureInfo.InvariantCulture));
        }

        private static Attribute Atrybut(String klucz, Int32 wartosc)
        {
            return Atrybut(klucz, wartosc.ToString());
        }

        private static Attribute Atrybut(String klucz, Boolean wartosc)
        {
            // Booleans are sent as "1" or "0", not as "True" or "False".
            return Atrybut(klucz, wartosc ? "1" : "0");
        }

        private static Attribute Atrybut(String klucz, String wartosc)
        {
            return new Attribute
            {
                key = klucz,
                value = wartosc
            };
        }

        /// <summary>
        /// Throws only for a null list. Odbiorca, Wymiary and MetodaEksportu are dereferenced
        /// without checks, and Towary is too when goods are exported, so they must be set.
        /// </summary>
        public static PacketAttributes Get(ListPacketa list)
        {
            if (list == null)
                throw new ArgumentNullException("list");

            PacketAttributes e = new PacketAttributes();
            e.id = list.IdPaczki;
            e.number = list.NumerZamowienia;
            e.name = list.Odbiorca.Nazwa;
            e.surname = list.Odbiorca.Nazwisko;
            e.company = list.Odbiorca.NazwaFirmy;
            e.email = list.Odbiorca.Email;
            e.phone = list.Odbiorca.Telefon;
            e.street = list.Odbiorca.Ulica;
            e.houseNumber = list.Odbiorca.NumerDomu;
            e.city = list.Odbiorca.Miasto;
            e.province = list.Odbiorca.Region;
            e.zip = list.Odbiorca.KodPocztowy;
            e.carrierService = list.UslugiDodatkowe;
            e.customerBarcode = list.KodKreskowyKlienta;
            e.carrierPickupPoint = list.KodPunktuOdbioru;
            // Each dimension is multiplied by 10 and cast to uint, which drops any fraction: 12.34
            // becomes 123.
            e.size = new Size { height = (uint)(list.Wymiary.Wysokosc * 10), length = (uint)(list.Wymiary.Dlugosc * 10), width = (uint)(list.Wymiary.Szerokosc * 10) };
            e.currency = list.Waluta;
            // cod is set only for a positive amount. Zero or a negative amount leaves it at its
            // default.
            if (list.KwotaPobrania > 0m) e.cod = list.KwotaPobrania;
            e.value = list.Wartosc;
            e.weight = list.Waga;
            // deliverOn is filled only when planned delivery is switched on, whatever
            // PlanowaneDoreczenie holds.
            if (list.CzyPlanowaneDoreczenie) e.deliverOn = list.PlanowaneDoreczenie;
            e.eshop = list.NazwaSklepu;
            // adultContent is set to 1 only for adult shipments and is otherwise left at its
            // default.
            if (list.CzyDlaDoroslych) e.adultContent = 1;
            e.note = list.Uwagi;
            if (list.MetodaEksportu.CzyAtrybutyPaczki())
            {
                var atrybuty = new List<Attribute>();
                atrybuty.Add(Atrybut("deliveryCost", list.AtrybutKosztDostawy));
                atrybuty.Add(Atrybut("deliveryCostEur", list.AtrybutKoszDostawyEUR));
                if (atrybuty.Any()) e.attributes = atrybuty.ToArray();                
            }

            if (list.MetodaEksportu.CzyTowary())
            {
                // Items are built only when the export method asks for goods, and the same method
                // then filters each item's attributes.
                e.items = GetItems(list.Towary, list.MetodaEksportu);
            }

            return e;
        }

        /// <summary>
        /// Produces one Item per product, in list order. Each flag on metoda decides whether the
        /// matching attribute is added, so a method with no flags set gives items with empty
        /// attribute arrays.
        /// </summary>
        private static Item[] GetItems(List<TowarPacketa> towary, DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda)
        {
            var wynik = new List<Item>();
            foreach (var t in towary)
            {
                var tow = new List<Attribute>();
                if (metoda.countryOfOrigin()) tow.Add(Atrybut("countryOfOrigin", t.KrajPochodzenia));
                if (metoda.currency()) tow.Add(Atrybut("currency", t.Waluta));
                if (metoda.customsCode()) tow.Add(Atrybut("customsCode", t.KodProduktu));
                // The invoice date is written as year-month-day with a four-digit year and
                // zero-padded month and day.
                if (metoda.invoiceIssueDate()) tow.Add(Atrybut("invoiceIssueDate", t.DataFaktury.ToString("yyyy-MM-dd")));
                if (metoda.invoiceNumber()) tow.Add(Atrybut("invoiceNumber", t.NumerFaktury));
                if (metoda.isFoodBook()) tow.Add(Atrybut("isFoodBook", t.CzyKsiazkaLubJedzenie));
                if (metoda.isVoc()) tow.Add(Atrybut("isVoc", t.CzyZwiazekLotny));
                if (metoda.productEan()) tow.Add(Atrybut("productEan", t.Ean));
                if (metoda.productName()) tow.Add(Atrybut("productName", t.Nazwa));
                if (metoda.unitsCount()) tow.Add(Atrybut("unitsCount", t.Liczba));
                if (metoda.value()) tow.Add(Atrybut("value", t.Wartosc));
                if (metoda.valueEur()) tow.Add(Atrybut("valueEur", t.WartoscEUR));
                // Weight is multiplied by 1000 and truncated to int, so 1.2345 becomes 1234.
                if (metoda.weight()) tow.Add(Atrybut("weight", (int)(t.Waga * 1000m)));
                wynik.Add(new Item() { attributes = tow.ToArray() });
            }

            return wynik.ToArray();
        }
    }
}
