using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Listy przewozowe INPOST
	/// </summary>
	public class InpostList
	{

	/// <summary>
	/// Key of an InPost consignment note. DataUtwDokPms stays null until the end-of-day PMS file is
	/// made, so a null value marks notes still to be sent. Yes/no flags such as OdbiorcaCzyFirma
	/// are kept as 'T'/'N' strings, not bools, so comparisons must use those letters.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// data wygenerowania pliku do PMS (koniec dnia roboczego)
	/// </summary>
	public DateTime? DataUtwDokPms { get; set; }
	
	/// <summary>
	/// Numer listu przewozowego
	/// </summary>
	public string NumerLp { get; set; }
	
	/// <summary>
	/// Nazwa odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaNazwa { get; set; }
	
	/// <summary>
	/// Flaga przechowująca informację, czy odbiorca jest firmą
	/// 
	/// T-tak, N-nie
	/// </summary>
	public string OdbiorcaCzyFirma { get; set; }
	
	/// <summary>
	/// Nazwisko odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaNazwisko { get; set; }
	
	/// <summary>
	/// Miasto odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaMiasto { get; set; }
	
	/// <summary>
	/// Kod pocztowy odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaKodPocztowy { get; set; }
	
	/// <summary>
	/// Kod kraju odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaKodKraju { get; set; }
	
	/// <summary>
	/// Ulica odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaUlica { get; set; }
	
	/// <summary>
	/// Telefon odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaTelefon { get; set; }
	
	/// <summary>
	/// Email odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaEmail { get; set; }
	
	/// <summary>
	/// Kwota pobrania listu przewozowego
	/// </summary>
	public decimal? PobranieKwota { get; set; }
	
	/// <summary>
	/// Numer konta bankowego listu przewozowego
	/// </summary>
	public string PobranieNrKonta { get; set; }
	
	/// <summary>
	/// Wartość ubezpieczenia
	/// </summary>
	public decimal? KwotaUbezpieczenia { get; set; }
	
	/// <summary>
	/// Opis zawartości paczki
	/// </summary>
	public string OpisZawartosci { get; set; }
	
	/// <summary>
	/// MPK
	/// </summary>
	public string Mpk { get; set; }
	
	/// <summary>
	/// Nazwisko
	/// </summary>
	public string NadawcaNazwisko { get; set; }
	
	/// <summary>
	/// Nazwa
	/// </summary>
	public string NadawcaNazwa { get; set; }
	
	/// <summary>
	/// Email
	/// </summary>
	public string NadawcaEmail { get; set; }
	
	/// <summary>
	/// Telefon stacjonarny
	/// </summary>
	public string NadawcaTelefon { get; set; }
	
	/// <summary>
	/// Kod pocztowy
	/// </summary>
	public string NadawcaKodPocztowy { get; set; }
	
	/// <summary>
	/// Miasto
	/// </summary>
	public string NadawcaMiasto { get; set; }
	
	/// <summary>
	/// Ulica
	/// </summary>
	public string NadawcaUlica { get; set; }
	
	/// <summary>
	/// Kod kraju pochodzenia
	/// </summary>
	public string NadawcaKodKraju { get; set; }
	
	/// <summary>
	/// T jeżeli nadawca jest firmą
	/// </summary>
	public string NadawcaCzyFirma { get; set; }
	
	/// <summary>
	/// Format etykiety
	/// </summary>
	public short? FormatEtykiety { get; set; }
	
	/// <summary>
	/// Numer zewnętrzny przesyłki
	/// </summary>
	public string NumerZewnetrzny { get; set; }
	
	/// <summary>
	/// Id rodzaju przesyłki
	/// </summary>
	public short? SerwisId { get; set; }
	
	/// <summary>
	/// Name of the service type that goes with SerwisId. Both are stored side by side, so a change
	/// to one must be copied to the other or they drift apart.
	/// </summary>
	public string SerwisNazwa { get; set; }
	
	/// <summary>
	/// Usługa dostawy w sobotę
	/// </summary>
	public string UslugaDorWSobote { get; set; }
	
	/// <summary>
	/// Usługa powiadomienia email
	/// </summary>
	public string UslugaSerwisEmail { get; set; }
	
	/// <summary>
	/// Usługa powiadomienia sms
	/// </summary>
	public string UslugaSerwisSms { get; set; }
	
	/// <summary>
	/// Usługa zwrotu dokumentów
	/// </summary>
	public string UslugaZwrotDokumentow { get; set; }
	

	}

}
