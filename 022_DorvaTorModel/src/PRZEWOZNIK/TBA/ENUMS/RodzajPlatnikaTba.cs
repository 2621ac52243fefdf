/*
 * Payer kinds: sender, recipient or third party, numbered 1 to 3.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
	public enum RodzajPlatnikaTba
	{
        Nadawca = 1,
        Odbiorca = 2,
        Trzeci = 3
	}
}
