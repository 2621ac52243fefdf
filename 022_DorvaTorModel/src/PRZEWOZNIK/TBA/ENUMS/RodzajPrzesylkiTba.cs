/*
 * Shipment kinds, domestic or local, numbered 1 and 2; zero unnamed.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
	public enum RodzajPrzesylkiTba
	{
        Krajowa = 1,
        Lokalna = 2
	}
}
