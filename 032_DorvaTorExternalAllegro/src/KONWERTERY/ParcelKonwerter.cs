/*
 * Builds the Allegro parcel request from a domain waybill (ListWza). Konwertuj fills the service
 * id, takes the items from ParcelItemKonwerter, and sets the receiver and pickup party. It adds a
 * PDF label with the reference and, when the sender data is complete, a label sender. Additional
 * service codes and cash on delivery come last. Each private helper returns null for a null input,
 * so absent parties and services stay unset.
 */
using DorvaTor.External.Allegro.REST.KONWERTERY;
using DorvaTor.External.Allegro.REST.MODEL.PACZKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using System.Linq;

namespace DorvaTor.External.Allegro.KONWERTERY
{
    public static class ParcelKonwerter
    {
        public static Parcel Konwertuj(ListWza list)
        {
            Parcel allegroPaczka = new Parcel();

            allegroPaczka.serviceId = list.IdUslugi;
            allegroPaczka.items = ParcelItemKonwerter.KonwertujPaczki(list.Paczki);
            allegroPaczka.receiver = KonwertujKontrahenta(list.Odbiorca);
            allegroPaczka.pickup = KonwertujKontrahenta(list.MiejscePodjecia);
            allegroPaczka.label = new Label();
            // The label format is fixed to PDF here, whatever the input.
            allegroPaczka.label.fileFormat = REST.MODEL.PACZKI.ENUMS.FileFormat.PDF;
            allegroPaczka.label.referenceNumber = list.Referencja;

            // The sender goes on the label only when Nadawca exists and reports itself complete;
            // otherwise label.sender stays null.
            if(list.Nadawca?.CzyUzupelniony() == true)
            {
                allegroPaczka.label.sender = KonwertujNadawce(list.Nadawca);
            }

            allegroPaczka.additionalServices = new AdditionalServices();
            // A missing or empty service list becomes null, not an empty array.
            allegroPaczka.additionalServices.options = KonwertujUslugi(list.UslugiDodatkowe);

            // Cash on delivery is attached only for a positive amount; zero or a negative value
            // leaves it unset.
            if(list.Pobranie.Kwota.Wartosc > decimal.Zero)
            {
                allegroPaczka.additionalServices.cashOnDelivery = KonwertujPobranie(list.Pobranie);
            }

            return allegroPaczka;
        }

        /// <summary>
        /// Maps the party to the label sender with the same fields as KonwertujKontrahenta, except
        /// that it carries no pickup point id.
        /// </summary>
        private static Sender KonwertujNadawce(KontrahentWza kontrahent)
        {
            if(kontrahent == null)
            {
                return null;
            }

            Sender nadawca = new Sender();
            nadawca.company = kontrahent.NazwaFirmy;
            nadawca.name = kontrahent.Nazwisko;

            nadawca.email = kontrahent.Email;
            nadawca.phone = kontrahent.Telefon;

            nadawca.address = new Address();
            nadawca.address.street = kontrahent.Adres.Ulica;
            nadawca.address.city = kontrahent.Adres.Miasto;
            // The domain Stan field is sent as the API county.
            nadawca.address.county = kontrahent.Adres.Stan;
            nadawca.address.postCode = kontrahent.Adres.KodPocztowy;
            nadawca.address.countryCode = kontrahent.Adres.KodKraju;

            return nadawca;
        }

        private static string[] KonwertujUslugi(System.Collections.Generic.List<string> uslugi)
        {
            if(uslugi?.Any() != true)
            {
                return null;
            }

            return uslugi.ToArray();
        }

        private static CashOnDelivery KonwertujPobranie(PobranieWza pobranie)
        {
            if(pobranie == null)
            {
                return null;
            }

            return new CashOnDelivery()
            {
                express = pobranie.Ekspres,
                name = pobranie.WlasicielKonta,
                accountNumber = pobranie.NumerKonta,
                value = MonetaryValueKonwerter.Konwertuj(pobranie.Kwota)
            };
        }

        /// <summary>
        /// Used for both the receiver and the pickup place, so any change to this mapping affects
        /// both parties.
        /// </summary>
        private static Customer KonwertujKontrahenta(KontrahentWza kontrahent)
        {
            if(kontrahent == null)
            {
                return null;
            }

            Customer odbiorca = new Customer();
            odbiorca.company = kontrahent.NazwaFirmy;
            odbiorca.name = kontrahent.Nazwisko;

            odbiorca.email = kontrahent.Email;
            odbiorca.phone = kontrahent.Telefon;

            odbiorca.address = new Address();
            odbiorca.pointId = kontrahent.IdPunktuOdbioru;
            odbiorca.address.street = kontrahent.Adres.Ulica;
            odbiorca.address.city = kontrahent.Adres.Miasto;
            odbiorca.address.county = kontrahent.Adres.Stan;
            odbiorca.address.postCode = kontrahent.Adres.KodPocztowy;
            odbiorca.address.countryCode = kontrahent.Adres.KodKraju;

            return odbiorca;
        }
    }
}
