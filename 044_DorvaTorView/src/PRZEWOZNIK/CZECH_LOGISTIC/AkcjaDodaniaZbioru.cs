/*
 * Validates a new NowyZbior collection and sends it to the Czech Logistic API from a generic form
 * window. Zatwierdz always runs SprawdzPoprawnosc first and calls the API only when validation
 * reports no errors.
 */
using DorvaTor.External.CzechLogistic;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class AkcjaDodaniaZbioru : IAkcjaOknaGenerycznego
    {
        private readonly CzechLogisticApiService _api;

        public AkcjaDodaniaZbioru(CzechLogisticApiService api)
        {
            _api = api;
        }

        /// <summary>
        /// A null or wrongly typed object stops at once with a single error. Only a NowyZbior goes
        /// on to the dispatch-date check.
        /// </summary>
        public bool SprawdzPoprawnosc(object obiekt, out List<string> bledy)
        {
            bledy = new List<string>();
            if (obiekt == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            if(!(obiekt is NowyZbior zbior))
            {
                bledy.Add($"Niepoprawny obiekt: {obiekt.GetType()}");
                return false;
            }

            // DateTime.Today is midnight at the start of the current day, so any time today passes
            // and only earlier days are rejected.
            if(zbior.DataNadania < DateTime.Today)
            {
                bledy.Add("Data nadania zbioru nie może być wcześniejsza niż dzisiaj.");
            }

            return !bledy.Any();
        }

        public bool Zatwierdz(object obiekt, out List<string> bledy)
        {
            bledy = new List<string>();
            if(!SprawdzPoprawnosc(obiekt, out List<string> bledyPoprawnosc))
            {
                bledy = bledyPoprawnosc;
                return false;
            }

            var nowyZbior = obiekt as NowyZbior;
            // Success means DodajZbior returned without throwing. An exception is shown to the
            // user, and its message is returned in bledy with false.
            try
            {
                _api.DodajZbior(nowyZbior);
                return true;
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
                bledy.Add(ex.Message);
                return false;
            }
        }
    }
}
