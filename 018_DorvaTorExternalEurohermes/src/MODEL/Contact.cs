/*
 * Contact channels and contact person of a sender or receiver identity, all strings; GetAdresy
 * maps them through KontaktEurohermesKonwerter.
 */
using System;

// wygenerowane przez https://json2csharp.com/json-to-csharp
namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class Contact
	{
		public string phone { get; set; }
		public string email { get; set; }
		public string fax { get; set; }
		public string mobile { get; set; }
		public string internet { get; set; }
		public string contactPerson { get; set; }
}
}
