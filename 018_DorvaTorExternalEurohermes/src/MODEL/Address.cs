/*
 * An address held as plain JSON-bound strings: street name and number, postal code, city and
 * country ISO code.
 */
using System;

// wygenerowane przez https://json2csharp.com/json-to-csharp
namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class Address
	{
		public string streetName { get; set; }
		public string streetNumber { get; set; }
		public string zipNumber { get; set; }
		public string city { get; set; }
		public string originCountryISOCode { get; set; }
	}
}
