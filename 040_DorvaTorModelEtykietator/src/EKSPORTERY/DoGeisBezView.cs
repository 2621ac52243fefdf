/*
 * Implements IGeisZEtykietatora by forwarding to a GeisApiService created per call for the given
 * account, after checking arguments and letting the conversion-error handler block submission.
 */
using System;
using DorvaTor.External.Geis;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GEIS.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
	public class DoGeisBezView : IGeisZEtykietatora
	{
		private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;


		public DoGeisBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
		{
			_obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
		}
		
		public StanPrzygotowaniaListu ZapiszList(ListGeis list, KontoGeis konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
		{
			if (list == null)
			{
				throw new ArgumentNullException(nameof(list));
			}
			
			if (konto == null)
			{
				throw new ArgumentNullException(nameof(konto));
			}

			if (bledyPrzetwarzania == null)
			{
				throw new ArgumentNullException(nameof(bledyPrzetwarzania));
			}
			
			// If the handler says stop, the collected errors become the returned state and no
			// request reaches Geis.
			if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
			{
				return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
			}

			// The service is created per call from the account, so this class keeps no per-account
			// state between lists.
			return new GeisApiService(konto).PrzygotujList(list);
		}



		public StanOdpowiedziPobraniaPlikow Drukuj(string numerListu, KontoGeis konto)
		{
			// Only the account is checked here; the list number is passed on as given.
			if (konto == null)
			{
				throw new ArgumentNullException(nameof(konto));
			}

			// Label options are fixed: Parcel channel, PDF, 200 dpi, top-left position;
			// changing them changes every Geis label.
			return new GeisApiService(konto).DrukujEtykiete(KanalDystrybucjiGeis.Parcel, numerListu, FormatEtykietyGeis.Pdf, RozdzielczoscEtykietyGeis.Dpi200, PozycjaEtykietyGeis.LewaGora);
		}
	}
}
