/*
 * Converts an internal ListDhlParcelShop into the ParcelShop API's ShipmentStructure. Konwertuj
 * fills the parties, the service point account, pickup data, billing, two amount-based services
 * and the pieces, using private helpers for addresses and pieces. The service type, label type,
 * payment type and payer are fixed. The drop-off type and each piece type are mapped, and
 * unsupported values throw InvalidOperationException.
 */
using DorvaTor.External.Dhl.ParcelShopApi;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DorvaTor.External.Dhl.KONWERTERY
{
    public class ListDhlParcelShopKonwerter
    {
        /// <summary>
        /// numerKlienta becomes the billing account, and the payer is always SHIPPER. list.Uslugi
        /// is read only for the preaviso flag, so its other delivery flags have no effect here.
        /// list, Nadawca, Odbiorca, Uslugi and Podpaczki must be non-null.
        /// </summary>
        public static ShipmentStructure Konwertuj(ListDhlParcelShop list, string numerKlienta)
        {
            ShipmentStructure shipment = new ShipmentStructure();

            shipment.ship = new ShipStructure();
            shipment.ship.shipper = GetNadawca(list.Nadawca);
            shipment.ship.receiver = GetOdbiorca(list.Odbiorca,list.Uslugi.Preawizacja);
            shipment.ship.servicePointAccountNumber = list.NumerParcelShop;

            shipment.shipmentInfo = new ShipmentInfoStructure();
            // Only StaleOdbiory and ZamowienieKuriera are accepted. Any other value stops the
            // conversion before the date, billing or pieces are filled.
            if (list.RodzajUslugi == RodzajUslugiDhlParcelShop.StaleOdbiory)
                shipment.shipmentInfo.dropOffType = "REGULAR_PICKUP";
            else if (list.RodzajUslugi == RodzajUslugiDhlParcelShop.ZamowienieKuriera)
                shipment.shipmentInfo.dropOffType = "REQUEST_COURIER";
            else
                throw new InvalidOperationException($"Typ usługi DHL ParcelShop {list.RodzajUslugi} nie jest obsługiwany");

            shipment.shipmentInfo.serviceType = "LM";
            // The invariant culture keeps the year-month-day form with hyphens regardless of the
            // thread's culture.
            shipment.shipmentInfo.shipmentDate = list.DataOdbioru.ToString("yyyy-MM-dd",CultureInfo.InvariantCulture);   
            shipment.shipmentInfo.shipmentStartHour = list.PoczatekZakresuOdbioru;
            shipment.shipmentInfo.shipmentEndHour = list.KoniecZakresuOdbioru;     
            // The label type is sent as the enum member's name, so renaming that member changes
            // the value sent.
            shipment.shipmentInfo.labelType = FormatEtykietyDhlParcelShop.BLP.ToString();

            shipment.shipmentInfo.billing = new BillingStructure();
            shipment.shipmentInfo.billing.billingAccountNumber = numerKlienta;
            shipment.shipmentInfo.billing.paymentType = "BANK_TRANSFER";
            shipment.shipmentInfo.billing.costsCenter = list.Mpk;
            shipment.shipmentInfo.billing.shippingPaymentType = "SHIPPER";

            var uslugiDodatkowe = new List<ServiceStructure>();
            // Insurance is listed before COD. Only positive amounts add a service. Amounts are
            // sent as text with exactly two decimals and a dot separator, so 99.9 becomes 99.90.
            if(list.KwotaUbezpieczenia > 0)
            {
                ServiceStructure usluga = new ServiceStructure();
                usluga.serviceType = "UBEZP";
                usluga.serviceValue = list.KwotaUbezpieczenia.ToString("0.00", CultureInfo.InvariantCulture);
                uslugiDodatkowe.Add(usluga);
            }
            if (list.KwotaPobrania > 0)
            {
                ServiceStructure usluga = new ServiceStructure();
                usluga.serviceType = "COD";
                usluga.serviceValue = list.KwotaPobrania.ToString("0.00", CultureInfo.InvariantCulture); ;
                usluga.collectOnDeliveryForm = "BANK_TRANSFER";
                uslugiDodatkowe.Add(usluga);
            }

            shipment.shipmentInfo.specialServices = uslugiDodatkowe.ToArray();


            shipment.pieceList = GetPodpaczki(list.Podpaczki);

            shipment.comment = list.Komentarz;
            shipment.reference = list.NumerReferencyjny;
            shipment.content = list.Zawartosc;
            return shipment;
        }

        /// <summary>
        /// Only hyphens are removed from the postcode, so spaces stay: 00-950 becomes 00950 and
        /// null becomes empty. No country is set. When requested, preaviso repeats the contact's
        /// name, phone and email.
        /// </summary>
        private static FullAddressDataStructure GetOdbiorca(KontrahentDhl24 odbiorca,bool preaviso)
        {
            FullAddressDataStructure adres = new FullAddressDataStructure();

            adres.address = new AddressStructure();
            adres.address.name = odbiorca.Nazwa;
            adres.address.postcode = odbiorca.KodPocztowy ?? string.Empty ;
            if (adres.address.postcode.Contains("-"))
                adres.address.postcode = adres.address.postcode.Replace("-", "");
            adres.address.city = odbiorca.Miasto;
            adres.address.street = odbiorca.Ulica;
            adres.address.houseNumber = odbiorca.NumerDomu;
            adres.address.apartmentNumber = odbiorca.NumerLokalu;

            adres.contact = new ContactStructure();
            adres.contact.personName = odbiorca.Nazwisko;
            adres.contact.emailAddress = odbiorca.Email;
            adres.contact.phoneNumber = odbiorca.Telefon;

            if(preaviso)
            {
                adres.preaviso = new PreavisoStructure();
                adres.preaviso.personName = odbiorca.Nazwisko;
                adres.preaviso.phoneNumber = odbiorca.Telefon;
                adres.preaviso.emailAddress = odbiorca.Email;
            }

            return adres;
        }

        /// <summary>
        /// Applies the same address and contact mapping as the receiver but reads a NadawcaDhl24
        /// and sets no preaviso. A null sender throws.
        /// </summary>
        private static FullAddressDataStructure GetNadawca(ModelSTD.PRZEWOZNIK.DHL.NadawcaDhl24 nadawca)
        {
            FullAddressDataStructure adres = new FullAddressDataStructure();

            adres.address = new AddressStructure();
            adres.address.name = nadawca.Nazwa;
            adres.address.postcode = nadawca.KodPocztowy ?? string.Empty;
            if (adres.address.postcode.Contains("-"))
                adres.address.postcode = adres.address.postcode.Replace("-", "");
            adres.address.city = nadawca.Miasto;
            adres.address.street = nadawca.Ulica;
            adres.address.houseNumber = nadawca.NumerDomu;
            adres.address.apartmentNumber = nadawca.NumerLokalu;

            adres.contact = new ContactStructure();
            adres.contact.personName = nadawca.Nazwisko;
            adres.contact.emailAddress = nadawca.Email;
            adres.contact.phoneNumber = nadawca.Telefon;

            return adres;
        }

        /// <summary>
        /// Produces one PieceStructure per input item with its quantity kept. Only Koperta and
        /// Paczka are accepted; any other type, a pallet for example, throws
        /// InvalidOperationException and aborts the whole conversion.
        /// </summary>
        private static PieceStructure[] GetPodpaczki(List<PodpaczkaDhlParcelShop> podpaczki)
        {
            var listaWynikowa = new List<PieceStructure>();

            foreach(var itemPaczka in podpaczki)
            {
                PieceStructure paczka = new PieceStructure();
                if (itemPaczka.Typ == TypPaczkiDhlParcelShop.Koperta)
                    paczka.type = "ENVELOPE";
                else if (itemPaczka.Typ == TypPaczkiDhlParcelShop.Paczka)
                    paczka.type = "PACKAGE";
                else
                    throw new InvalidOperationException($"Typ paczki {itemPaczka.Typ} nie jest obdsługiwany");

                paczka.weight = itemPaczka.Waga;
                paczka.lenght = itemPaczka.Dlugosc;
                paczka.width = itemPaczka.Szerokosc;
                paczka.height = itemPaczka.Wysokosc;
                paczka.quantity = itemPaczka.Liczba;
                paczka.nonStandard = itemPaczka.CzyNiestandard;


                listaWynikowa.Add(paczka);
            }


            return listaWynikowa.ToArray();
        }
    }
}
