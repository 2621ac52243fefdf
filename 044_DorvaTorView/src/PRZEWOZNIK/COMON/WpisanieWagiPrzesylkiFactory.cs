/*
 * Builds a weight prompt with the window service from WindowServiceFactory.DlaFormularzaListu.
 */
using DorvaTor.View.COMMON.OKNA;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
	public class WpisanieWagiPrzesylkiFactory
	{
		public static WpisanieWagiPrzesylki Get()
		{
			return new WpisanieWagiPrzesylki(WindowServiceFactory.DlaFormularzaListu());
		}
	}
}
