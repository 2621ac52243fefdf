using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o paczkach zawartych w liście przewozowym
	/// </summary>
	public class ListPaczka
	{

	/// <summary>
	/// Key of a package in the shared table that courier-specific package rows link to through
	/// IdListPaczka. IdOperatora here is a string read from the courier's reply, not the numeric
	/// operator id used elsewhere.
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
	/// Identyfikator listu przewozowego.
	/// </summary>
	public long IdList { get; set; }
	
	/// <summary>
	/// Numer paczki.
	/// </summary>
	public string Numer { get; set; }
	
	/// <summary>
	/// Identyfikator paczki z systemu zewnętrznego ( odczyt numeru ze zwrotki z kuriera ).
	/// </summary>
	public string IdOperatora { get; set; }
	
	/// <summary>
	/// Typ paczki.
	/// </summary>
	public string Typ { get; set; }
	
	/// <summary>
	/// Waga paczki.
	/// </summary>
	public decimal? Waga { get; set; }
	
	/// <summary>
	/// Długość boku paczki.
	/// </summary>
	public decimal? Dlugosc { get; set; }
	
	/// <summary>
	/// Szerokość boku paczki.
	/// </summary>
	public decimal? Szerokosc { get; set; }
	
	/// <summary>
	/// Wysokość boku paczki.
	/// </summary>
	public decimal? Wysokosc { get; set; }
	
	/// <summary>
	/// Dodatkowe informacje dla listu przewozowego
	/// </summary>
	public string Dodatkowe { get; set; }
	
	/// <summary>
	/// Informacja o tym, czy paczka jest niestandardowego kształtu
	/// </summary>
	public string Niestandard { get; set; }
	

	}

}
