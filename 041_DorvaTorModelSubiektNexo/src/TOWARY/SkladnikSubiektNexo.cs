namespace DorvaTor.Model.SubiektNexo.TOWARY
{	/// <doc>
	/// <summary>Składnik towaru w towarze</summary>
	/// </doc>
	public class SkladnikSubiektNexo
	{
				/// <doc>
		/// <summary>Id pozycji SkladnikKomplet</summary>
		/// </doc>
		public int Id { get; set; }
		
		
		/// <doc>
		/// <summary>Numer pozycji w składzie kompletu</summary>
		/// </doc>
		public int Lp { get; set; }

		
		/// <doc>
		/// <summary>Id kompletu</summary>
		/// </doc>
		public long KompletId { get; set; }

		/// <doc>
		/// <summary>Symbol kompletu</summary>
		/// </doc>
		public string KompletSymbol { get; set; }

		/// <doc>
		/// <summary>Nazwa kompletu</summary>
		/// </doc>
		public string KompletNazwa { get; set; }

		/// <doc>
		/// <summary>Podstawowa jednostka miary kompletu</summary>
		/// </doc>
		public string KompletPodstawowaJm { get; set; }


		/// <doc>
		/// <summary>Ilość składników w komplecie</summary>
		/// </doc>
		public decimal Ilosc { get; set; }


		/// <doc>
		/// <summary>Id składnika</summary>
		/// </doc>
		public long SkladnikId { get; set; }

		/// <doc>
		/// <summary>Symbol składnika</summary>
		/// </doc>
		public string SkladnikSymbol { get; set; }

		/// <doc>
		/// <summary>Nazwa składnika</summary>
		/// </doc>
		public string SkladnikNazwa { get; set; }
		
		/// <doc>
		/// <summary>Miara Id dla określania jednostki miary składnika</summary>
		/// </doc>
		public long SkladnikMiaraId { get; set; }
		
		
		/// <doc>
		/// <summary>Symbol jednostki miary składnika</summary>
		/// </doc>
		public string SkladnikJm { get; set; }

		/// <doc>
		/// <summary>Id rodzaju asortymentu składnika (0, gdy brak)</summary>
		/// </doc>
		public int SkladnikIdrodzaju { get; set; }

		/// <doc>
		/// <summary>Nazwa rodzaju asortymentu składnika</summary>
		/// </doc>
		public string SkladnikRodzaj { get; set; }
	}
}
