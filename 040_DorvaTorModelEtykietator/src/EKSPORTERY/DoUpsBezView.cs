/*
 * Sends a UPS list without a view. It refuses to call UPS when the conversion-error handler says
 * not to continue. Otherwise it sends the list through a service that the factory builds from the
 * account and the token store.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.External.UpsRest;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;


namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoUpsBezView: IUpsZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowKonwersji;
        private readonly IUpsBazaTokenow _bazaTokenow;

        public DoUpsBezView(IObslugaBledowKonwersji obslugaBledowKonwersji, IUpsBazaTokenow bazaTokenow)
        {
            // Both dependencies are required, so a null one fails at construction instead of at
            // the first send.
            _obslugaBledowKonwersji = obslugaBledowKonwersji ?? throw new System.ArgumentNullException(nameof(obslugaBledowKonwersji));
            _bazaTokenow = bazaTokenow ?? throw new System.ArgumentNullException(nameof(bazaTokenow));
        }

        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListUps list, KontoUps konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            return UpsApiServiceFactory.Get(konto, _bazaTokenow).ZapiszList(list);
       } 
    }
}
