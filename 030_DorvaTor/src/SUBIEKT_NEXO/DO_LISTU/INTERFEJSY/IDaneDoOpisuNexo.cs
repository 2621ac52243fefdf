using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.INTERFEJSY
{
	/// <summary>
	/// Dane definiujące dokument sprzedażowy Nexo, które mogą być występować w konstrukcji opisu listu do paczki 
	/// </summary>
	public interface IDaneDoOpisuNexo
	{
		/// <summary>
		/// Rodzaj dokumentu sprzedażowego
		/// </summary>
		SymbolDokumentu Symbol{ get; set;}

		/// <summary>
		/// Numer dokumentu wewnętrzy pełny
		/// </summary>
		string NumerWewnetrznyPelny{ get;set;}

		/// <summary>
		/// numer zewnetrzny dokumentu
		/// </summary>
		string NumerZewnetrzny{ get; set;}

		/// <summary>
		/// First set of the document's custom fields available to the description.
		/// </summary>
		PolaWlasneSubiektNexo PolaWlasne { get; set; }

		/// <summary>
		/// Second set of custom fields, kept apart from the first.
		/// </summary>
		PolaWlasne2Nexo PolaWlasne2 { get; set; }
	}
}
