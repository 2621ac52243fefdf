using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o liscie towarow do nadania
	/// </summary>
	public class MagLista
	{

	/// <summary>
	/// Key of a list of goods to dispatch. Numer and NumerPelny are both described as unique and
	/// must stay that way.
	/// </summary>
	public long Id { get; set; }
	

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
	/// Unikalny numer listy.
	/// </summary>
	public int Numer { get; set; }
	
	/// <summary>
	/// Unikalny pełny numer listy.
	/// </summary>
	public string NumerPelny { get; set; }
	

	}

}
