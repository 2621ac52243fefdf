/*
 * Copies a Subiekt GT contractor's address, e-mail and phone one to one into a DHL24 contact, with
 * no cleanup or defaults applied.
 */
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP
{
    class KontrahentSubiektGtDoOdbiorcaDHLParcelShop
    {
        public static KontrahentDhl24 Konwertuj(KontrahentSubiektGT kontrahent)
        {
            KontrahentDhl24 odbiorca = new KontrahentDhl24()
            {
                Nazwa = kontrahent.Adres.Nazwa,
                KodKraju = kontrahent.Adres.KodKraju,
                KodPocztowy = kontrahent.Adres.KodPocztowy,
                Miasto = kontrahent.Adres.Miasto,
                Ulica = kontrahent.Adres.Ulica,
                NumerDomu = kontrahent.Adres.NumerDomu,
                NumerLokalu = kontrahent.Adres.NumerLokalu,
                Nazwisko = string.Empty,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };

            return odbiorca;
        }
    }
}
