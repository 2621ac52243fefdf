/*
 * Asks the user for the parcel weight in a modal dialog and returns it as a decimal; cancelling
 * aborts with a KomunikatException.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Globalization;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
	public class WpisanieWagiPrzesylki
	{
		IWindowService _windowService;

		public WpisanieWagiPrzesylki(IWindowService windowService)
		{
			this._windowService = windowService;
		}

		public decimal Wpisz()
		{
			OknoZapytaniaOWartoscViewModel forma = new OknoZapytaniaOWartoscViewModel("Wpisz wagę przesyłki [kg]", string.Empty, string.Empty, "^[0-9]+([\\.,][0-9]+)?$");
			_windowService.ShowWindow(forma, "Przesyłka - waga");
			if (forma.CzyZapisany)
			{
				// The pattern allows a dot or a comma as separator. The comma becomes a dot so
				// that invariant parsing reads "2,5" as 2.5.
				return decimal.Parse(forma.Wartosc.Replace(',', '.'), CultureInfo.InvariantCulture);
			}
			throw new ModelSTD.WYJATKI.KomunikatException("Eksport anulowany - brak wpisanej wagi paczki");
		}
	}
}
