/*
 * Adapts the Swiat Przesylek API to ISwiatPrzesylek. Each call builds a new communication channel
 * from the account's login and API key, and a new service to send the list.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.External.SwiatPrzesylek;
using DorvaTor.External.SwiatPrzesylek.API;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoSwiatPrzesylekApi: ISwiatPrzesylek
    {
        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListSwiatPrzesylek list, KontoSwiatPrzesylek konto)
        {
            var komunikacja = new Komunikacja(konto.Login, konto.KluczApi);
            var api = new SwiatPrzesylekApiService(konto, komunikacja);
            return api.ZapiszList(list);
        }
    }
}
