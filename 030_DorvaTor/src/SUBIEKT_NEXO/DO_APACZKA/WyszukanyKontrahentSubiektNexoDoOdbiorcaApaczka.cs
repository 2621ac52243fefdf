/*
 * Converts a contractor record found in Subiekt nexo into recipient objects for two carriers,
 * Apaczka and Geis, through two static converters that share no state. Both read the same source
 * fields and build the street line the same way, but Geis splits long names and puts contact data
 * in a separate object.
 */
using DorvaTor.SUBIEKT_NEXO.MODEL;
using ApaczkaModel = DorvaTor.Model.APACZKA;

namespace DorvaTor.SUBIEKT_NEXO.DO_APACZKA
{  
    /// <summary>
    /// Klasa odpowiadająca za przekonwertowanie danych odbiorcy
    /// na dane uzywane przez Apaczka
    /// </summary>
    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaApaczka
    {
        public static ApaczkaModel.KontrahentApaczka Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            ApaczkaModel.KontrahentApaczka odbiorca = new ApaczkaModel.KontrahentApaczka();
            odbiorca.Nazwa = kontrahent.Nazwa;
            // The street line is "street house", and " m. flat" is added only when the flat number
            // is not blank. For example, Polna, 5 and 12 give "Polna 5 m. 12".
            odbiorca.Adres1 = $"{kontrahent.Ulica} {kontrahent.NumerDomu}";
            if (!string.IsNullOrWhiteSpace(kontrahent.NumerLokalu)) 
                odbiorca.Adres1 += $" m. {kontrahent.NumerLokalu}";
            odbiorca.Email = kontrahent.Email;
            odbiorca.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Miejscowosc = kontrahent.Miejscowosc;
            odbiorca.Telefon = kontrahent.Telefon;
            // The contact person is the contractor's surname, not the full name held in Nazwa.
            odbiorca.OsKontaktowa = kontrahent.Nazwisko;
            // Kraj has to be created before its Kod can be set, because a new KontrahentApaczka is
            // not shown to create one.
            odbiorca.Kraj = new ApaczkaModel.KrajApaczka();
            odbiorca.Kraj.Kod = kontrahent.KodPanstwa;

            return odbiorca;
        }
    }
    
    /// <summary>
    /// Klasa odpowiadająca za przekonwertowanie danych odbiorcy
    /// na dane uzywane przez Geis
    /// </summary>
    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaGeis
    {
        public static DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.KontrahentGeis Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.AdresGeis adres = new ModelSTD.PRZEWOZNIK.GEIS.AdresGeis();
            // Nazwa must not be null, because Length is read here. A name longer than 50
            // characters is split at 50. A 70-character name gives Nazwa1 its first 50 characters
            // and Nazwa2 the other 20. Otherwise Nazwa2 is left unset.
            if (kontrahent.Nazwa.Length > 50)
            {
                adres.Nazwa1 = kontrahent.Nazwa.Substring(0, 50);
                adres.Nazwa2 = kontrahent.Nazwa.Substring(50);
            }
            else
            {
                adres.Nazwa1 = kontrahent.Nazwa;
            }
            adres.KodKraju = kontrahent.KodPanstwa;
            adres.KodPocztowy = kontrahent.KodPocztowy;
            adres.Miasto = kontrahent.Miejscowosc;
            adres.Ulica = $"{kontrahent.Ulica} {kontrahent.NumerDomu}";
            if (!string.IsNullOrWhiteSpace(kontrahent.NumerLokalu)) 
                adres.Ulica += $" m. {kontrahent.NumerLokalu}";

            ModelSTD.PRZEWOZNIK.GEIS.KontaktGeis kontaktGeis = new ModelSTD.PRZEWOZNIK.GEIS.KontaktGeis();
            kontaktGeis.Telefon = kontrahent.Telefon;
            kontaktGeis.Email = kontrahent.Email;
            // The contact name takes the full, unsplit Nazwa.
            kontaktGeis.Nazwa = kontrahent.Nazwa;

            DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.KontrahentGeis odbiorca = new ModelSTD.PRZEWOZNIK.GEIS.KontrahentGeis()
            {
                KontaktOdbiorcy = kontaktGeis,
                Odbiorca = adres
            };

            return odbiorca;
        }
    }
}
