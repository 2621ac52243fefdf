/*
 * Result for several files. It starts as Blad with empty Pliki and Bledy, so success must be set
 * explicitly.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public class StanOdpowiedziPobraniaPlikow : StanOdpowiedziPobieraniaPlikuBase
    {
        public StanOdpowiedziPobraniaPlikow()
        {
            Pliki = new List<ZwroconaEtykieta>();
            Status = StatusPobraniaEtykiety.Blad;
            Bledy = new List<string>();
        }


        public List<ZwroconaEtykieta> Pliki { get; set; }


        /// <summary>
        /// The initializer adds to the Bledy list built by the constructor instead of replacing it.
        /// </summary>
        public static StanOdpowiedziPobraniaPlikow DlaBledu(string blad)
        {
            return new StanOdpowiedziPobraniaPlikow() {
                Status = StatusPobraniaEtykiety.Blad,
                Bledy =  { blad }
            };
        }
    }
}
