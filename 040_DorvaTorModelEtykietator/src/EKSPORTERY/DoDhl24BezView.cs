/*
 * Implements IDhl24ZEtykietatora by sending a DHL24 shipment through a Dhl24WebApiService built
 * for the given account, unless the conversion error handler decides to stop.
 */
using DorvaTor.External.Dhl;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoDhl24BezView: IDhl24ZEtykietatora
    {
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoDhl24BezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
        }
        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListDhl24 list, KontoDhl24 konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // When the handler says not to continue, no web request is made and the collected
            // conversion errors become the returned state.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            return new Dhl24WebApiService(konto).ZapiszList(list);

        }
    }
}
