/*
 * Converts a local Schenker shipment and its account into a createOrderRequest without calling the
 * service. NaZlecenie2 builds the request and hands each party, parcel, dangerous-goods entry and
 * reference to a one-to-one mapper (Strona, Paczka, Adr, Referencja). Uslugi turns the service
 * flags into a list through Dodaj and DodajDokumenty. All members are static and share no state,
 * so calls can run in any order.
 */
namespace DorvaTor.External.Schenker.KONWERTERY
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using DorvaTor.External.Schenker.TransportOrders;
    using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;

    /// <summary>
    /// Turns the local Schenker shipment into the transport order request; it does not call the
    /// service.
    /// </summary>
    internal class ListSchenkerKonwerter
    {
        /// <summary>
        /// The client number comes from the account, everything else from the shipment. Parcels
        /// keep their IdOpakowania as colliId, so the SSCC numbers in the response can be matched
        /// back to them. Delivery dates are sent only when UstawDateDoreczenia is set.
        /// </summary>
        public static createOrderRequest NaZlecenie2(ListSchenker list, KontoSchenker konto)
        {
            // The cast to DateTime? gives both branches of each conditional a nullable type, so a
            // false UstawDateDoreczenia leaves the delivery window null instead of a default date.
            // Paczki, Adr, Referencje and Uslugi must be non-null, because Select and Uslugi
            // dereference them.
            return new createOrderRequest
            {
                clientId = konto.NumerKlienta,
                product = list.TypProduktu.ToString(),
                pickupFrom = list.OdbiorOd,
                pickupTo = list.OdbiorDo,
                deliveryFrom = list.UstawDateDoreczenia ? list.DoreczenieOd : (System.DateTime?) null,
                deliveryTo = list.UstawDateDoreczenia ? list.DoreczenieDo : (System.DateTime?) null,
                comment = list.Komentarz,
                deliveryInstructions = list.InstrukcjeDoreczenia,
                sender = Strona(list.Nadawca),
                recipient = Strona(list.Odbiorca),
                payer = Strona(list.Platnik),
                packages = list.Paczki.Select(Paczka).ToArray(),
                adrs = list.Adr.Select(Adr).ToArray(),
                services = Uslugi(list.Uslugi).ToArray(),
                references = list.Referencje.Select(Referencja).ToArray()
            };
        }

        /// <summary>
        /// Called for sender, recipient and payer alike, so Nadawca, Odbiorca and Platnik must each
        /// be non-null, or the property reads throw.
        /// </summary>
        private static Party Strona(KontrahentSchenker kontrahent)
        {
            return new Party
            {
                clientId = kontrahent.NumerKlienta,
                locationId = kontrahent.NumerLokalizacji,
                palletId = kontrahent.NumerPaletowy,
                name1 = kontrahent.Nazwa1,
                name2 = kontrahent.Nazwa2,
                contactPerson = kontrahent.OsobaKontaktowa,
                nip = kontrahent.NIP,
                email = kontrahent.Email,
                phone = kontrahent.Telefon,
                street = kontrahent.Ulica,
                city = kontrahent.Miejscowosc,
                postCode = kontrahent.KodPocztowy,
                countryCode = kontrahent.KodKraju
            };
        }

        /// <summary>
        /// Weight, volume and dimensions are copied unchanged, with no unit conversion.
        /// </summary>
        private static Colli Paczka(PaczkaSchenker paczka)
        {
            return new Colli
            {
                colliId = paczka.IdOpakowania,
                name = paczka.Nazwa,
                packCode = paczka.KodOpakowania,
                quantity = paczka.LiczbaOpakowan,
                protection = paczka.TypZabezpieczenia,
                weight = paczka.Waga,
                volume = paczka.Objetosc,
                width = paczka.Szerokosc,
                length = paczka.Dlugosc,
                height = paczka.Wysokosc,
                stack = paczka.CzyPietrowanie,
                nonStandard = paczka.CzyNiestandard
            };
        }

        /// <summary>
        /// The method has the same name as the Adr type: inside it, new Adr names the type, while
        /// Select(Adr) in NaZlecenie2 passes this method as the selector.
        /// </summary>
        private static Adr Adr(AdrSchenker adr)
        {
            return new Adr
            {
                unNo = adr.NumerUN,
                group = adr.Grupa,
                weight = adr.Waga,
                quantity = adr.LiczbaOpakowan,
                packageType = adr.TypOpakowania,
                quantityExemption = adr.WylaczenieNaIlosc,
                comment = adr.Uwagi,
                technicalName = adr.NazwaTechniczna
            };
        }

        private static Reference Referencja(ReferencjaSchenker referencja)
        {
            // The numeric value of Typ is what gets sent, so renumbering or reordering its values
            // changes the reference type code.
            return new Reference
            {
                type = (int) referencja.Typ,
                number = referencja.Numer
            };
        }

        /// <summary>
        /// Each chosen service is sent under the code shown in its label (NazwyUslugSchenker), in
        /// label order. Return documents carry count, type and reference; pallet services carry
        /// the pallet count; notifications carry their address or phone number. The cash on
        /// delivery amount has no service code in the model and is not sent here.
        /// </summary>
        private static List<Service> Uslugi(UslugiSchenker u)
        {
            // The list order follows the order of the calls below, not the numeric order of the
            // codes. For example, with only CzyWyladunek, CzyWindaPrzyDostawie and
            // CzyBrak24TOdbior set, the list is 2, 711, 503.
            var uslugi = new List<Service>();
            Dodaj(uslugi, u.CzyWniesienie, 1);
            Dodaj(uslugi, u.CzyWyladunek, 2);
            // The invariant culture keeps the count as plain digits, for example 3 becomes "3",
            // whatever the thread culture. The count is added only when the flag is set.
            Dodaj(uslugi, u.CzyObrotPaletami, 7, u.LiczbaPaletZwrotnych.ToString(CultureInfo.InvariantCulture));
            Dodaj(uslugi, u.CzyAwizacjaDoSieci, 16);
            Dodaj(uslugi, u.CzyScedowanieKosztu, 26);
            DodajDokumenty(uslugi, u.CzyDokumentyZwrotne, 27, u.DokumentyZwrotne);
            DodajDokumenty(uslugi, u.CzyDokumentyZwrotneOryginal, 28, u.DokumentyZwrotneOryginal);
            Dodaj(uslugi, u.CzyDostawaDo10, 34);
            Dodaj(uslugi, u.CzyDostawaNadzien, 35);
            Dodaj(uslugi, u.CzyDostawaDo13, 36);
            Dodaj(uslugi, u.CzyDostawaUzgadniana, 39);
            Dodaj(uslugi, u.CzyDostawaPo16, 48);
            Dodaj(uslugi, u.CzyDostawaDo10Premium, 55);
            Dodaj(uslugi, u.CzyDostawaDo13Premium, 56);
            Dodaj(uslugi, u.CzySystemPaletowy11, 64, u.LiczbaPaletZwrotnych11.ToString(CultureInfo.InvariantCulture));
            Dodaj(uslugi, u.CzyPolecenieOdbioru, 78);
            // The address or number is passed as stored, so a chosen notification with no address
            // set is sent with a null param1.
            Dodaj(uslugi, u.CzyAwizacjaEmailOdbiorcy, 81, u.EmailDoAwizacjiOdbiorcy);
            Dodaj(uslugi, u.CzyAwizacjaSmsOdbiorcy, 82, u.TelefonDoAwizacjiSmsOdbiorcy);
            Dodaj(uslugi, u.CzyAwizacjaTelefonicznaOdbiorcy, 83, u.TelefonDoAwizacjiTelefonicznejOdbiorcy);
            Dodaj(uslugi, u.CzyOdbiorWDniuZlecenia, 90);
            Dodaj(uslugi, u.CzyAwizacjaEmailNadawcy, 91, u.EmailDoAwizacjiNadawcy);
            Dodaj(uslugi, u.CzyAwizacjaSmsNadawcy, 92, u.TelefonDoAwizacjiSmsNadawcy);
            Dodaj(uslugi, u.CzyAwizacjaTelefonicznaNadawcy, 93, u.TelefonDoAwizacjiTelefonicznejNadawcy);
            Dodaj(uslugi, u.CzyOdbiorNaDzien, 95);
            Dodaj(uslugi, u.CzyOdbiorPoranek, 96);
            Dodaj(uslugi, u.CzyOdbiorPopoludnie, 97);
            Dodaj(uslugi, u.CzyDostawaPoranek, 98);
            Dodaj(uslugi, u.CzyDostawaPopoludnie, 99);
            Dodaj(uslugi, u.CzyWindaPrzyOdbiorze, 611);
            Dodaj(uslugi, u.CzyWindaPrzyDostawie, 711);
            Dodaj(uslugi, u.CzyBrak24TOdbior, 503);
            Dodaj(uslugi, u.CzyBrak24TDostawa, 504);
            return uslugi;
        }

        /// <summary>
        /// An unselected flag adds nothing. Services without a parameter get a null param1 through
        /// the default argument.
        /// </summary>
        private static void Dodaj(List<Service> uslugi, bool czyWybrana, int kod, string parametr = null)
        {
            if (!czyWybrana)
                return;

            uslugi.Add(new Service { code = kod, param1 = parametr });
        }

        /// <summary>
        /// The null-conditional operator applies to the whole chain, so a null dokumenty gives a
        /// null param1 rather than a formatted count. With LiczbaDokumentow 2, param1 is "2".
        /// </summary>
        private static void DodajDokumenty(List<Service> uslugi, bool czyWybrana, int kod, DokumentyZwrotneSchenker dokumenty)
        {
            if (!czyWybrana)
                return;

            // A chosen service without its documents object is sent with no parameters.
            uslugi.Add(new Service
            {
                code = kod,
                param1 = dokumenty?.LiczbaDokumentow.ToString(CultureInfo.InvariantCulture),
                param2 = dokumenty?.Typ,
                param3 = dokumenty?.NumerReferencyjny
            });
        }
    }
}
