using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o zeskanowanych przez kolektor kodach kreskowych
	/// </summary>
	public class KolektorSkan
	{

	/// <summary>
	/// Key of one collector scan. Ilosc and IloscPozostala are nullable decimals, so fractional
	/// amounts are allowed and a null means not given, not zero. Flags such as CzyNiepelny are
	/// strings.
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
	/// Identyfikator operatora, który przeskanował produkt.
	/// </summary>
	public int IdOperatora { get; set; }
	
	/// <summary>
	/// Lokalizacja, w której dokonano skanowania.
	/// </summary>
	public string Lokalizacja { get; set; }
	
	/// <summary>
	/// Skanowany kod kreskowy.
	/// </summary>
	public string SkanowanyKod { get; set; }
	
	/// <summary>
	/// Ilość produktu zeskanowanego.
	/// </summary>
	public decimal? Ilosc { get; set; }
	
	/// <summary>
	/// Identyfikator kontenera.
	/// </summary>
	public int? IdKontenera { get; set; }
	
	/// <summary>
	/// Nazwa kontenera.
	/// </summary>
	public string Kontener { get; set; }
	
	/// <summary>
	/// Informacja, ile pozostało jeszcze towaru do zeskanowania.
	/// </summary>
	public decimal? IloscPozostala { get; set; }
	
	/// <summary>
	/// Identyfikator towaru, którego dotyczy skan
	/// </summary>
	public string IdTowaru { get; set; }
	
	/// <summary>
	/// Flaga z informacja jakiego typu zeskanowanego kodu dotyczy rekord
	/// </summary>
	public short? Typ { get; set; }
	
	/// <summary>
	/// Flaga informująca, czy skan jest niepełny.
	/// </summary>
	public string CzyNiepelny { get; set; }
	
	/// <summary>
	/// Uwagi.
	/// </summary>
	public string Uwagi { get; set; }
	
	/// <summary>
	/// Identyfikator dokumentu
	/// </summary>
	public string IdDokumentu { get; set; }
	
	/// <summary>
	/// Numer dokumentu
	/// </summary>
	public string NumerDokumentu { get; set; }
	

	}

}
