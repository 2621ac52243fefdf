/*
 * Converts contact details between the external Contact and the internal KontaktEurohermes, six
 * fields each way.
 */
using DorvaTor.External.Eurohermes.MODEL;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;

namespace DorvaTor.External.Eurohermes.KONWERTERY
{
    public class KontaktEurohermesKonwerter
    {
        /// <summary>
        /// Values are copied as they are, so a null phone, email or other field stays null in the
        /// result, unlike in the reverse overload.
        /// </summary>
        public static KontaktEurohermes Konwertuj(Contact contact)
        {
            return new KontaktEurohermes
            {
                Telefon = contact.phone,
                Email = contact.email,
                Fax = contact.fax,
                TelefonMobilny = contact.mobile,
                Internet = contact.internet,
                OsobaKontaktowa = contact.contactPerson
            };
        }

        /// <summary>
        /// Each null is replaced with an empty string, so a Contact built here has no null fields.
        /// </summary>
        public static Contact Konwertuj(KontaktEurohermes kontakt)
        {
            return new Contact
            {
                phone = kontakt.Telefon ?? string.Empty,
                email = kontakt.Email ?? string.Empty,
                fax = kontakt.Fax ?? string.Empty,
                mobile = kontakt.TelefonMobilny ?? string.Empty,
                internet = kontakt.Internet ?? string.Empty,
                contactPerson = kontakt.OsobaKontaktowa ?? string.Empty
            };
        }
    }
}
