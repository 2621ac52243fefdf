using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// A contractor found in Sello as the KontrahentPacketa recipient of a shipment form: the name is the company name, or the contact name without one; the address line is the street, with "." as house number.
    /// </summary>
    internal class KontrahentSelloDoKontrahentPacketa
    {
        public static KontrahentPacketa Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            KontrahentPacketa odbiorca = new KontrahentPacketa();
            odbiorca.Nazwa = Nazwa(kontrahent);
            odbiorca.Email = kontrahent.Email;
            odbiorca.Telefon = kontrahent.Telefon;
            odbiorca.KodKraju = kontrahent.KodKraju;
            odbiorca.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Miasto = kontrahent.Miejscowosc;
            odbiorca.Ulica = kontrahent.Adres;
            odbiorca.NumerDomu = ".";
            return odbiorca;
        }

        /// <summary>The company name, or the contact name when Sello has no company name.</summary>
        private static string Nazwa(WyszukiwanyKontrahentSello kontrahent)
        {
            return string.IsNullOrWhiteSpace(kontrahent.NazwaFirmy) ? kontrahent.Nazwa : kontrahent.NazwaFirmy;
        }
    }
}
