/*
 * Builds a PostInt recipient from a Subiekt GT contractor. The name, phone and e-mail go on the
 * recipient, and the address parts go into a new nested AdresPostInt.
 */
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_POST_INT
{
    class KontrahentSubiektGtDoOdbiorcaPostInt
    {
        public static OdbiorcaPostInt Konwertuj(KontrahentSubiektGT kontrahent)
        {
            var odbiorca = new OdbiorcaPostInt();

            odbiorca.Nazwa = kontrahent.Adres.Nazwa;
            odbiorca.Telefon = kontrahent.Telefon;
            odbiorca.Email = kontrahent.Email;

            // The nested address must be created before its fields are set.
            odbiorca.Adres = new AdresPostInt();
            odbiorca.Adres.KodKraju = kontrahent.Adres.KodKraju;
            odbiorca.Adres.KodPocztowy = kontrahent.Adres.KodPocztowy;
            // The city name is stored unchanged in MiastoId.
            odbiorca.Adres.MiastoId = kontrahent.Adres.Miasto;
            odbiorca.Adres.Ulica = kontrahent.Adres.Ulica;
            odbiorca.Adres.NumerDomu = kontrahent.Adres.NumerDomu;
            odbiorca.Adres.NumerLokalu = kontrahent.Adres.NumerLokalu;

            return odbiorca;
        }
    }
}
