/*
 * Follows the same validate-then-submit flow as adding a collection, but for EdytowaneDaneZbioru,
 * which goes to the API's edit call. Zatwierdz sends data only when the null, type and
 * dispatch-date checks in SprawdzPoprawnosc all pass.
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
    public class AkcjaEdycjiZbioru : IAkcjaOknaGenerycznego
    {
        private readonly CzechLogisticApiService _api;

        public AkcjaEdycjiZbioru(CzechLogisticApiService api)
        {
            _api = api;
        }

        public bool SprawdzPoprawnosc(object obiekt, out List<string> bledy)
        {
            bledy = new List<string>();
            if (obiekt == null)
            {
                bledy.Add("Brak obiektu");
                return false;
            }

            if (!(obiekt is EdytowaneDaneZbioru zbior))
            {
                bledy.Add($"Niepoprawny obiekt: {obiekt.GetType()}");
                return false;
            }

            // Only dates before local midnight today fail, so any time today is accepted.
            if (zbior.DataNadania < DateTime.Today)
            {
                bledy.Add("Data nadania zbioru nie może być wcześniejsza niż dzisiaj.");
            }

            return !bledy.Any();
        }

        public bool Zatwierdz(object obiekt, out List<string> bledy)
        {
            bledy = new List<string>();
            // The validation errors replace the fresh list, so the caller gets exactly those
            // messages.
            if (!SprawdzPoprawnosc(obiekt, out List<string> bledyPoprawnosc))
            {
                bledy = bledyPoprawnosc;
                return false;
            }

            var edytowaneDane = obiekt as EdytowaneDaneZbioru;
            try
            {
                // The API's own boolean is returned here. A false from EdytuZbior gives false with
                // an empty bledy, while an exception is shown to the user and its message is added
                // to bledy.
                return _api.EdytuZbior(edytowaneDane);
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
