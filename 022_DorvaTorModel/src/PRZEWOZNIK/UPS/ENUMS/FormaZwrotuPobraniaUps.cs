/*
 * Cash-on-delivery return forms; casting to int yields 1 or 9.
 */
namespace DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS
{
	public enum FormaZwrotuPobraniaUps
	{
		Cash=1,
        Check=9
	}
}
