using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o kontrahentach.
	/// </summary>
	public class Kontrahent
	{

	/// <summary>
	/// Key of a contractor. IdKraj is required, so each row needs a country id even for one-off
	/// receivers marked by CzyJednorazowy.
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
	/// Identyfikator rodzaju kontrahenta.
	/// </summary>
	public int IdRodzaju { get; set; }
	
	/// <summary>
	/// Nazwa firmy.
	/// </summary>
	public string NazwaFirmy { get; set; }
	
	/// <summary>
	/// Nazwa pełna (z adresem dla odbiorcy)
	/// </summary>
	public string NazwaPelna { get; set; }
	
	/// <summary>
	/// Identyfikator podatkowy.
	/// </summary>
	public string Nip { get; set; }
	
	/// <summary>
	/// Adres e-mail.
	/// </summary>
	public string Email { get; set; }
	
	/// <summary>
	/// Numer telefonu.
	/// </summary>
	public string Telefon { get; set; }
	
	/// <summary>
	/// Uwagi.
	/// </summary>
	public string Uwagi { get; set; }
	
	/// <summary>
	/// Symbol ( identyfikator ) kontrahenta.
	/// </summary>
	public string Symbol { get; set; }
	
	/// <summary>
	/// Status aktywności rekordu.
	/// </summary>
	public string CzyAktywny { get; set; }
	
	/// <summary>
	/// Nazwisko kontaktu.
	/// </summary>
	public string Nazwisko { get; set; }
	
	/// <summary>
	/// Imię kontaktu.
	/// </summary>
	public string Imie { get; set; }
	
	/// <summary>
	/// Identyfikator kraju.
	/// </summary>
	public int IdKraj { get; set; }
	
	/// <summary>
	/// Nazwa województwa.
	/// </summary>
	public string Wojewodztwo { get; set; }
	
	/// <summary>
	/// Kod pocztowy.
	/// </summary>
	public string KodPocztowy { get; set; }
	
	/// <summary>
	/// Nazwa miasta.
	/// </summary>
	public string Miasto { get; set; }
	
	/// <summary>
	/// Nazwa ulicy.
	/// </summary>
	public string Ulica { get; set; }
	
	/// <summary>
	/// Numer budynku.
	/// </summary>
	public string NrDomu { get; set; }
	
	/// <summary>
	/// Numer lokalu.
	/// </summary>
	public string NrLokalu { get; set; }
	
	/// <summary>
	/// Flaga przechowująca informację czy kontrahent jest jednorazowy (odbiorca listu)
	/// </summary>
	public string CzyJednorazowy { get; set; }
	

	}

}
