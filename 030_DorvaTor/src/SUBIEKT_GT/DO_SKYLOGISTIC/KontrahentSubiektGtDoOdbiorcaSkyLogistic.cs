/*
 * Maps a Subiekt GT contractor onto a SkyLogistic recipient. It copies the name, postal code, city
 * and phone, and keeps the street, house number and flat number as separate fields. No country
 * code or email is set.
 */
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_SKYLOGISTIC
{
    class KontrahentSubiektGtDoOdbiorcaSkyLogistic
    {
        /// <summary>
        /// Both kontrahent and its Adres must be non-null, because the initializer dereferences
        /// them and a null would throw NullReferenceException.
        /// </summary>
        public static OdbiorcaSkyLogistic Konwertuj(KontrahentSubiektGT kontrahent)
        {
            return new OdbiorcaSkyLogistic()
            {
                Nazwa = kontrahent.Adres.Nazwa,
                KodPocztowy = kontrahent.Adres.KodPocztowy,
                Miejscowosc = kontrahent.Adres.Miasto,
                Ulica = kontrahent.Adres.Ulica,
                NumerDomu = kontrahent.Adres.NumerDomu,
                NumerLokalu = kontrahent.Adres.NumerLokalu,
                Telefon = kontrahent.Telefon,
            };
        }
    }
}
