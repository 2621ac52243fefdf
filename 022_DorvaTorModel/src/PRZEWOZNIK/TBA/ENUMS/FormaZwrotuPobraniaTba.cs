/*
 * Cash-on-delivery return forms, 1 or 2; zero names no member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
	public enum FormaZwrotuPobraniaTba
	{
		Przekaz = 1,
		Przelew = 2
	}
}
