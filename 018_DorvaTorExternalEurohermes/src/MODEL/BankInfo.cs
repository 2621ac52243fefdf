/*
 * Bank account details of a sender identity, all strings; GetAdresy maps them through
 * KontoBankoweEurohermesKonwerter.
 */
using System;

// wygenerowane przez https://json2csharp.com/json-to-csharp
namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class BankInfo
	{
		public string accountOwner { get; set; }
		public string accountNumber { get; set; }
		public string bankCode { get; set; }
		public string bankName { get; set; }
		public string iban { get; set; }
		public string bic { get; set; }
	}	
}
