using DorvaTor.Model.SubiektNexo.ENUMS;

namespace DorvaTor.Model.SubiektNexo.POLA
{	/// <doc>
	/// <summary>Definicja pola własnego</summary>
	/// </doc>
	[System.Serializable]
	public class PoleWlasne2Nexo{
		/// <summary>
		/// Plain auto-properties with no change notification. PolaWlasne2Nexo.GetWartosc finds a
		/// value by Typ and NazwaKolumny, so both must be set for the lookup to succeed.
		/// </summary>
		public PoleWlasne2Nexo(){
		}

		public int IdExtension{get;set;}

		public int IdProperty{get;set;}

		/// <doc>
		/// <summary>Nazwa tabeli, do której należy pole.</summary>
		/// </doc>
		public string NazwaTabeli{get;set;}

		/// <doc>
		/// <summary>Nazwa pola.</summary>
		/// </doc>
		public string NazwaPola{get;set;}

		/// <doc>
		/// <summary>Typ pola.</summary>
		/// </doc>
		public TypPola2NexoEnum Typ{get;set;}

		/// <doc>
		/// <summary>Nazwa kolumny z wartością pola.</summary>
		/// </doc>
		public string NazwaKolumny{get;set;}

		/// <doc>
		/// <summary>Rodzaj słownika pola.</summary>
		/// </doc>
		public RodzajSlownika2Nexo TypSlownika{get;set;}

		/// <doc>
		/// <summary>Nazwa słownika pola.</summary>
		/// </doc>
		public string NazwaSlownika{get;set;}

		/// <doc>
		/// <summary>Id słownika pola.</summary>
		/// </doc>
		public int IdSlownika{get;set;}
	}
}
