/*
 * Adapts a Pekaes account to the label flow. Each call creates a new PekaesApiService from the
 * account and hands off either registering a list or downloading its labels by list number.
 */
using DorvaTor.External.Pekaes;
using DorvaTor.External.Pekaes.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;


namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoPekaesBezView : IPekaesZEtykietatora
    {
        private IObslugaBledowKonwersji _obslugaBledowKonwersji;
        public DoPekaesBezView(IObslugaBledowKonwersji obslugaBledowKonwersji)
        {
            _obslugaBledowKonwersji = obslugaBledowKonwersji;
        }

        public StanPrzygotowaniaListu ZapiszList(ListPekaes list, KontoPekaes konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // If the handler says conversion errors must stop processing, the API is never called.
            // A StanPrzygotowaniaListuZEtykieta wrapping the error list is returned instead.
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
                return new StanPrzygotowaniaListuZEtykieta(StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList()));

            var api = new PekaesApiService(konto);

            return api.ZapiszList(list);
        }

        public StanOdpowiedziPobraniaPlikow PobierzEtykiete(string numerListu, KontoPekaes konto)
        {
            var api = new PekaesApiService(konto);
            return api.PobierzEtykiete(numerListu);
        }
    }
}
