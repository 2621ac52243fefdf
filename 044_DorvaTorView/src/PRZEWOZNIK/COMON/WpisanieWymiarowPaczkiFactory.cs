/*
 * Builds a dimensions prompt with the window service from WindowServiceFactory.DlaFormularzaListu.
 */
using DorvaTor.View.COMMON.OKNA;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
	public class WpisanieWymiarowPaczkiFactory
	{
		public static WpisanieWymiarowPaczki Get()
		{
			return new WpisanieWymiarowPaczki(WindowServiceFactory.DlaFormularzaListu());
		}
	}
}
