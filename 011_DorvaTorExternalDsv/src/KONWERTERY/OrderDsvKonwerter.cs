/*
 * Builds the outgoing Order from a ListDsv by handing each section to its own converter.
 * References, packages, incoterms, product and units go to sibling converters; parties, services
 * and both time windows are built by private helpers here. The pickup and delivery windows are
 * null unless their flag is set. Each party slot takes the first entity of its type, or stays
 * null. dropOff, the instruction strings, controllingCountry and productCode are not assigned, so
 * they keep their default values.
 */
namespace DorvaTor.External.Dsv.KONWERTERY
{
    using System.Collections.Generic;
    using System.Linq;

    using DorvaTor.External.Dsv.MODEL;
    using DorvaTor.Model.PRZEWOZNIK.DSV;
    using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
    using DorvaTor.ModelSTD.ROZSZEZENIA;

    public static class OrderDsvKonwerter
    {
        /// <summary>
        /// Appended to every start and end hour, so an hour rendered as 08:30 is sent as 08:30:00.
        /// </summary>
        private const string SufiksSekund = ":00";

        public static Order Go(ListDsv list)
        {
            // list must not be null, because the first initializer already reads list.Szablon.
            var order = new Order
                            {
                                templateName = list.Szablon.NullAlboWartoscNiepusta(),
                                autobook = list.AutomatycznaRezerwacja,
                                pickupTime = GetPickupTime(list),
                                deliveryTime = GetDeliveryTime(list),
                                references = OrderReferencesKonwerter.Go(list.Referencje),
                                packages = PackagesKonwerter.KonwertujListePaczek(list.Paczki),
                                parties = GetParties(list.PodmiotyUczestniczace),
                                incoterms = IncotermsKonwerter.Go(list.Incoterm),
                                product = ProductKonwerter.Go(list.Produkt),
                                services = GetServices(list),
                                units = UnitsKonwerter.Go(list.Jednostki)
                            };
            return order;
        }

        private static ServicesData GetServices(ListDsv list)
        {
            // A ServicesData object is returned even when nothing is added, so Order.services is
            // never null here. A zero or negative amount leaves the matching service null.
            var services = new ServicesData();

            if (list.Pobranie > 0)
            {
                services.cashOnDelivery = GetCashOnDelivery(list);
            }

            if (list.Ubezpieczenie > 0)
            {
                services.insurance = GetInsurance(list);
            }

            return services;
        }

        private static Insurance GetInsurance(ListDsv list)
        {
            var ubezpieczenie = new Insurance
            {
                amount = new Amount { value = list.Ubezpieczenie, currency = list.WalutaUbezpieczenia },
                category = list.KategoriaUbezpieczenia.ToString(),
            };
            return ubezpieczenie;
        }

        private static CashOnDelivery GetCashOnDelivery(ListDsv list)
        {
            var pobranie = new CashOnDelivery
            {
                amount = new Amount { value = list.Pobranie, currency = list.WalutaPobrania }
            };
            return pobranie;
        }

        /// <summary>
        /// The eight slots are filled independently, and a type with no matching entity leaves its
        /// slot null.
        /// </summary>
        private static Parties GetParties(List<PodmiotDsv> podmioty)
        {
            var parties = new Parties
            {
                sender = WyszukajKonwertujPodmiot(podmioty, TypPodmiotuDsvEnum.Nadawca),
                receiver = WyszukajKonwertujPodmiot(podmioty, TypPodmiotuDsvEnum.Odbiorca),
                delivery = WyszukajKonwertujPodmiot(podmioty, TypPodmiotuDsvEnum.DoreczajacyWimieniu),
                pickup = WyszukajKonwertujPodmiot(podmioty, TypPodmiotuDsvEnum.WystawiajacyBl),
                notify = WyszukajKonwertujPodmiot(podmioty, TypPodmiotuDsvEnum.Notify),
                freightPayer = WyszukajKonwertujPodmiot(podmioty, TypPodmiotuDsvEnum.PlatnikFrachtu),
                bookingParty = WyszukajKonwertujPodmiot(podmioty, TypPodmiotuDsvEnum.Rezerwujacy),
                carrier = WyszukajKonwertujPodmiot(podmioty, TypPodmiotuDsvEnum.Przewoznik)
            };
            return parties;
        }

        private static Party WyszukajKonwertujPodmiot(List<PodmiotDsv> podmioty, TypPodmiotuDsvEnum typ)
        {
            // Only the first entity of a given type is used, so a second Nadawca is ignored.
            // podmioty must not be null, since FirstOrDefault is called on it directly.
            var podmiot = podmioty.FirstOrDefault(x => x.Typ == typ);
            if (podmiot == null)
                return null;
            return PartyKonwerter.Konwertuj(podmiot);
        }

        private static DateTimeDto GetDeliveryTime(ListDsv list)
        {
            // When the flag is false the window is left out, even if the date and hours hold
            // values.
            if (!list.CzyDataDoreczenia)
                return null;
            return new DateTimeDto()
            {
                date = $"{list.DataDoreczenia:yyyy}-{list.DataDoreczenia:MM}-{list.DataDoreczenia:dd}",
                start = $"{list.GodzinaDoreczeniaOd}{SufiksSekund}",
                end = $"{list.GodzinaDoreczeniaDo}{SufiksSekund}",
            };
        }

        private static DateTimeDto GetPickupTime(ListDsv list)
        {
            // This mirrors GetDeliveryTime, using the pickup flag, date and hours.
            if (!list.CzyDataOdbioru)
                return null;
            return new DateTimeDto()
            {
                date = $"{list.DataOdbioru:yyyy}-{list.DataOdbioru:MM}-{list.DataOdbioru:dd}",
                start = $"{list.GodzinaOdbioruOd}{SufiksSekund}",
                end = $"{list.GodzinaOdbioruDo}{SufiksSekund}",
            };
        }
    }
}
