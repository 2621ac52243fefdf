/*
 * Implements IFedexZEtykietatora by passing FedEx calls straight to a FedexApiService built for
 * the given account, after the conversion-error handler decides whether a list may be submitted.
 */
using DorvaTor.External.Fedex;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
	public class DoFedExBezView : IFedexZEtykietatora
	{
		private IObslugaBledowKonwersji _obslugaBledowKonwersji;

		public DoFedExBezView(IObslugaBledowKonwersji obslugaBledowKonwersji)
		{
			_obslugaBledowKonwersji = obslugaBledowKonwersji;
		}

		public StanPrzygotowaniaListu ZapiszList(RekordListuFedEx list, KontoFedEx konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
		{
			// When the handler refuses to continue, the collected conversion errors become the
			// returned state and no request is sent.
			if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
			{
				return new StanPrzygotowaniaListuZEtykieta(StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList()));
			}
			
			return new FedexApiService(konto).ZapiszList(list);
		}

		public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, KontoFedEx konto)
		{
			return new FedexApiService(konto).PobierzEtykiete(numerListu);
		}
	}
}
