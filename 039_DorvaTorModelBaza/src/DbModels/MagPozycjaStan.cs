using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o stanach towarów.
	/// </summary>
	public class MagPozycjaStan
	{

	/// <summary>
	/// Key of an item state record. Stan is a required short code, and IloscBrakujaca is nullable,
	/// so null means no shortage was given.
	/// </summary>
	public long Id { get; set; }
	

	/// <summary>
	/// Identyfikator towaru.
	/// </summary>
	public long IdPozycji { get; set; }
	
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
	/// Numer operatora opakowywujacego towar
	/// </summary>
	public int? PrzypOperator { get; set; }
	
	/// <summary>
	/// Status towaru.
	/// </summary>
	public short Stan { get; set; }
	
	/// <summary>
	/// Opis.
	/// </summary>
	public string Opis { get; set; }
	
	/// <summary>
	/// Ilosci brakujace w towarze, nie dostarczone przez dostawce.
	/// </summary>
	public decimal? IloscBrakujaca { get; set; }
	

	}

}
