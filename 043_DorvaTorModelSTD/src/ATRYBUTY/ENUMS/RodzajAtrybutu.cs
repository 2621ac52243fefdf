/*
 * Enumerates four attribute value kinds, numbered 0 to 3 by declaration order.
 */
namespace DorvaTor.ModelSTD.ATRYBUTY.ENUMS
{
	public enum RodzajAtrybutu
	{
		Tekst,
		LiczbaCalkowita,
		LiczbaRzeczywista,
		Data
	}
}
