/*
 * Shared error shapes. EurohermesResponse gives replies a top-level code and message, while
 * ErrorResponse carries a per-shipment status, a message and an untyped data payload.
 */
using System;

namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class EurohermesResponse
	{
		public ErrorData error { get; set; }
	}

	[Serializable]
	public class ErrorResponse
	{
		public string status { get; set; }
		public string message { get; set; }
		public dynamic data { get; set; }
	}

	[Serializable]
	public class ErrorData
	{
		public string code { get; set; }
		public string message { get; set; }
	}
}
