/*
 * Copies a Subiekt GT contractor's name, phone, email and address into a new Czech Logistic
 * recipient, merging the flat number into the house number. Adres is read without a null check, so
 * the contractor must have an address.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    class KontrahentSubiektGtDoOdbiorcaCzechLogistic
    {
        public static OdbiorcaCzechLogistic Konwertuj(KontrahentSubiektGT kontrahent)
        {
            var odbiorca = new OdbiorcaCzechLogistic();

            odbiorca.Nazwa = kontrahent.Adres.Nazwa;
            odbiorca.Telefon = kontrahent.Telefon;
            odbiorca.Email = kontrahent.Email;
            odbiorca.KodKraju = kontrahent.Adres.KodKraju;
            odbiorca.KodPocztowy = kontrahent.Adres.KodPocztowy;
            odbiorca.Miasto = kontrahent.Adres.Miasto;
            odbiorca.Ulica = kontrahent.Adres.Ulica;
            odbiorca.NumerDomu = kontrahent.Adres.NumerDomu;
            // A flat number that is not blank is appended after a space, so house "12" with flat
            // "3A" gives "12 3A". A null, empty or whitespace flat number leaves the house number
            // as it is.
            if (!string.IsNullOrWhiteSpace(kontrahent.Adres.NumerLokalu))
            {
                odbiorca.NumerDomu += " " + kontrahent.Adres.NumerLokalu;
            }
            return odbiorca;
        }
    }
}
