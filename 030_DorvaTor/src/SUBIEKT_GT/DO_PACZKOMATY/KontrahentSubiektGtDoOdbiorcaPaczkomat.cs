/*
 * Copies a Subiekt GT contractor's address parts (name, postal code, city, street, house and flat
 * number), its email and its phone into a new parcel-locker recipient.
 */
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_PACZKOMATY
{
    class KontrahentSubiektGtDoOdbiorcaPaczkomat
    {
        public static OdbiorcaPaczkomat Konwertuj(KontrahentSubiektGT kontrahent)
        {
            var odbiorca = new OdbiorcaPaczkomat();
            // The company name comes from the address's name, so both kontrahent and its Adres
            // must be non-null or this line throws NullReferenceException.
            odbiorca.NazwaFirmy = kontrahent.Adres.Nazwa;
            odbiorca.KodPocztowy = kontrahent.Adres.KodPocztowy;
            odbiorca.Miejscowosc = kontrahent.Adres.Miasto;
            odbiorca.Ulica = kontrahent.Adres.Ulica;
            odbiorca.NumerDomu = kontrahent.Adres.NumerDomu;
            odbiorca.NumerLokalu = kontrahent.Adres.NumerLokalu;
            odbiorca.Email = kontrahent.Email;
            odbiorca.Telefon = kontrahent.Telefon;

            return odbiorca;

        }
    }
}
