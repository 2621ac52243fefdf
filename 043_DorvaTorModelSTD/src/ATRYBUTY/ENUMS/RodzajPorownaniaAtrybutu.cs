/*
 * Enumerates three comparison kinds, Tekstowe = 0 through LiczbyRzeczywiste = 2, by declaration
 * order.
 */
namespace DorvaTor.ModelSTD.ATRYBUTY.ENUMS
{
	public enum RodzajPorownaniaAtrybutu
	{
		Tekstowe,
		LiczbyCalkowite,
		LiczbyRzeczywiste
	}
}
