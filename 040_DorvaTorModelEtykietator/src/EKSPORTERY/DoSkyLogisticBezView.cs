/*
 * Adapts the SkyLogistic API for the exporter: ZapiszList creates the API service for the account
 * and keeps it in _api, and PobierzEtykiete reuses that stored service.
 */
using DorvaTor.External.SkyLogistic;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoSkyLogisticBezView : ISkyLogisticZEtykietatora
    {
        private KontoSkyLogistic _konto;
        /// <summary>
        /// Set only by ZapiszList, so PobierzEtykiete needs an earlier ZapiszList on the same
        /// instance that got past the conversion-error check; labels come from the account used in
        /// the most recent send.
        /// </summary>
        private ISkyLogisticZapiszList _api;
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoSkyLogisticBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
        }

        public StanPrzygotowaniaListu ZapiszList(ListSkyLogistic list, KontoSkyLogistic konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Conversion errors that the policy does not let through end the call here, before any
            // service is created.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania);
            }
            _api = new SkyLogisticApiService(konto);
            return _api.ZapiszList(list);
        }

        public StanOdpowiedziPobraniaPliku PobierzEtykiete(TypListuSkyLogistic typEtykiety, string numerListu)
        {
            return _api.PobierzEtykiete(typEtykiety, numerListu);
        }
    }
}
