/*
 * Delivery services; Brak is last, value 3, not the zero default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
	public enum UslugaDoreczeniaTba
	{
		DoRakWlasnych,
		DoOsobyPrywatnej,
		DoSieciHandlowej,
		Brak
	}
}
