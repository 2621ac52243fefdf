using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o nośnikach.
	/// </summary>
	public class MagNosnik
	{

	/// <summary>
	/// Key of a warehouse carrier. CzyWidoczny controls showing it on the portal apart from
	/// CzyAktywny.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// Data utworzenia rekordu.
	/// </summary>
	public DateTime DataUtworzenia { get; set; }
	
	/// <summary>
	/// Data modyfikacji rekordu.
	/// </summary>
	public DateTime DataModyfikacji { get; set; }
	
	/// <summary>
	/// Identyfikator uzytkownika, który utworzył rekord.
	/// </summary>
	public int IdUzytWpr { get; set; }
	
	/// <summary>
	/// Identyfikator uzytkownika, który zmodyfikował rekord.
	/// </summary>
	public int IdUzytMod { get; set; }
	
	/// <summary>
	/// Status aktywności rekordu.
	/// </summary>
	public string CzyAktywny { get; set; }
	
	/// <summary>
	/// Status widoczności nośnika w DorvaTor.pl
	/// </summary>
	public string CzyWidoczny { get; set; }
	
	/// <summary>
	/// Identyfikator typu nośnika.
	/// </summary>
	public int IdTypu { get; set; }
	
	/// <summary>
	/// Nazwa nośnika.
	/// </summary>
	public string Nazwa { get; set; }
	

	}

}
