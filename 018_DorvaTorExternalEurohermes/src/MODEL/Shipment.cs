/*
 * Building blocks of a shipment. Provider names the service. Item gives the single parcel's weight
 * in kilograms and its dimensions in whole centimetres. Receiver holds the recipient's personal
 * and company name fields with an address and a contact. ShipmentDetails holds insurance and
 * cash-on-delivery amounts, each paired with a currency string. ShipperAddress is used by
 * receivers, by shipper data in replies and by sender identities from the address listing, so a
 * change to it affects all three.
 */
using System;

// wygenerowane przez https://json2csharp.com/json-to-csharp
namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class Provider
	{
		public int id { get; set; }
		public string name { get; set; }
		public string type { get; set; }
	}

	[Serializable]
	public class Item
	{
		public decimal weightInKg { get; set; }
		public int lengthInCm { get; set; }
		public int widthInCm { get; set; }
		public int heightInCm { get; set; }
		public string packageType { get; set; }
	}

	[Serializable]
	public class Receiver
	{
		public string salutation { get; set; }
		public string title { get; set; }
		public string firstname { get; set; }
		public string middlename { get; set; }
		public string lastname { get; set; }
		public string companyName { get; set; }
		public string additionalCompanyName { get; set; }
		public string type { get; set; }
		public ShipperAddress identityAddress { get; set; }
		public Contact identityCommunication { get; set; }
	}

	[Serializable]
	public class ShipmentDetails
	{
		public decimal insuranceAmount { get; set; }
		public string insuranceCurrency { get; set; }
		public decimal codAmount { get; set; }
		public string codCurrency { get; set; }
	}

	[Serializable]
	public class ShipperAddress
	{
		public string streetName { get; set; }
		public string streetNumber { get; set; }
		public string careOfName { get; set; }
		public string zipNumber { get; set; }
		public string city { get; set; }
		public string district { get; set; }
		public string originCountryISOCode { get; set; }
		public string originState { get; set; }
		public string floorNumber { get; set; }
		public string roomNumber { get; set; }
	}
}
