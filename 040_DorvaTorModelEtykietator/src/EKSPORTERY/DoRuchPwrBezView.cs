/*
 * Adapts the Ruch API for the exporter. It holds the conversion-error policy and the location
 * source passed to its constructor and creates a fresh RuchApiService for every call.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.External.Ruch;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoRuchPwrBezView : IRuchZEtykietatora
    {
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private ILokalizacjeRuch _lokalizacje;

        public DoRuchPwrBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania, ILokalizacjeRuch lokalizacje)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
            _lokalizacje = lokalizacje;
        }

        public StanPrzygotowaniaListu PrzygotujList(ListPWR list, KontoPWR konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // When the policy says not to continue, the collected conversion errors are returned
            // as the preparation result and the API is never called.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania);
            }
            return new RuchApiService(konto, _lokalizacje).PrzygotujList(list);
        }

        public StanOdpowiedziPobraniaPliku PobierzWydruk(string NumerListu, KontoPWR konto)
        {
            // The print request uses a service built anew from the account, separate from the one
            // that prepared the list.
            return new RuchApiService(konto, _lokalizacje).PobierzWydrukZOczekiwaniem(NumerListu);
        }
    }
}
