/*
 * Shipment creation body: shipperId, provider, receiver, one item, money details and free-text
 * notes. ShipmentResponse extends it, so a creation reply repeats these fields.
 */
using System;

// wygenerowane przez https://json2csharp.com/json-to-csharp
namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class ShipmentRequest
	{
		public long shipperId { get; set; }
		public Provider provider { get; set; }
		public Receiver receiver { get; set; }
		public Item item { get; set; }
		public ShipmentDetails details { get; set; }
		public string description { get; set; }
		public string deliveryRemarks { get; set; }
		public string customerReference { get; set; }
	}
}
