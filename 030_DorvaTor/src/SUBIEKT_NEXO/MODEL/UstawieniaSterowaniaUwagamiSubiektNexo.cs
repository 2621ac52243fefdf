using System.Collections.Generic;
using DorvaTor.Model.COMON;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
	/// <summary>
	/// Maps a text to an export method; used when the method is chosen by the document's remarks.
	/// </summary>
	public class UstawieniaSterowaniaUwagamiSubiektNexo
	{
		public UstawieniaSterowaniaUwagamiSubiektNexo()
		{
			// Starts empty so callers can enumerate the mappings without a null check.
			Mapowania = new List<MapowanieTekstuNaMetodeEnum>();
		}
		/// <summary>
		/// Mapowania
		/// </summary>
		public List<MapowanieTekstuNaMetodeEnum> Mapowania { get; set; }
	}
}
