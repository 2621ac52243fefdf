/*
 * Holds two action codes as const strings, so their values are compiled into the code that uses
 * them.
 */
namespace DorvaTor.ModelSTD.COMMON
{
	public static class KodAkcjiPms
	{
		public const string EdycjaPrzyTworzeniuListuZeSkanu = "PPEDIT";
		public const string EdycjaJednorazowaPrzyTworzeniuListuZeSkanu = "PPEDIT1";
	}
}
