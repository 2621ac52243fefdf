using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o dokumentach przypisanych do nośników.
	/// </summary>
	public class MagNosnik2Dok
	{

	/// <summary>
	/// Join row linking a carrier to a document. It has no active flag, so removing a link means
	/// deleting the row.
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
	/// Identyfikator nośnika.
	/// </summary>
	public int IdNosnika { get; set; }
	
	/// <summary>
	/// Identyfikator dokumentu.
	/// </summary>
	public long IdDokumentu { get; set; }
	

	}

}
