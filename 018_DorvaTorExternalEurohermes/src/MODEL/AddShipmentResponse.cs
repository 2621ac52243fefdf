using System;

// wygenerowane przez https://json2csharp.com/json-to-csharp
namespace DorvaTor.External.Eurohermes.MODEL
{
	/// <summary>
	/// Carrier's view of a created shipment: the fields sent plus the identifiers and status it
	/// assigned.
	/// </summary>
	[Serializable]
	public class ShipmentResponse : ShipmentRequest
	{
		#region shipping identifier, successfully ordered service
		public long id { get; set; }
		public string shippingNumber { get; set; } // choć tu jest numer listu przewozowego to jednak nie będzie mi go jakoś specjalnie potrzebował.. bo są dostępne tylko requesty od numeru listu
		
		public string trackingNumber { get; set; }
		public string retoureIdc { get; set; }
		#endregion

		// New String Fields
		public string status { get; set; }
		public string createdAt { get; set; }
		public string modifiedAt { get; set; }
		public Shipper shipper { get; set; }
		/// <summary>
		/// A string, not a bool; the client treats only "1" as an invalid address.
		/// </summary>
		public string isIncorrectAddress { get; set; }
	}

	[Serializable]
	public class Shipper
	{
		public string companyName { get; set; }
		public string type { get; set; }
		public ShipperAddress identityAddress { get; set; }
		public Contact identityCommunication { get; set; }
		public BankInfo identityBank { get; set; }
	}
}
