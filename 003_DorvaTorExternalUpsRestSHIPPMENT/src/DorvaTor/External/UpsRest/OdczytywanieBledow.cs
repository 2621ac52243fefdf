/*
 * Turns an error response body into a list of message strings, and never lets a parse failure
 * escape to the caller.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest
{

    public static class OdczytywanieBledow
    {

        public static List<string> Odczytaj(string response)
        {
            try
            {

                // A body that isn't the expected JSON error shape throws here, and a literal null
                // body fails at the Listuj call; both cases land in the catch.
                ShipmentResponseErrorsContainer listaErrorow = JsonConvert.DeserializeObject<ShipmentResponseErrorsContainer>(response);
                return listaErrorow.Listuj();
            }
            catch (Exception ex)
            {

                Loger.Instance.ZalogujBlad(ex);
                // On failure the list has two entries: the combined exception messages and the raw
                // response.
                return new List<string>() { "CYVATRO: Błąd przy próbie odczytania komunikatu:" + ex.GetWszysktieMessage(), response };
            }
        }

    }

}
