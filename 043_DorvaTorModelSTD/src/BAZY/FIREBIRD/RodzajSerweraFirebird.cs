/*
 * Chooses between the two Firebird deployment kinds, Serwer (0) and Embedded (1).
 */
namespace DorvaTor.ModelSTD.BAZY.FIREBIRD
{
	public enum RodzajSerweraFirebird
	{
		Serwer,
		Embedded
	}
}
