/*
 * Reply carrying an array of Provider entries under data, beside the inherited error block.
 */
using System;

namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class ProvidersResponse : EurohermesResponse
	{
		public ProvidersData data { get; set; }

	}

	[Serializable]
	public class ProvidersData
	{
		public Provider[] providers { get; set; }
	}
}
