/*
 * Cancel reply; UsunList counts a data message other than an empty string as success.
 */
using System;

namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class CancelShipmentResponse : EurohermesResponse
	{
		public CancelShipmentData data { get; set; }

	}

	[Serializable]
	public class CancelShipmentData
	{
		public string message { get; set; }
}
}
