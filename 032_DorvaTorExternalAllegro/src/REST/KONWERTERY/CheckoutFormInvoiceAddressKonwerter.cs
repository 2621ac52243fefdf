/*
 * Maps invoice details into DaneDoFakturyAllegro. The address is copied as-is, while company and
 * person data are optional.
 */
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public static class CheckoutFormInvoiceAddressKonwerter
    {
        public static DaneDoFakturyAllegro Konwertuj(CheckoutFormInvoiceAddress address)
        {
            if (address == null)
            {
                return null;
            }

            return new DaneDoFakturyAllegro
                {
                    NazwaFirmy = address.company?.name ?? string.Empty,
                    Nip = address.company?.taxId ?? string.Empty,
                    Nazwisko = address.naturalPerson?.lastName ?? string.Empty,
                    Imie = address.naturalPerson?.firstName ?? string.Empty,
                    KodKraju = address.countryCode,
                    KodPocztowy = address.zipCode,
                    Miejscowosc = address.city,
                    Ulica = address.street
                };
        }
    }
}
