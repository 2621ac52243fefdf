/*
 * Holds the number and identifiers of one sub-package in a prepared shipment.
 */
namespace DorvaTor.Model.COMON
{
	public class PrzygotowaniaPodpaczka
	{
		public PrzygotowaniaPodpaczka()
		{
			
		}
		public string NumerPodpaczki { get; set; }
		public string IdentyfikatorOperatora { get; set; }
		public string Identyfikator { get; set; }
	}
}
