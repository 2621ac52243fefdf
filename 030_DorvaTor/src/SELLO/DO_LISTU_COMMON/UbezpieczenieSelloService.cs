/*
 * Computes the insurance amount for a Sello package from UbezpieczenieSelloUstawienia; the static
 * Get builds a new service for each call.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using MODEL;

    internal class UbezpieczenieSelloService
    {
        private readonly UbezpieczenieSelloUstawienia _ustawienia;

        public UbezpieczenieSelloService(UbezpieczenieSelloUstawienia ustawienia)
        {
            this._ustawienia = ustawienia;
        }

        /// <summary>
        /// CzyZPaczki wins over CzyDomyslne, and with neither set the base is zero.
        /// CzyZwiekszajDoPobrania then raises it to KwotaPobrania when that is larger: package
        /// amount 100 with pobranie 250 gives 250, while pobranie 80 keeps 100.
        /// </summary>
        public decimal Get(RekordPaczkiSello paczka)
        {
            var wynik = default(decimal);

            if (this._ustawienia.CzyZPaczki)
            {
                wynik = paczka.KwotaUbezpieczenia;
            }
            else if (this._ustawienia.CzyDomyslne)
            {
                wynik = this._ustawienia.Domyslne;
            }

            if (this._ustawienia.CzyZwiekszajDoPobrania && paczka.KwotaPobrania > wynik)
            {
                wynik = paczka.KwotaPobrania;
            }

            return wynik;
        }

        public static decimal Get(UbezpieczenieSelloUstawienia ustawienia, RekordPaczkiSello paczka)
        {
            var serwis = new UbezpieczenieSelloService(ustawienia);
            return serwis.Get(paczka);
        }
    }
}
