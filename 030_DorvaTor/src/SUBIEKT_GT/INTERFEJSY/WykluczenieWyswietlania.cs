/*
 * Holds serializable flags, one per payment-amount kind, marking which amounts are excluded from
 * display.
 */
using System;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class WykluczenieWyswietlania
    {
        public WykluczenieWyswietlania()
        {
          
        }

        public bool KwotaPrzedplata { get; set; }
        public bool KwotaPrzelew { get; set; }
        public bool KwotaGotowka { get; set; }
        public bool KwotaKredyt { get; set; }
        public bool KwotaKarta { get; set; }
        public bool KwotaKredutKupiecki { get; set; }

        /// <summary>
        /// This is true when at least one of the six flags is set, so a fresh instance with all
        /// flags false is inactive.
        /// </summary>
        public bool CzyAktywne
        {
            get
            {
                if(KwotaGotowka == true ||
                      KwotaKarta == true ||
                      KwotaKredutKupiecki == true ||
                      KwotaKredyt == true||
                      KwotaPrzedplata == true ||
                      KwotaPrzelew == true)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
