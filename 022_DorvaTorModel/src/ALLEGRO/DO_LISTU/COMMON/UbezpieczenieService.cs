/*
 * Works out the insurance amount for an Allegro transaction from UbezpieczenieUstawienia.
 */
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON
{
    public class UbezpieczenieService
    {
        private UbezpieczenieUstawienia _ustawienia;
        public UbezpieczenieService(UbezpieczenieUstawienia ustawienia)
        {
            _ustawienia = ustawienia;
        }

        /// <summary>
        /// ZTransakcji beats Stale, and with neither the amount is zero; ZwiekszajDoPobrania then
        /// lifts it to KwotaPobrania if it is lower. Example: StaleKwota 100 with KwotaPobrania 150
        /// gives 150, and with KwotaPobrania 80 it stays 100.
        /// </summary>
        public decimal Get(RekordTransakcjiAllegroRest transakcja)
        {
            decimal kwota = default(decimal);
            if (_ustawienia.ZTransakcji)
                kwota = transakcja.Transakcja.LacznaCena;
            else if (_ustawienia.Stale)
                kwota = _ustawienia.StaleKwota;
            if (_ustawienia.ZwiekszajDoPobrania && kwota < transakcja.Wyznaczone.KwotaPobrania)
                kwota = transakcja.Wyznaczone.KwotaPobrania;
            return kwota;
        }

        public static decimal Get(RekordTransakcjiAllegroRest transakcja, UbezpieczenieUstawienia ustawienia)
        {
            var serwis = new UbezpieczenieService(ustawienia);
            return serwis.Get(transakcja);
        }
    }
}
