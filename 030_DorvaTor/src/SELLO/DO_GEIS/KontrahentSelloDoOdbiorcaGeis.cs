/*
 * Converts a searched Sello contractor into a Geis contractor made of a recipient address and a
 * recipient contact, copying the location fields one to one and splitting the company name across
 * two name fields.
 */
namespace DorvaTor.SELLO.DO_GEIS
{
    using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
    using DorvaTor.SELLO.MODEL;

    internal class KontrahentSelloDoOdbiorcaGeis
    {
        public static KontrahentGeis Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            var odbiorca = new AdresGeis();
            // Names over 50 characters are split: the first 50 go to Nazwa1 and the rest go to
            // Nazwa2 without being shortened. For example, a 70-character name gives 50 and 20.
            // Shorter names leave Nazwa2 unset.
            if (kontrahent.NazwaFirmy.Length > 50)
            {
                odbiorca.Nazwa1 = kontrahent.NazwaFirmy.Substring(0, 50);
                odbiorca.Nazwa2 = kontrahent.NazwaFirmy.Substring(50);
            }
            else
            {
                odbiorca.Nazwa1 = kontrahent.NazwaFirmy;
            }
            
            odbiorca.KodKraju = kontrahent.KodKraju;
            odbiorca.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Miasto = kontrahent.Miejscowosc;
            odbiorca.Ulica = kontrahent.Adres;

            var kontaktOdbiorcy = new KontaktGeis();
            kontaktOdbiorcy.Telefon = kontrahent.Telefon;
            kontaktOdbiorcy.Email = kontrahent.Email;
            kontaktOdbiorcy.Nazwa = kontrahent.Nazwa;

            return new KontrahentGeis()
            {
                KontaktOdbiorcy = kontaktOdbiorcy,
                Odbiorca = odbiorca
            };
        }
    }
}
