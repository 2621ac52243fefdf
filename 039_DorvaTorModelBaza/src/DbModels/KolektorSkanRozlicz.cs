using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o rozliczeniu kodów mozliwych do zeskanowania
	/// </summary>
	public class KolektorSkanRozlicz
	{

	/// <summary>
	/// Key of a scan settlement row. IdSkan links to KolektorSkan, and IdObiektu with Typ name the
	/// settled object, so one scan can be settled against several objects.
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
	/// Identyfikator odczytu kodu kreskowego
	/// </summary>
	public long IdSkan { get; set; }
	
	/// <summary>
	/// Identyfikator obiektu, którego odczytu dokonano
	/// </summary>
	public long IdObiektu { get; set; }
	
	/// <summary>
	/// Typ obiektu, którego odczytu dokonano
	/// </summary>
	public short Typ { get; set; }
	
	/// <summary>
	/// Informacja o tym, ktory operator wykonał odczyt
	/// </summary>
	public int IdOperatora { get; set; }
	
	/// <summary>
	/// Ilosc rozliczana
	/// </summary>
	public decimal? Ilosc { get; set; }
	
	/// <summary>
	/// Adnotacje komentarze
	/// </summary>
	public string Uwagi { get; set; }
	

	}

}
