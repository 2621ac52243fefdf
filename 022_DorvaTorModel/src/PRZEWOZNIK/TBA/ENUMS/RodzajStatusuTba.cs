/*
 * Status codes, numbered 0 to 21 in declaration order.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
	public enum RodzajStatusuTba
	{
		IMP,
		ZPS,
		WDR,
		WYD,
		PLIMP,
		PK,
		WK,
		WE,
		WY,
		ZN,
		NA,
		OP,
		DS,
		ZK,
		OW,
		PP,
		UD,
		PM,
		NP,
		AN,
		BA,
		AV
	}
}
