/*
 * Delivery-by-hour reservations numbered from 1, where Brak is 1, not 0.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
	public enum ZastrzezenieDoreczeniaDoGodzTba
	{
		Brak = 1,
        Do09 = 2,
		Do12 = 3
	}
}
