/*
 * Maps a Subiekt GT contractor onto a DPD contractor, copying name, country, postcode, city,
 * street, house number, email and phone from the contractor and its Adres.
 */
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    class KontrahentSubiektGtDoOdbiorcaDPD
    {
        public static KontrahentDPD Konwertuj(KontrahentSubiektGT kontrahent)
        {
            KontrahentDPD wynik = new KontrahentDPD();
            wynik.Nazwa = kontrahent.Adres.Nazwa;

            wynik.Adres = new AdresDPD();
            wynik.Adres.KodKraju = kontrahent.Adres.KodKraju;
            wynik.Adres.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.Adres.Miejscowosc = kontrahent.Adres.Miasto;
            wynik.Adres.Ulica = kontrahent.Adres.Ulica;
            wynik.Adres.NumerDomu = kontrahent.Adres.NumerDomu;
            // A non-blank flat number is appended to the house number: house "12" and flat "3"
            // give "12 m. 3". A blank flat leaves the house number as it is.
            if (!string.IsNullOrWhiteSpace(kontrahent.Adres.NumerLokalu))
            {
                wynik.Adres.NumerDomu += " m. " + kontrahent.Adres.NumerLokalu;
            }

            wynik.Email = kontrahent.Email;
            wynik.Telefon = kontrahent.Telefon;

            return wynik;
        }
    }
}
