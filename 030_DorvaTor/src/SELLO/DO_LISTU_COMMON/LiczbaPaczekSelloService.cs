/*
 * Works out how many parcels a Sello package record ships as, using the mode chosen in
 * LiczbaPaczekSelloUstawienia. Wylicz checks the modes in a fixed order, and the first enabled one
 * wins.
 */
using System;
using DorvaTor.SELLO.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    public class LiczbaPaczekSelloService
    {
        private LiczbaPaczekSelloUstawienia _ustawienia;
        public LiczbaPaczekSelloService(LiczbaPaczekSelloUstawienia ustawienia)
        {
            _ustawienia = ustawienia;
        }
        public int Wylicz(RekordPaczkiSello paczka)
        {
            // A fixed count takes priority. If it is enabled, the Allegro value and the weight
            // limit are never looked at, even when those flags are also set.
            if(_ustawienia.CzyStalaLiczba)
            {
                return _ustawienia.StalaLiczba;
            }
            if (_ustawienia.CzyZObliczeniaAllegro)
            {
                return paczka.ObliczonaLiczbaPaczek;
            }
            if(_ustawienia.CzyZPodzialuWagi)
            {
                // This guard stops a division by zero below. The settings view model blocks saving
                // this state, but settings built elsewhere can still arrive here with a zero
                // limit.
                if(_ustawienia.LimitWagi==0)
                {
                    throw new InvalidOperationException("Limit wagi w ustawieniach liczby paczek nie może być równy zeru!");
                }
                // For example, a goods weight of 25 with a limit of 10 passes 2.5 to
                // WGoreDoCalkowitej.
                return Zaokraglanie.WGoreDoCalkowitej(paczka.WagaTowaru / _ustawienia.LimitWagi);
            }
            // When no mode is enabled, the result is 0.
            return 0;
           
        }
        /// <summary>
        /// Static shortcut for a single calculation. It builds a throwaway service and calls Wylicz
        /// once.
        /// </summary>
        public static int Get(LiczbaPaczekSelloUstawienia ustawienia, RekordPaczkiSello paczka)
        {
            var lps = new LiczbaPaczekSelloService(ustawienia);
            return lps.Wylicz(paczka);
        }
    }
}
