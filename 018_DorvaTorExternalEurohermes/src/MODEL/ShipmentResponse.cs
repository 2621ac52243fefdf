/*
 * Reply to shipment creation: an array of entries, each holding the created shipment and, on
 * failure, an int statusCode, a string httpStatusCode, a message and an ErrorResponse. ZapiszList
 * treats exactly one entry with a tracking number as success.
 */
using System;
// wygenerowane przez https://json2csharp.com/json-to-csharp
namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class AddShipmentResponse : EurohermesResponse
	{
		public AddShipmentResponseData data { get; set; }
	}

	[Serializable]
	public class AddShipmentResponseData
	{
		public ShipmentData[] shipments { get; set; }
	}

	[Serializable]
	public class ShipmentData
	{
		public ShipmentResponse shipment { get; set; }

		public int statusCode { get; set; }
		public string errorMessage { get; set; }
		public string httpStatusCode { get; set; }
		public ErrorResponse errorResponse { get; set; }
	}
}
