using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o listach wystawionych przez JAS
	/// </summary>
	public class JasList
	{

	/// <summary>
	/// Key of a JAS consignment note. Dates and times are split, with DataNadania or DataDoreczenia
	/// holding the date and GodzNadania or GodzDoreczenia holding the time as text, so a full
	/// moment has to be joined from both. The Zaladunek fields describe the sender and the
	/// Rozladunek fields an unloading party used only when it differs from the receiver.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// JAS operator id; the same field is repeated on JasDok and JasPaczka, so the three should be
	/// kept equal.
	/// </summary>
	public int IdOperatora { get; set; }
	
	/// <summary>
	/// Numer listu przewozowego
	/// </summary>
	public string NumerListu { get; set; }
	
	/// <summary>
	/// Płatnik przesyłki
	/// </summary>
	public short? Oplaca { get; set; }
	
	/// <summary>
	/// Data nadania
	/// </summary>
	public DateTime? DataNadania { get; set; }
	
	/// <summary>
	/// Godzina nadania
	/// </summary>
	public string GodzNadania { get; set; }
	
	/// <summary>
	/// Data zaplanowanego doręczenia
	/// </summary>
	public DateTime? DataDoreczenia { get; set; }
	
	/// <summary>
	/// Godzina zaplanowanego doręczenia
	/// </summary>
	public string GodzDoreczenia { get; set; }
	
	/// <summary>
	/// Rodzaj towaru
	/// </summary>
	public string RodzajTowaru { get; set; }
	
	/// <summary>
	/// Wartość w złotówkach
	/// </summary>
	public decimal? PobrKwota { get; set; }
	
	/// <summary>
	/// Nazwa banku dla pobrania
	/// </summary>
	public string PobrBank { get; set; }
	
	/// <summary>
	/// Numer konta dla pobrania
	/// </summary>
	public string PobrKonto { get; set; }
	
	/// <summary>
	/// Wartość ubezpieczenia w złotówkach
	/// </summary>
	public decimal? Wartosc { get; set; }
	
	/// <summary>
	/// Uwagi dotyczące przewozu
	/// </summary>
	public string Uwagi { get; set; }
	
	/// <summary>
	/// Identyfikator nadawcy
	/// </summary>
	public int? ZaladunekId { get; set; }
	
	/// <summary>
	/// Nazwa nadawcy
	/// </summary>
	public string ZaladunekNazwa { get; set; }
	
	/// <summary>
	/// NIP nadawcy
	/// </summary>
	public string ZaladunekNip { get; set; }
	
	/// <summary>
	/// Kod pocztowy nadawcy
	/// </summary>
	public string ZaladunekKodPoczt { get; set; }
	
	/// <summary>
	/// Miasto nadawcy
	/// </summary>
	public string ZaladunekMiasto { get; set; }
	
	/// <summary>
	/// Nazwa ulicy nadawcy
	/// </summary>
	public string ZaladunekUlica { get; set; }
	
	/// <summary>
	/// Numer domu nadawcy
	/// </summary>
	public string ZaladunekNrDom { get; set; }
	
	/// <summary>
	/// Numer lokalu nadawcy
	/// </summary>
	public string ZaladunekNrLokal { get; set; }
	
	/// <summary>
	/// Dane kontaktowe imię i nazwisko osoby kontaktowej nadawcy
	/// </summary>
	public string ZaladunekKontakt { get; set; }
	
	/// <summary>
	/// Adres e-mail nadawcy
	/// </summary>
	public string ZaladunekEmail { get; set; }
	
	/// <summary>
	/// Numer telefonu do nadawcy
	/// </summary>
	public string ZaladunekTelefon { get; set; }
	
	/// <summary>
	/// Identyfikator odbiorcy
	/// </summary>
	public int? OdbId { get; set; }
	
	/// <summary>
	/// Nazwa odbiorcy
	/// </summary>
	public string OdbNazwa { get; set; }
	
	/// <summary>
	/// NIP odbiorcy
	/// </summary>
	public string OdbNip { get; set; }
	
	/// <summary>
	/// Kod pocztowy odbiorcy
	/// </summary>
	public string OdbKodPoczt { get; set; }
	
	/// <summary>
	/// Miasto odbiorcy
	/// </summary>
	public string OdbMiasto { get; set; }
	
	/// <summary>
	/// Nazwa ulicy odbiorcy
	/// </summary>
	public string OdbUlica { get; set; }
	
	/// <summary>
	/// Numer domu odbiorcy
	/// </summary>
	public string OdbNrDom { get; set; }
	
	/// <summary>
	/// Numer lokalu odbiorcy
	/// </summary>
	public string OdbNrLokal { get; set; }
	
	/// <summary>
	/// Dane kontaktowe imię i nazwisko osoby kontaktowej odbiorcy
	/// </summary>
	public string OdbKontakt { get; set; }
	
	/// <summary>
	/// Adres e-mail odbiorcy
	/// </summary>
	public string OdbEmail { get; set; }
	
	/// <summary>
	/// Numer telefonu do odbiorcy
	/// </summary>
	public string OdbTelefon { get; set; }
	
	/// <summary>
	/// Identyfikator rozładowcy (gdy inny niż odbiorca)
	/// </summary>
	public int? RozladunekId { get; set; }
	
	/// <summary>
	/// Nazwa Rozładowcy
	/// </summary>
	public string RozladunekNazwa { get; set; }
	
	/// <summary>
	/// NIP Rozładowcy
	/// </summary>
	public string RozladunekNip { get; set; }
	
	/// <summary>
	/// Kod pocztowy Rozładowcy
	/// </summary>
	public string RozladunekKodPoczt { get; set; }
	
	/// <summary>
	/// Miasto Rozładowcy
	/// </summary>
	public string RozladunekMiasto { get; set; }
	
	/// <summary>
	/// Nazwa ulicy Rozładowcy
	/// </summary>
	public string RozladunekUlica { get; set; }
	
	/// <summary>
	/// Numer domu Rozładowcy
	/// </summary>
	public string RozladunekNrDom { get; set; }
	
	/// <summary>
	/// Numer lokalu Rozładowcy
	/// </summary>
	public string RozladunekNrLokal { get; set; }
	
	/// <summary>
	/// Dane kontaktowe imię i nazwisko osoby kontaktowej Rozładowcy
	/// </summary>
	public string RozladunekKontakt { get; set; }
	
	/// <summary>
	/// Adres e-mail Rozładowcy
	/// </summary>
	public string RozladunekEmail { get; set; }
	
	/// <summary>
	/// Numer telefonu do Rozładowcy
	/// </summary>
	public string RozladunekTelefon { get; set; }
	
	/// <summary>
	/// Dane awizacji dostawy
	/// </summary>
	public string AwizacjaDost { get; set; }
	
	/// <summary>
	/// Preferowany adres email na potrzeby powiadomień
	/// </summary>
	public string PowEmail { get; set; }
	
	/// <summary>
	/// Preferowany numer telefonu na potrzeby powiadomień
	/// </summary>
	public string PowSms { get; set; }
	
	/// <summary>
	/// Liczba palet do zwrotu
	/// </summary>
	public int? LiPaletZwrot { get; set; }
	
	/// <summary>
	/// Zwrot potwierdzonego listu
	/// </summary>
	public string ZwortPotwListu { get; set; }
	
	/// <summary>
	/// Zwrot dokumentów
	/// </summary>
	public string ZwrotDok { get; set; }
	

	}

}
