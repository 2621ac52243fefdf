using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o wygenerowanych plikach po stronie kuriera (etykietach)
	/// </summary>
	public class ListEtykieta
	{

	/// <summary>
	/// Key of a label file. The whole file is kept in Zawartosc, so loading these rows pulls the
	/// binary content too.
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
	/// Nazwa etykiety listu przewozowego.
	/// </summary>
	public string Nazwa { get; set; }
	
	/// <summary>
	/// Rozszerzenie pliku załącznika
	/// </summary>
	public string Rozszerzenie { get; set; }
	
	/// <summary>
	/// Zawartość
	/// </summary>
	public byte[] Zawartosc { get; set; }
	

	}

}
