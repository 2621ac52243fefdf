/*
 * Turns the carrier-side models (waybill, contractor, parcel, document) into SOAP request bodies,
 * with one static method per request type. Each method copies the model's values, swaps null
 * strings for empty strings, and fills request fields the model does not carry with fixed
 * defaults. Paczka and Dokument do not build a shipment themselves; the caller passes the shipment
 * identifier in. Kontrahent is the only method that can return null, so its callers must check for
 * it.
 */
namespace DorvaTor.External.Jas.KONWERTERY
{
    using System.Globalization;
    using ApiSoap;
    using ModelSTD.PRZEWOZNIK.JAS;

    internal class ListJasKonwerter
    {
        /// <summary>
        /// Builds the new-waybill request. list and list.Uslugi are read without null checks, so
        /// either one being null throws NullReferenceException. A loading place, addressee or
        /// unloading place that is null or has IdOperatora of zero or less is sent as -1. For
        /// example, a missing Odbiorca gives addresseeID -1, and an Odbiorca with IdOperatora 42
        /// gives 42.
        /// </summary>
        public static NewWayBillV2RequestBody List(ListJas list, int userId)
        {
            // Both dates use the yyyy-MM-dd pattern with the invariant culture, so the thread's
            // culture cannot change the calendar, digits or separators. Without Pobranie,
            // cashOnGoods is 0 and bank and IBAN are empty. palletReturn is true only when the
            // pallet count is above zero, so a count of 3 gives true with palletValue 3. The duty
            // flag and all three duty texts are always sent as off or empty.
            return new NewWayBillV2RequestBody
            {
                userID = userId
                ,
                freightPay = (int) list.FrachtOplaca
                ,
                otherLoadPlaceID = (list.MiejsceZaladunku != null && list.MiejsceZaladunku.IdOperatora > 0)
                    ? list.MiejsceZaladunku.IdOperatora
                    : -1
                ,
                addresseeID = (list.Odbiorca != null && list.Odbiorca.IdOperatora > 0)
                    ? list.Odbiorca.IdOperatora
                    : -1
                ,
                addresseeNotifyByEmail = list.Uslugi.PowiadomieniaEmail
                ,
                addresseeNotifyBySms = list.Uslugi.PowiadomienieSms
                ,
                otherUnloadPlaceID = (list.MiejsceRozladunku != null && list.MiejsceRozladunku.IdOperatora > 0)
                    ? list.MiejsceRozladunku.IdOperatora
                    : -1
                ,
                sendDate = list.DataNadania.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                ,
                sendHour = list.GodzinaNadania ?? string.Empty
                ,
                deliveryDate = list.DataDoreczenia.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                ,
                deliveryHour = list.GodzinaDoreczenia ?? string.Empty
                ,
                goodsKind = list.RodzajTowarow ?? string.Empty
                ,
                cashOnGoods = (double) (list.Pobranie?.Kwota ?? 0.0m)
                ,
                declareValue = (double) list.DeklarowanaWartosc
                ,
                bank = list.Pobranie?.NazwaBanku ?? string.Empty
                ,
                IBAN = list.Pobranie?.NumerKonta ?? string.Empty
                ,
                palletReturn = list.Uslugi.LiczbaPaletDoZwrotu > 0
                ,
                palletValue = list.Uslugi.LiczbaPaletDoZwrotu
                ,
                wayBillReturn = list.Uslugi.ZwrotPotwierdzonegoListu
                ,
                documentReturn = list.Uslugi.ZwrotDokumentow
                ,
                remark = list.Uwagi ?? string.Empty
                ,
                duty = false
                ,
                dutyZone = string.Empty
                ,
                remarkBeforDuty = string.Empty
                ,
                remarkAfterDuty = string.Empty
            };
        }

        /// <summary>
        /// Returns null when kontrahent is null or CzyWypelniony reports it as not filled in, so no
        /// request is built for that party. The Telefon value goes into the sms field.
        /// </summary>
        public static NewContractorV2RequestBody Kontrahent(KontrahentJas kontrahent, bool czypowiadomienia, int userId)
        {
            if (kontrahent == null)
                return null;

            if (!kontrahent.CzyWypelniony())
                return null;

            return new NewContractorV2RequestBody
            {
                userID = userId
                ,
                name = kontrahent.Nazwa ?? string.Empty
                ,
                NIP = kontrahent.NIP ?? string.Empty
                ,
                postalCode = kontrahent.KodPocztowy ?? string.Empty
                ,
                city = kontrahent.Miasto ?? string.Empty
                ,
                address = kontrahent.Ulica ?? string.Empty
                ,
                houseNo = kontrahent.NumerDomu ?? string.Empty
                ,
                placeNo = kontrahent.NumerLokalu ?? string.Empty
                ,
                contact = kontrahent.Kontakt ?? string.Empty
                ,
                notify = czypowiadomienia
                ,
                email = kontrahent.Email ?? string.Empty
                ,
                sms = kontrahent.Telefon ?? string.Empty
            };
        }

        /// <summary>
        /// Builds the request that adds one cargo line to the given shipment; paczka itself must
        /// not be null. Without Typ, both the packaging name and the packaging id are sent empty.
        /// The ADR and temperature fields are always sent as off or zero.
        /// </summary>
        public static NewCargoRequestBody Paczka(PaczkaJas paczka, int userId, int shipmentId)
        {
            return new NewCargoRequestBody
            {
                userID = userId
                ,
                shipmentID = shipmentId
                ,
                packaging = paczka.Typ?.Nazwa ?? string.Empty
                ,
                packagingID = paczka.Typ?.Id ?? string.Empty
                ,
                length = paczka.Dlugosc
                ,
                width = paczka.Szerokosc
                ,
                height = paczka.Wysokosc
                ,
                weight = paczka.Waga
                ,
                quantity = paczka.LiczbaOpakowan
                ,
                remark = paczka.Uwagi ?? string.Empty
                ,
                adr = false
                ,
                adrID = 0
                ,
                adrUN = string.Empty
                ,
                adrClass = string.Empty
                ,
                adrQty = 0
                ,
                Temp = 0
                ,
                setTemp = false
            };
        }

        /// <summary>
        /// Attaches a document to the given shipment. A null Typ or Numer is sent as an empty
        /// string.
        /// </summary>
        public static NewDocumentRequestBody Dokument(DokumentJas dokument, int shipmentId)
        {
            return new NewDocumentRequestBody
            {
                shipmentID = shipmentId
                ,
                type = dokument.Typ ?? string.Empty
                ,
                number = dokument.Numer ?? string.Empty
            };
        }
    }
}
