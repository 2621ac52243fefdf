/*
 * Builds the create-shipment request for a single shipment from a ListOlza and a header supplied
 * by the caller. Utworz places one ShipmentStructure in the payload array. GetShipment then calls
 * one helper per section, and each helper copies fields from the list, its Nadawca or its Odbiorca
 * into the matching structure. Every helper is static and returns a new object, so calls share no
 * state.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using System;

namespace DorvaTor.External.OlzaLogistic.MODEL
{
    public class CreateShipmentRequestFactory
    {
        /// <summary>
        /// The header is assigned by reference, so the request and the caller share the same
        /// HeaderStructure object.
        /// </summary>
        public static CreateShipmentRequest Utworz(ListOlza list,
        KontoOlza konto, HeaderStructure header)
        {
            var request = new CreateShipmentRequest();
            request.header = header;
            // The payload is an array, but this factory always puts exactly one shipment in it.
            request.payload = new[] { GetShipment(list, konto) };
            return request;
        }

        private static ShipmentStructure GetShipment(ListOlza list, KontoOlza konto)
        {
            // specific is never set here, so it stays null in the built shipment.
            return new ShipmentStructure
            {
                preset = GetPreset(list),
                sender = GetSender(list.Nadawca),
                recipient = GetRecipient(list.Odbiorca),
                services = GetServices(list),
                cod = GetCod(list),
                packages = GetPackages(list),
                apiCustomRef = list.NumerReferencyjny
            };
        }

        private static PresetStructure GetPreset(ListOlza list)
        {
            return new PresetStructure
            {
                senderCountry = list.Nadawca.KodKraju,
                recipientCountry = list.Odbiorca.KodKraju,
                senderId = list.Nadawca.IdNadawcy,
                shipmentType = GetTyp(list.TypPrzesylki),
                speditionCode = (list.Przewoznik?.Kod ?? String.Empty)
            };
        }

       
        private static string GetTyp(TypPrzesylkiOlza typ)
        {
            // Only Bezposredni and ZMagazynu are mapped; any other enum value falls through the
            // switch to the exception below.
            switch (typ)
            {
                case TypPrzesylkiOlza.Bezposredni:
                    return "DIRECT";
                case TypPrzesylkiOlza.ZMagazynu:
                    return "WAREHOUSE";
            }
            throw new Exception($"Brak mechanizmu kkonwersji typu przesyłki: {typ}");
        }

        private static PackagesStructure GetPackages(ListOlza list)
        {
            return new PackagesStructure
            {
                weight = list.WagaPaczek,
                packageCount = list.LiczbaPaczek,
                shipmentDescription = list.OpisPrzesylki
            };
        }

        private static CodStructure GetCod(ListOlza list)
        {
            // A zero amount means no cash on delivery, and cod stays null. For example,
            // KwotaPobrania 0 gives null, while 150 gives codAmount 150 with ReferencjaPobrania as
            // its reference.
            if (list.KwotaPobrania == 0)
                return null;
            return new CodStructure
            {
                codAmount = list.KwotaPobrania,
                codReference = list.ReferencjaPobrania
            };
        }

        private static RecipientStructure GetRecipient(OdbiorcaOlza odbiorca)
        {
            return new RecipientStructure
            {
                recipientFirstname = odbiorca.Imie,
                recipientSurname = odbiorca.Nazwisko,
                recipientContactPerson = odbiorca.OsobaKontaktowa,
                recipientZipcode = odbiorca.KodPocztowy,
                recipientAddress = odbiorca.Adres,
                recipientCity = odbiorca.Miasto,
                pickupPlaceId = odbiorca.KodPunktu,
                recipientEmail = odbiorca.Email,
                recipientCounty = odbiorca.Region,
                recipientWarehouseFlag = odbiorca.ZwrotDoMagazynu,
                recipientPhone = odbiorca.Telefon
            };
        }

            private static SenderStructure GetSender(NadawcaOlza nadawca)
        {
             return new SenderStructure
            {
                senderName = nadawca.Nazwa,
                senderAddress = nadawca.Adres,
                senderZipcode = nadawca.KodPocztowy,
                senderContactPerson = nadawca.OsobaKontaktowa,
                senderCity = nadawca.Miasto,
                senderCounty = nadawca.Region,
                senderEmail = nadawca.Email,
                senderPhone = nadawca.Telefon,
                dispatchPlaceId = nadawca.KodPunktu
            };
        }

        private static ServicesStructure GetServices(ListOlza list)
        {
            // Most options are copied as flags, but SM2 takes a string and INS a decimal, which
            // match the field types in ServicesStructure.
            return new ServicesStructure
            {
                T12 = list.ExpressT12,
                XS = list.ExchangeXS,
                S12 = list.Delivery12S12,
                S10 = list.Delivery10S10,
                SAT = list.SaturdaySat,
                PALLET = list.PalletDelivery,
                CSP = list.PaczkaGabarytowaCsp,
                SM2 = list.AwizacjaSm2,
                INS = list.Ubezpieczenie
            };
        }
    }
}
