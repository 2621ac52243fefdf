using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o towarach przypisanych do nośników.
	/// </summary>
	public class MagNosnik2Tow
	{

	/// <summary>
	/// Key of goods on a carrier. DataUtworzenia is nullable here, unlike on sibling tables.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// Data utworzenia rekordu.
	/// </summary>
	public DateTime? DataUtworzenia { get; set; }
	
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
	/// Identyfikator nośnika.
	/// </summary>
	public int IdNosnik { get; set; }
	
	/// <summary>
	/// Identyfikator dokumentu przypisanego do nośnika
	/// </summary>
	public string IdDokumentu { get; set; }
	
	/// <summary>
	/// Identyfikator towaru przypisanego do nośnika
	/// </summary>
	public string IdTowaru { get; set; }
	
	/// <summary>
	/// Symbol ( kod ) towaru
	/// </summary>
	public string SymbolTowaru { get; set; }
	
	/// <summary>
	/// Nazwa towaru
	/// </summary>
	public string NazwaTowaru { get; set; }
	
	/// <summary>
	/// Ilość towaru
	/// </summary>
	public decimal? Ilosc { get; set; }
	
	/// <summary>
	/// Jednostka miary
	/// </summary>
	public string Jm { get; set; }
	

	}

}
