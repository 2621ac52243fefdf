/*
 * Builds a Polkurier address from a Subiekt GT contractor: name, phone and e-mail come from the
 * contractor, and country, postcode, city, street, house and flat numbers come from its Adres.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_POLKURIER
{
    class KontrahentSubiektGtDoOdbiorcaPolkurier
    {
        public static AdresPolkurier Konwertuj(KontrahentSubiektGT kontrahent)
        {
            // Osoba is not set here, and the phone is copied as is, unlike GetOdbiorca in
            // SubiektGtDoPolkurier.
            var odbiorca = new AdresPolkurier
            {
                NazwaFirmy = kontrahent.Adres.Nazwa,
                Telefon = kontrahent.Telefon,
                Email = kontrahent.Email,

                KodKraju = kontrahent.Adres.KodKraju,
                KodPocztowy = kontrahent.Adres.KodPocztowy,
                Miasto = kontrahent.Adres.Miasto,
                Ulica = kontrahent.Adres.Ulica,
                NumerDomu = kontrahent.Adres.NumerDomu,
                NumerLokalu = kontrahent.Adres.NumerLokalu,
            };

            return odbiorca;
        }

    }
}
