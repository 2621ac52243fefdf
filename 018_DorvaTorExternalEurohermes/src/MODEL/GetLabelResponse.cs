/*
 * Label reply: PobierzEtykiete decodes data.file as base64 content and uses data.name as the
 * parcel number.
 */
using System;

namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class GetLabelResponse : EurohermesResponse
	{
		public GetLabelData data { get; set; }
	}

	[Serializable]
	public class GetLabelData
	{
		public string file { get; set; }
		public string name { get; set; }
		public string extension { get; set; }
		public string mimeType { get; set; }
	}
}
