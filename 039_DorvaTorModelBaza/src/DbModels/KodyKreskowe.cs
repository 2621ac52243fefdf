using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o kodach kreskowych dla rekordow innych tabel
	/// </summary>
	public class KodyKreskowe
	{

	/// <summary>
	/// Key of a barcode row. IdObiektu with TypObiektu together name the owning record in some
	/// other table; neither alone identifies it, and no foreign key ties them.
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
	/// Identyfikator kodu.
	/// </summary>
	public int IdKodu { get; set; }
	
	/// <summary>
	/// Identyfikator obiektu.
	/// </summary>
	public long IdObiektu { get; set; }
	
	/// <summary>
	/// typ obiektu, z jakiej tabeli w bazie danych/ na valrelio podobiekt patrzymy
	/// </summary>
	public short TypObiektu { get; set; }
	
	/// <summary>
	/// Wartość kodu kreskowego.
	/// </summary>
	public string Kod { get; set; }
	

	}

}
