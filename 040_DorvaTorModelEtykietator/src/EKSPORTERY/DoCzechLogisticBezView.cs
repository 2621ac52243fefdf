/*
 * Adapts Czech Logistic calls for the exporter as ICzechLogisticZEtykietatora. It gates list
 * registration on the errors collected during conversion, then calls a CzechLogisticApiService
 * that is created anew from the account on every call.
 */
using DorvaTor.External.CzechLogistic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoCzechLogisticBezView : ICzechLogisticZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoCzechLogisticBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
        }

        public StanPrzygotowaniaListu ZapiszList(ListCzechLogistic list, KontoCzechLogistic kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // If the error handler says not to continue, no request is sent and the collected
            // errors come back as a conversion-error state.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            CzechLogisticApiService api = new CzechLogisticApiService(kontoPelne);
            return api.ZapiszList(list);
        }

        /// <summary>
        /// Unlike ZapiszList, this does no error-container check; the label is requested directly
        /// by the tracking number.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, KontoCzechLogistic kontoPelne)
        {
            CzechLogisticApiService api = new CzechLogisticApiService(kontoPelne);
            return api.PobierzEtykiete(numerListu);
        }
    }
}
