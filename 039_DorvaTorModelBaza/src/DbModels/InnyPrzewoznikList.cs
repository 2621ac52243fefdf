using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// tabela zawierająca informacje o listach wystawianych przez inne sds wprowadzane bezpośrednio do systemu
	/// </summary>
	public class InnyPrzewoznikList
	{

	/// <summary>
	/// Primary key of the record. Packages in InnyPrzewoznikPaczka point back to it through ListId,
	/// so the value must stay stable once packages exist. NumerLp holds the number given by the
	/// other courier, not one issued here, so uniqueness across couriers is not enforced by this
	/// type. Kurier is a plain int with no navigation, so a valid courier code is the caller's
	/// duty.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// Numer listu nadanego przez innego kuriera
	/// </summary>
	public string NumerLp { get; set; }
	
	/// <summary>
	/// Kurier
	/// </summary>
	public int Kurier { get; set; }
	
	/// <summary>
	/// Rodzaj przesyłki
	/// </summary>
	public int? RodzajPrzesylki { get; set; }
	
	/// <summary>
	/// Kod nadawcy
	/// </summary>
	public string NadawcaNumer { get; set; }
	
	/// <summary>
	/// Nazwa nadawcy
	/// </summary>
	public string NadawcaNazwa { get; set; }
	
	/// <summary>
	/// Imię
	/// </summary>
	public string NadawcaImie { get; set; }
	
	/// <summary>
	/// Nazwisko
	/// </summary>
	public string NadawcaNazwisko { get; set; }
	
	/// <summary>
	/// E-mail
	/// </summary>
	public string NadawcaEmail { get; set; }
	
	/// <summary>
	/// Numer telefonu
	/// </summary>
	public string NadawcaTelefon { get; set; }
	
	/// <summary>
	/// Symbol kraju zgodny z normą PN-ISO 3166 (szczegóły w części POWIĄZANIA / SŁOWNIKI / KRAJE)
	/// </summary>
	public string NadawcaKraj { get; set; }
	
	/// <summary>
	/// Kod pocztowy
	/// </summary>
	public string NadawcaKodPocztowy { get; set; }
	
	/// <summary>
	/// Miejscowość nadawcy
	/// </summary>
	public string NadawcaMiasto { get; set; }
	
	/// <summary>
	/// Nazwa ulicy
	/// </summary>
	public string NadawcaUlica { get; set; }
	
	/// <summary>
	/// Numer domu
	/// </summary>
	public string NadawcaNrDom { get; set; }
	
	/// <summary>
	/// Numer lokalu
	/// </summary>
	public string NadawcaNrLok { get; set; }
	
	/// <summary>
	/// Kod odbiorcy
	/// </summary>
	public string OdbiorcaNumer { get; set; }
	
	/// <summary>
	/// Numer Odbiorcy z systemu zewnętrznego
	/// </summary>
	public string OdbiorcaNrExt { get; set; }
	
	/// <summary>
	/// Nazwa odbiorcy
	/// </summary>
	public string OdbiorcaNazwa { get; set; }
	
	/// <summary>
	/// Firma 'T'ak, 'N'ie
	/// </summary>
	public string OdbiorcaCzyFirma { get; set; }
	
	/// <summary>
	/// Numer NIP
	/// </summary>
	public string OdbiorcaNip { get; set; }
	
	/// <summary>
	/// Imię
	/// </summary>
	public string OdbiorcaImie { get; set; }
	
	/// <summary>
	/// Nazwisko
	/// </summary>
	public string OdbiorcaNazwisko { get; set; }
	
	/// <summary>
	/// Miejscowość
	/// </summary>
	public string OdbiorcaMiasto { get; set; }
	
	/// <summary>
	/// Kod pocztowy
	/// </summary>
	public string OdbiorcaKodPocztowy { get; set; }
	
	/// <summary>
	/// Symbol kraju zgodny z normą PN-ISO 3166 (szczegóły w części POWIĄZANIA / SŁOWNIKI / KRAJE)
	/// </summary>
	public string OdbiorcaKodKraju { get; set; }
	
	/// <summary>
	/// Nazwa ulicy
	/// </summary>
	public string OdbiorcaUlica { get; set; }
	
	/// <summary>
	/// Numer domu
	/// </summary>
	public string OdbiorcaNumerDomu { get; set; }
	
	/// <summary>
	/// Numer lokalu
	/// </summary>
	public string OdbiorcaNrLokalu { get; set; }
	
	/// <summary>
	/// Numer telefonu
	/// </summary>
	public string OdbiorcaTelKontaktowy { get; set; }
	
	/// <summary>
	/// Adres e-mail
	/// </summary>
	public string OdbiorcaEmail { get; set; }
	
	/// <summary>
	/// Data nadania
	/// </summary>
	public DateTime? DataNadania { get; set; }
	
	/// <summary>
	/// Wartość w złotówkach
	/// </summary>
	public decimal? PobranieKwota { get; set; }
	
	/// <summary>
	/// Numer rachunku bankowego dla pobrania
	/// </summary>
	public string PobranieNrKonta { get; set; }
	
	/// <summary>
	/// Wartość ubezpieczenia w złotówkach
	/// </summary>
	public decimal? UbezpieczenieKwota { get; set; }
	
	/// <summary>
	/// Opis zawartości listu przewozowego
	/// </summary>
	public string OpisZawartosci { get; set; }
	
	/// <summary>
	/// Uwagi wewnętrzne - nie są nadawane do IKP
	/// </summary>
	public string Uwagi { get; set; }
	

	}

}
