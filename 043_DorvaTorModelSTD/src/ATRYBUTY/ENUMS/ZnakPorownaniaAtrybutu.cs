/*
 * Enumerates eight comparison operators, RownaSie = 0 to NieJestPuste = 7; inserting a member
 * renumbers those after it.
 */
namespace DorvaTor.ModelSTD.ATRYBUTY.ENUMS
{
	public enum ZnakPorownaniaAtrybutu
	{
		RownaSie,
		Zawiera,
		WiekszeNiz,
		MniejszeNiz,
		NieRownaSie,
		NieZawiera,
		JestPuste,
		NieJestPuste
	}
}
