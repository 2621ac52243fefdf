/*
 * Asks for parcel length, width and height in a modal dialog and returns them as WymiaryPaczki. A
 * cancelled dialog throws KomunikatException instead of returning any sizes.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
	public class WpisanieWymiarowPaczki
	{
		IWindowService _windowService;

		public WpisanieWymiarowPaczki(IWindowService windowService)
		{
			this._windowService = windowService;
		}

		public WymiaryPaczki Wpisz()
		{
			WpisanieWymiarowPaczkiViewModel forma = new WpisanieWymiarowPaczkiViewModel("Wpisz wymiary przesyłki", true);
			_windowService.ShowWindow(forma, "Paczka - wymiary");
			if (forma.CzyZapisany)
			{
				// The values are copied straight from the dialog's properties.
				return new WymiaryPaczki() { Dlugosc = forma.Dlugosc, Szerokosc = forma.Szerokosc, Wysokosc = forma.Wysokosc };
			}
			throw new ModelSTD.WYJATKI.KomunikatException("Anulowano - brak podanych wymiarów");
		}
	}
}
