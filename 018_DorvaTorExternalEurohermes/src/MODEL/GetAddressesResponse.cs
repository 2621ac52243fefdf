/*
 * Reply to the address listing, declaring its own error field instead of inheriting
 * EurohermesResponse. Data holds an array of AddressDetail, each with an id, a name and an
 * AvaiableSender identity. GetAdresy copies the id and name and converts the identity's address,
 * contact and bank parts. It does not map the personal name fields, salutation, isDefault or
 * canBeMerged.
 */
using System;
// wygenerowane przez https://json2csharp.com/json-to-csharp
namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class GetAddressesResponse
	{
		public ErrorData error { get; set; }
		public GetAddressesData data { get; set; }

	}

	[Serializable]
	public class GetAddressesData
	{
		public AddressDetail[] addresses { get; set; }

	}

	[Serializable]
	public class AddressDetail
	{
		public long id { get; set; }
		public string name { get; set; }
		public AvaiableSender identity { get; set; }
		public bool isDefault { get; set; }
		public bool canBeMerged { get; set; }
	}

	[Serializable]
	public class AvaiableSender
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
		public BankInfo identityBank { get; set; }
}
}
