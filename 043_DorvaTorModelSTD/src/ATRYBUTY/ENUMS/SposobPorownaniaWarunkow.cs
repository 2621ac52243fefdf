/*
 * Gives the two values an IGrupaWarunkow's Porownanie can take: Oraz (0) and Lub (1).
 */
namespace DorvaTor.ModelSTD.ATRYBUTY.ENUMS
{
	public enum SposobPorownaniaWarunkow
	{
		Oraz,
		Lub
	}
}
