/*
 * Converts a Sello contractor record into a new Apaczka recipient by copying the name, address,
 * e-mail, postal code, town and phone field by field. The country is built from the record's
 * country code alone.
 */
using DorvaTor.External.Apaczka;
using DorvaTor.Model.APACZKA;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_APACZKA
{
    class KontrahentSelloDoOdbiorcaApaczka
    {
        public static KontrahentApaczka Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            KontrahentApaczka odbiorca = new KontrahentApaczka();

            odbiorca.Nazwa = kontrahent.NazwaFirmy;
            odbiorca.Adres1 = kontrahent.Adres;
            odbiorca.Email = kontrahent.Email;
            odbiorca.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Miejscowosc = kontrahent.Miejscowosc;
            odbiorca.Telefon = kontrahent.Telefon;

            // A fresh country object gets only the contractor's code. Its other fields keep
            // whatever the KrajApaczka constructor gives them.
            odbiorca.Kraj = new KrajApaczka();
            odbiorca.Kraj.Kod = kontrahent.KodKraju;

            return odbiorca;
        }
    }
}
