/*
 * Creates an Eurohermes shipment through the carrier API and fetches its label, with no UI step.
 * ZapiszList first asks the injected handler whether the conversion errors collected so far allow
 * it to go on. Only then does it build an EurohermesApiService from the account. PobierzEtykiete
 * builds its own service on each call, so the two methods share no connection state.
 */
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoEurohermesBezView : IEurohermesZEtykietatora
    {
        private IObslugaBledowKonwersji _obslugaBledowKonwersji;

        public DoEurohermesBezView(IObslugaBledowKonwersji obslugaBledowKonwersji)
        {
            _obslugaBledowKonwersji = obslugaBledowKonwersji;
        }

        public StanPrzygotowaniaListu ZapiszList(ListEurohermes list, KontoEurohermes konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // When the handler says stop, the collected errors become the result and no API call
            // is made.
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            External.Eurohermes.EurohermesApiService api = new External.Eurohermes.EurohermesApiService(konto);
            return api.ZapiszList(list);
        }

        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string idEurohermes, KontoEurohermes konto)
        {
            External.Eurohermes.EurohermesApiService api = new External.Eurohermes.EurohermesApiService(konto);
            return api.PobierzEtykiete(idEurohermes);
        }
    }
}
