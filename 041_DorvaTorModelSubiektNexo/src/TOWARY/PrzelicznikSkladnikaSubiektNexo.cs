namespace DorvaTor.Model.SubiektNexo.TOWARY
{	/// <doc>
	/// <summary>Przelicznik między składnikami</summary>
	/// </doc>
	public class PrzelicznikSkladnikaSubiektNexo
	{
		/// <doc>
		/// <summary>Id przelicznika</summary>
		/// </doc>
		public int Id{get;set;}
		
		/// <doc>
		/// <summary>Id miary nadrzędnej</summary>
		/// </doc>
		public long IdMiaryNadrzednej{get;set;}
		
		/// <summary>
		/// Plain auto-properties with no change notification or validation: quantities may be zero
		/// or negative exactly as supplied.
		/// </summary>
		public string SymbolAsortymentuNadrzednego{get;set;}
		
		/// <doc>
		/// <summary>Ilość miary nadrzędnej</summary>
		/// </doc>
		public decimal IloscMiaryNadrzednej{get;set;}
		
		/// <doc>
		/// <summary>Symbol jednostki miary nadrzędnej</summary>
		/// </doc>
		public string JednostkaMiaryNadrzedna {get;set;}

		/// <doc>
		/// <summary>Id miary podrzędnej</summary>
		/// </doc>
		public long IdMiaryPodrzednej {get;set;}
		
		public string SymbolAsortymentuPodrzednego { get; set; }

		/// <doc>
		/// <summary>Ilość miary podrzędnej</summary>
		/// </doc>
		public decimal IloscMiaryPodrzednej {get;set;}
		
		/// <doc>
		/// <summary>Symbol jednostki miary podrzędnej</summary>
		/// </doc>
		public string JednostkaMiaryPodrzedna { get; set; }

	}
}
