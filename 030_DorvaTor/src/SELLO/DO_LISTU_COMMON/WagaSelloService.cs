/*
 * Produces the per-package weight from WagaSelloUstawienia: GetWaga picks the raw value and Get
 * rounds it with Zaokraglanie.Zaokraglij using the configured Zaokraglenie. The static Get creates
 * a service for a single call.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using DorvaTor.ModelSTD.UTILS;

    public class WagaSelloService
    {
        private readonly WagaSelloUstawienia _ustawienia;

        public WagaSelloService(WagaSelloUstawienia ustawienia)
        {
            this._ustawienia = ustawienia;
        }

        public decimal Get(ISelloWagaZDokumentu paczka, int liczbaPaczek)
        {
            return Zaokraglanie.Zaokraglij(this.GetWaga(paczka, liczbaPaczek), this._ustawienia.Zaokraglenie);
        }

        private decimal GetWaga(ISelloWagaZDokumentu paczka, int liczbaPaczek)
        {
            // Flags are checked in the order CzyDomyslna, CzyZPaczki, CzyZPaczkiNaLiczbePaczek;
            // the first one set decides, and if none is set the result is zero.
            if (this._ustawienia.CzyDomyslna)
            {
                return this._ustawienia.Domyslna;
            }

            if (this._ustawienia.CzyZPaczki)
            {
                return paczka.WagaTowaru;
            }

            if (this._ustawienia.CzyZPaczkiNaLiczbePaczek)
            {
                // Guards the division, so zero packages yields zero. Example: WagaTowaru 10 over 4
                // packages is 2.5 before rounding.
                if (liczbaPaczek == 0)
                {
                    return decimal.Zero;
                }

                return paczka.WagaTowaru / liczbaPaczek;
            }

            return decimal.Zero;
        }

        public static decimal Get(WagaSelloUstawienia ustawienia, ISelloWagaZDokumentu paczka, int liczbaPaczek)
        {
            var serwis = new WagaSelloService(ustawienia);
            return serwis.Get(paczka, liczbaPaczek);
        }
    }
}
