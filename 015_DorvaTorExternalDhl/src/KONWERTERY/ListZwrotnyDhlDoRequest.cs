/*
 * Builds a DHL24 WebApi CreateReturnShipmentRequest from a ListZwrotnyDhl return shipment.
 * Konwertuj copies the text fields and the original waybill number and maps both parties through
 * one shared address helper and the pieces through GetPodpaczki. It then sets the return-specific
 * shipmentInfo: the courier booking flag, label format, service code, billing and label expiry
 * date.
 */
using DorvaTor.External.Dhl.WebApi;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Dhl.KONWERTERY
{
    public class ListZwrotnyDhlDoRequest
    {
        /// <summary>
        /// nrKienta becomes the billing account, and the payer is fixed as RECEIVER. Only Connect
        /// (ZC) and Krajowa (ZK) are mapped. Any other service type throws NotImplementedException,
        /// so no partially filled request is returned.
        /// </summary>
        public static CreateReturnShipmentRequest Konwertuj(ListZwrotnyDhl list, int nrKienta, string formatEtykiety)
        {
            CreateReturnShipmentRequest request = new CreateReturnShipmentRequest();
            request.comment = list.Komentarz;
            request.content = list.Zawartosc;

            request.pieceList = GetPodpaczki(list.Podpaczki);

            request.primaryWaybillNumber = list.NumerListuPierwotnego;
            request.reference = list.NumerReferencyjny;

            request.ship = new ReturnShip();
            request.ship.receiver = GetAdres(list.Odbiorca);
            request.ship.shipper = GetAdres(list.Nadawca);

            request.shipmentInfo = new ReturnShipmentInfo();
            request.shipmentInfo.bookCourier = list.ZamowienieKuriera;
            request.shipmentInfo.labelType = formatEtykiety;

            if (list.TypUslugi == TypUslugiZwrotuDhl.Connect)
                request.shipmentInfo.serviceType = "ZC";
            else if (list.TypUslugi == TypUslugiZwrotuDhl.Krajowa)
                request.shipmentInfo.serviceType = "ZK";
            else
                throw new NotImplementedException($"Nie znany sposób konwersji typu usługi: {list.TypUslugi}");

            request.shipmentInfo.billing = new Billing();
            request.shipmentInfo.billing.billingAccountNumber = nrKienta;
            request.shipmentInfo.billing.costsCenter = list.Mpk;
            request.shipmentInfo.billing.shippingPaymentType = "RECEIVER";
            request.shipmentInfo.billing.paymentType = "BANK_TRANSFER";

            request.shipmentInfo.shipmentTime = new ReturnShipmentTime();
            // Only the label expiry date is set in shipmentTime, formatted with the current thread
            // culture.
            request.shipmentInfo.shipmentTime.labelExpDate = list.DataWygasniecia.ToString("yyyy-MM-dd");

            return request;
        }

        /// <summary>
        /// Used for both receiver and shipper, so adres must be non-null. The postal code goes
        /// through StringUtils.Standaryzuj with false as the second argument, and the country code
        /// is copied unchanged.
        /// </summary>
        private static ReturnAddressat GetAdres(KontrahentDhl24 adres)
        {
            ReturnAddressat rAdres = new ReturnAddressat();
            rAdres.address = new ShipperAddress();
            rAdres.address.name = adres.Nazwa;
            rAdres.address.country = adres.KodKraju;
            rAdres.address.postalCode = StringUtils.Standaryzuj(adres.KodPocztowy, false);
            rAdres.address.city = adres.Miasto;
            rAdres.address.street = adres.Ulica;
            rAdres.address.houseNumber = adres.NumerDomu;
            rAdres.address.apartmentNumber = adres.NumerLokalu;
            rAdres.contact = new PreavisoContact();
            rAdres.contact.personName = adres.Nazwisko;
            rAdres.contact.phoneNumber = adres.Telefon;
            rAdres.contact.emailAddress = adres.Email;

            return rAdres;
        }

        /// <summary>
        /// Maps pieces like the shipment converter but without euroReturn. A type outside Koperta,
        /// Paczka and Paleta leaves type unassigned.
        /// </summary>
        private static ReturnPackage[] GetPodpaczki(List<PodpaczkaDhl24> podpaczki)
        {
            var listaDhlPaczek = new List<ReturnPackage>();
            foreach (var podpaczka in podpaczki)
            {
                ReturnPackage rPaczka = new ReturnPackage();
                rPaczka.weight = podpaczka.Waga;
                rPaczka.height = podpaczka.Wysokosc;
                rPaczka.length = podpaczka.Dlugosc;
                rPaczka.width = podpaczka.Szerokosc;
                rPaczka.quantity = podpaczka.Liczba;
                rPaczka.nonStandard = podpaczka.CzyNiestandard;

                if (podpaczka.Typ == TypPaczkiDhl24.Koperta)
                    rPaczka.type = "ENVELOPE";
                else if (podpaczka.Typ == TypPaczkiDhl24.Paczka)
                    rPaczka.type = "PACKAGE";
                else if (podpaczka.Typ == TypPaczkiDhl24.Paleta)
                    rPaczka.type = "PALLET";

                listaDhlPaczek.Add(rPaczka);
            }

            return listaDhlPaczek.ToArray();
        }

    }
}
