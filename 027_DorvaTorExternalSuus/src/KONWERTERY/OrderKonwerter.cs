/*
 * Builds the service's Order for one shipment. The header is copied from the shipment's fields,
 * addresses and packages come from the address and list converters, and each selected extra
 * service becomes one AdditionalService entry. Entries are appended in the order of the checks
 * below, so the array is empty when nothing is selected. The shipment and its Uslugi object must
 * be non-null, while the nested service objects are null-checked before use.
 */
using DorvaTor.External.Suus.API;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Suus.KONWERTERY
{
    class OrderKonwerter
    {
        public static Order UtworzZLecenie(ListSuus list)
        {
            var order = new Order();
            order.header = new OrderHeader();
            order.header.reference = list.NumerReferencyjny;
            // Dates travel with their Specified flags; under XmlSerializer a false flag leaves the
            // date out of the message instead of sending a default value.
            order.header.loadingDate = list.DataZaladunku;
            order.header.loadingDateSpecified = list.DataZaladunkuUstalona;
            order.header.unloadingDate = list.DataRozladunku;
            order.header.unloadingDateSpecified = list.DataRozladunkuUstalona;
            order.header.descriptionOfGoods = list.OpisTowarow;
            order.header.remarks = list.Uwagi;
            // Here and for orderType below, the Brak member means no value and is sent as an empty
            // string; any other member is sent as its enum name.
            order.header.incoterms = list.FormulaHandlowa != FormulaHandlowaSuus.Brak ? list.FormulaHandlowa.ToString() : string.Empty;
            order.header.costGroup = list.GrupaKosztowa;
            order.header.freight = list.Fracht;
            order.header.currency = list.WalutaFrachtu;
            order.header.category = list.Kategoria;
            order.header.orderType = list.TypZlecenia != TypZleceniaSuus.Brak ? list.TypZlecenia.ToString() : string.Empty;
            // Unfilled addresses come back as null, so the matching order field stays null.
            order.loadingAddress = AddressSuusKonwerter.GetAdres(list.AdresZaladunku);
            order.unloadingAddress = AddressSuusKonwerter.GetAdres(list.AdresRozladunku);
            order.shipper = AddressSuusKonwerter.GetAdres(list.Spedytor);
            order.consignee = AddressSuusKonwerter.GetAdres(list.Odbiorca);
            order.packages = ListSuusKonwerter.GetPaczki(list);

            List<AdditionalService> additionalServices = new List<AdditionalService>();

            // Cash on delivery is added only for a positive amount; zero or negative amounts add
            // nothing.
            if (list.Uslugi.KwotaPobrania > 0)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "RohligCOD",
                    decimal1 = list.Uslugi.KwotaPobrania,
                    decimal1Specified = true
                });
            }

            // Insurance carries the amount, a fixed PLN currency and extra costs clamped so a
            // non-positive value is sent as 0.00. Example: amount 1000 and extra costs -5 send
            // decimal1 1000 and decimal2 0.00.
            if (list.Uslugi.KwotaUbezpieczenia > 0)
            {
                // Each risk flag's Specified field is set to the flag itself, so a false risk is
                // left out of the message rather than sent as false. The goods-type lookup throws
                // for a type it cannot map, which stops order building only when insurance is
                // requested.
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "RohligUbezpieczenie3",
                    decimal1 = list.Uslugi.KwotaUbezpieczenia,
                    decimal1Specified = true,
                    varchar1 = "PLN",
                    decimal2 = list.Uslugi.KosztyDodatkowe > 0 ? list.Uslugi.KosztyDodatkowe : 0.00M,
                    decimal2Specified = true,
                    varchar2 = GetKodRodzajuTowaru(list.Uslugi.RodzajTowaru),
                    bool1 = list.Uslugi.RyzykoDodatkoweStrajkowe,
                    bool1Specified = list.Uslugi.RyzykoDodatkoweStrajkowe,
                    bool2 = list.Uslugi.RyzykoDodatkoweWojenne,
                    bool2Specified = list.Uslugi.RyzykoDodatkoweWojenne,
                    int01 = Convert.ToInt32(list.Uslugi.Oswiadczenie).ToString()
                });
            }

            if (list.Uslugi.Winda)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "RohligWinda",
                    bool1 = true,
                    bool1Specified = true
                });
            }


            // One notification entry covers both parties and is added when either flag is set; the
            // sender flag is sent as "1" or "0".
            if (list.Uslugi.PowiadomienieOdbiorcy || list.Uslugi.PowiadomienieNadawcy)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "RohligZatwierdzeniePowiadomienie",
                    varchar1 = list.Uslugi.PowiadomienieNadawcy ? "1" : "0",
                    varchar2 = list.Uslugi.PowiadomienieOdbiorcy ? "1" : "2",
                });
            }

            // Return documents use a different symbol for domestic and foreign shipments, chosen
            // by CzyUslugaKrajowa; Znacznik and TypDokumentu are sent as their ToString text.
            if (list.Uslugi.DokumentZwrotny != null && list.Uslugi.DokumentZwrotny.CzyZaznaczyc)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = list.CzyUslugaKrajowa ? "StdDokumentyZwrotneINiezwrotneGrid2" : "StdDokumentyZwrotneINiezwrotneGrid3",
                    int01 = "1",
                    varchar1 = list.Uslugi.DokumentZwrotny.NumerDokumentu,
                    varchar2 = list.Uslugi.DokumentZwrotny.Znacznik.ToString(),
                    varchar3 = list.Uslugi.DokumentZwrotny.TypDokumentu.ToString(),
                    varchar4 = list.Uslugi.DokumentZwrotny.Opis
                });
            }

            // Own delivery is skipped both when absent and when its type is Brak; otherwise the
            // type name goes into char1 along with the terminal number.
            if (list.Uslugi.DostawaWlasna != null && list.Uslugi.DostawaWlasna.Typ != TypDostawyWlasnejSuus.Brak)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "StdDostawaWlasna",
                    char1 = list.Uslugi.DostawaWlasna.Typ.ToString(),
                    varchar1 = list.Uslugi.DostawaWlasna.NumerTerminala
                });
            }


            // Own pickup needs the object present and marked; the person's name and identity
            // document number are passed on as given.
            if (list.Uslugi.OdbiorWlasny != null && list.Uslugi.OdbiorWlasny.CzyZaznaczona)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "StdOdbiorWlasny",
                    varchar1 = list.Uslugi.OdbiorWlasny.ImieNazwisko,
                    varchar2 = list.Uslugi.OdbiorWlasny.NrDokumentuTozsamosci
                });
            }


            // Pallet truck, side loading and side unloading each become an entry holding only
            // bool1 true with its Specified flag set.
            if (list.Uslugi.Paleciak)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "StdPaleciak",
                    bool1 = true,
                    bool1Specified = true
                });
            }


            if (list.Uslugi.ZaladunekBoczny)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "StdZaladBoczny",
                    bool1 = true,
                    bool1Specified = true
                });
            }


            if (list.Uslugi.RozladunekBoczny)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "StdRozladBoczny",
                    bool1 = true,
                    bool1Specified = true
                });
            }


            if (list.Uslugi.RozladunekNaGodzine)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "StdRozladNaGodz",
                    varchar1 = list.Uslugi.GodzinaRozladunku
                });
            }

            // The delivery window is sent as the enum member's name, with Brak meaning none
            // selected.
            if (list.Uslugi.DostawaWPrzedziale != PrzedzialDostawySuus.Brak)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "DostawaPrzedzial",
                    varchar1 = list.Uslugi.DostawaWPrzedziale.ToString()
                });
            }

            // SMS notice and carrying-in are flag-only services, identified by their symbol alone.
            if (list.Uslugi.AwizacjaSMS)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "StdAwizacjaSms"
                });
            }


            if (list.Uslugi.Wniesienie)
            {
                additionalServices.Add(new AdditionalService()
                {
                    symbol = "StdWniesienie2"
                });
            }

            order.additionalServices = additionalServices.ToArray();

            return order;
        }

        /// <summary>
        /// Maps the goods type to the insurance code; for example Leki gives UB_LEK, and any value
        /// outside the three cases throws.
        /// </summary>
        private static string GetKodRodzajuTowaru(RodzajTowaruSuus rodzaj)
        {
            switch (rodzaj)
            {
                case RodzajTowaruSuus.Pozostale:
                    return "UB_POZ";
                case RodzajTowaruSuus.Leki:
                    return "UB_LEK";
                case RodzajTowaruSuus.Temperatura:
                    return "UB_TEMP";
            }

            throw new Exception("Brak możliwości konwersji rodzaju towaru SUUS: " + rodzaj.ToString());
        }
    }
}
