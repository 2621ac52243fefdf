/*
 * Adapts eMag Czech Logistic calls for the exporter as ICzechLogisticEMagZEtykietatora.
 * Registration is sent only when the error handler allows it, through the eMag-specific
 * ZapiszListEMag call. Each call builds its own CzechLogisticApiService from the account.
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
    public class DoCzechLogisticEMagBezView : ICzechLogisticEMagZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoCzechLogisticEMagBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
        }

        public StanPrzygotowaniaListu ZapiszList(ListCzechLogisticEMag list, KontoCzechLogistic kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // When the collected errors stop processing, no request is made and they are returned
            // as a conversion-error state.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            CzechLogisticApiService api = new CzechLogisticApiService(kontoPelne);
            return api.ZapiszListEMag(list);
        }

        /// <summary>
        /// Label download skips the error check and uses the same endpoint as the plain Czech
        /// Logistic path, keyed by tracking number.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, KontoCzechLogistic kontoPelne)
        {
            CzechLogisticApiService api = new CzechLogisticApiService(kontoPelne);
            return api.PobierzEtykiete(numerListu);
        }
    }
}
