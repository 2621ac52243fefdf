using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o stanach nośników.
	/// </summary>
	public class MagNosnikStan
	{

	/// <summary>
	/// Key of a carrier location record. Operator and location ids are nullable, so a row may hold
	/// only the location text.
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
	/// Identyfikator operatora.
	/// </summary>
	public int? IdOperatora { get; set; }
	
	/// <summary>
	/// Identyfikator lokalizacji.
	/// </summary>
	public int? IdLokalizacji { get; set; }
	
	/// <summary>
	/// Lokalizacja w której znajduje się aktualnie nośnik.
	/// </summary>
	public string Lokalizacja { get; set; }
	

	}

}
