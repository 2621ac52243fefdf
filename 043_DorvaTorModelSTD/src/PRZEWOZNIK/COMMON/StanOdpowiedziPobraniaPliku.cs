/*
 * Result of one file download that starts as Blad, holds the returned file, and can take over the
 * outcome of a retry. The factory and helper methods set Blad together with a message, and
 * ZwrocJakoBlad returns the same object so a failure can be returned in one statement.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public class StanOdpowiedziPobraniaPliku : StanOdpowiedziPobieraniaPlikuBase
    {
        public StanOdpowiedziPobraniaPliku()
        {
            Status = StatusPobraniaEtykiety.Blad;
            Bledy = new List<string>();
        }

        public ZwroconaEtykieta Plik { get; set; }


        public static StanOdpowiedziPobraniaPliku DlaBledu(string blad, string request = "", string response = "")
        {
            // Bledy = { blad } calls Add on the list the constructor created, so that list must
            // exist before the initializer runs.
            var stan = new StanOdpowiedziPobraniaPliku() {
                Bledy = { blad },
                Status = StatusPobraniaEtykiety.Blad,
            };
            stan.ZapiszRequestResponse(request, response);
            return stan;
        }


        /// <summary>
        /// Ustawia dane z nowej próby pobrania - trzeba uważać, żeby Bledy były ustawione na new List<string>()
        /// </summary>
        /// <param name="stanProby"></param>
        public void AktualizujProbaPobrania(StanOdpowiedziPobraniaPliku stanProby)
        {
            // Status and Plik are overwritten with the retry's values, even a null Plik.
            // DodajKomunikacje then hands the retry's communication data to the base class.
            this.Status = stanProby.Status;
            this.Plik = stanProby.Plik;
            this.DodajKomunikacje(stanProby);
        }

        public bool CzyPobrano()
        {
            return this.Status == StatusPobraniaEtykiety.Pobrano;
        }

        public bool CzyBlad()
        {
            return this.Status == StatusPobraniaEtykiety.Blad;
        }

        public StanOdpowiedziPobraniaPliku ZwrocJakoBlad(string blad)
        {
            this.Bledy.Add(blad);
            this.Status = StatusPobraniaEtykiety.Blad;
            return this;
        }
    }
}
