/*
 * Maps a program shipment letter and its account onto a place-order request for the courier API.
 * Konwertuj fills the order from the helper methods, then adds cash-on-delivery and pickup fields
 * only when their conditions hold. It wraps the order with the account's key, login and password.
 * Missing addresses and notifications become null, and missing parcels or services give empty
 * collections, so none of these cause a failure.
 */
using DorvaTor.External.Apaczka.API;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.External.Apaczka.KONWETERY
{
    /// <summary>
    /// Buduje zamówienie Apaczki (placeOrder) z listu programu i danych logowania konta.
    /// </summary>
    public static class ListApaczkaKonweter
    {
        public static PlaceOrderRequest Konwertuj(ListApaczka list, KontoApaczka konto)
        {
            // The pickup type is "SELF" only when Uslugi exists and DostarczenieWlasne is set, and
            // "COURIER" otherwise; this value also decides below whether pickup times are sent.
            // serviceCode stays null when no courier service is chosen.
            Order order = new Order()
            {
                serviceCode = list.UslugaKurierska?.Kod,
                referenceNumber = list.NumerReferencyjny,
                contents = list.OpisZawartosci,
                sender = KonwertujAdres(list.Nadawca),
                receiver = KonwertujAdres(list.Odbiorca),
                shipments = KonwertujPaczki(list.Podpaczki),
                options = GetOpcje(list),
                orderPickupType = list.Uslugi != null && list.Uslugi.DostarczenieWlasne ? "SELF" : "COURIER",
                notificationNew = KonwertujPowiadomienie(list.PowiadomieniaDoListu?.ONowym),
                notificationSent = KonwertujPowiadomienie(list.PowiadomieniaDoListu?.OWyslaniu),
                notificationException = KonwertujPowiadomienie(list.PowiadomieniaDoListu?.OWyjatku),
                notificationDelivered = KonwertujPowiadomienie(list.PowiadomieniaDoListu?.ODoreczeniu)
            };

            // Pobranie jest wysyłane tylko z dodatnią kwotą.
            if (list.Pobranie != null && list.Pobranie.Kwota > 0)
            {
                // GetOpcje uses the same positive-amount test to add "POBRANIE", so the amount and
                // the option are always sent together.
                order.codAmount = list.Pobranie.Kwota;
                order.accountNumber = list.Pobranie.NumerKonta;
            }

            // Pickup date and hours are left out for self delivery even when Odbior is filled. The
            // date is written in yyyy-MM-dd form.
            if (list.Odbior != null && order.orderPickupType == "COURIER")
            {
                order.pickupDate = list.Odbior.Data.ToString("yyyy-MM-dd");
                order.pickupTimeFrom = list.Odbior.GodzinaOd;
                order.pickupTimeTo = list.Odbior.GodzinaDo;
            }

            return new PlaceOrderRequest()
            {
                authorization = new Authorization() { apiKey = konto.KluczApi, login = konto.Login, password = konto.Haslo },
                order = order
            };
        }

        private static ArrayOfString GetOpcje(ListApaczka list)
        {
            // Returns an empty list, never null, when there is no cash on delivery and no
            // services. Options are added in a fixed order.
            ArrayOfString opcje = new ArrayOfString();
            if (list.Pobranie != null && list.Pobranie.Kwota > 0) opcje.Add("POBRANIE");
            // Without Uslugi, cash on delivery is the only option that can appear.
            if (list.Uslugi == null) return opcje;
            if (list.Uslugi.ZwrotDokumentow) opcje.Add("ZWROT_DOK");
            if (list.Uslugi.DoreczenieDoOsPrywatnej) opcje.Add("DOR_OSOBA_PRYW");
            if (list.Uslugi.DostawaWSobote) opcje.Add("DOST_SOB");
            if (list.Uslugi.PodpisOsobyDoroslej) opcje.Add("PODPIS_DOROS");
            return opcje;
        }

        private static Address KonwertujAdres(KontrahentApaczka kontrahent)
        {
            // A missing sender or receiver gives a null address. countryId is null when Kraj is
            // missing.
            if (kontrahent == null) return null;

            return new Address()
            {
                name = kontrahent.Nazwa,
                contactName = kontrahent.OsKontaktowa,
                addressLine1 = kontrahent.Adres1,
                addressLine2 = kontrahent.Adres2,
                city = kontrahent.Miejscowosc,
                countryId = kontrahent.Kraj?.Id,
                postalCode = kontrahent.KodPocztowy,
                stateCode = kontrahent.KodStanu,
                phone = kontrahent.Telefon,
                email = kontrahent.Email
            };
        }

        private static Notification KonwertujPowiadomienie(PowiadomienieApaczka powiadomienie)
        {
            if (powiadomienie == null) return null;

            return new Notification()
            {
                isReceiverEmail = powiadomienie.OdbiorcyEmail,
                isReceiverSms = powiadomienie.OdbiorcySms,
                isSenderEmail = powiadomienie.NadawcyEmail,
                isSenderSms = powiadomienie.NadawcySms
            };
        }

        private static ArrayOfShipment KonwertujPaczki(List<PodpaczkaApaczka> paczki)
        {
            ArrayOfShipment wynik = new ArrayOfShipment();
            // A null parcel list gives an empty array, not null.
            if (paczki == null) return wynik;

            // Positions count from 0 in list order, so the first parcel gets 0 and the third gets
            // 2.
            int pozycja = 0;
            foreach (var paczka in paczki)
            {
                // Each parcel gets its own options list. "UBEZP" is added only when Wartosc is
                // above zero, so a zero value sends no such option.
                Shipment shipment = new Shipment()
                {
                    shipmentTypeCode = GetTypPaczki(paczka.Typ),
                    dimension1 = paczka.Dlugosc,
                    dimension2 = paczka.Szerokosc,
                    dimension3 = paczka.Wysokosc,
                    weight = paczka.Waga,
                    position = pozycja++,
                    shipmentValue = paczka.Wartosc,
                    options = new ArrayOfString()
                };
                if (paczka.CzyNietypowa) shipment.options.Add("PRZES_NIETYP");
                if (paczka.Wartosc > 0) shipment.options.Add("UBEZP");
                wynik.Add(shipment);
            }

            return wynik;
        }

        private static string GetTypPaczki(TypPaczkiApaczka typ)
        {
            // Koperta maps to "LIST" and Paleta to "PALETA"; every other value falls to "PACZ".
            switch (typ)
            {
                case TypPaczkiApaczka.Koperta:
                    return "LIST";
                case TypPaczkiApaczka.Paleta:
                    return "PALETA";
                default:
                    return "PACZ";
            }
        }
    }
}
