/*
 * Builds the outgoing order DTO from a ListDsv by copying the template name and autobook flag and
 * handing each other section to its own static converter. The services array is always sent empty.
 */
using DorvaTor.External.Dsv.MODEL;
using DorvaTor.Model.PRZEWOZNIK.DSV;

namespace DorvaTor.External.Dsv.KONWERTERY
{
    public class OrderKonwerter
    {
        /// <summary>
        /// The list must be non-null. Paczki, PodmiotyUczestniczace, Platnosc and Produkt go to
        /// converters that dereference them without a null check, while a null or empty Referencje
        /// becomes an empty array.
        /// </summary>
        public static OrderDto Go(ListDsv list)
        {
            return new OrderDto
            {
                templateName = list.Szablon,
                autobook = list.AutomatycznaRezerwacja,
                dateTime = DateTimeKonwerter.Go(list),
                orderReferences = OrderReferencesKonwerter.Go( list.Referencje),
                packages = PackagesKonwerter.Go( list.Paczki),
                parties = PartyKonwerter.Go( list.PodmiotyUczestniczace),
                payment = PaymentKonwerter.Go( list.Platnosc),
                product = ProductKonwerter.Go( list.Produkt),
                services = new ServiceDto[] { },
                settings = SettingsKonwerter.Go( list.Ustawienia)
            };
        }       
    }
}
