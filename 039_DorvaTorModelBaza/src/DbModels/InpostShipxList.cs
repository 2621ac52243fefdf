namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Lista przewozowa Inpost Enterprise (shipx)
	/// </summary>
	public class InpostShipxList
	{

	/// <summary>
	/// Local key of an InPost ShipX note. IdShipx holds the integrator's own id and is not
	/// nullable, so a row can only be saved once the remote id is known. Amounts have separate
	/// currency fields, so PobrKwota and UbezpKwota mean nothing without PobrWaluta and
	/// UbezpWaluta.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// Unikalny identyfikator przesyłki w API integratora
	/// </summary>
	public long IdShipx { get; set; }
	
	/// <summary>
	/// Numer listu przewozowego
	/// </summary>
	public string NumerLp { get; set; }
	
	/// <summary>
	/// Id nadawcy
	/// </summary>
	public long? NadId { get; set; }
	
	/// <summary>
	/// Nazwa nadawcy
	/// </summary>
	public string NadNazwa { get; set; }
	
	/// <summary>
	/// Nazwa firmy nadawcy
	/// </summary>
	public string NadNazwaFirmy { get; set; }
	
	/// <summary>
	/// Nazwisko nadawcy
	/// </summary>
	public string NadNazwisko { get; set; }
	
	/// <summary>
	/// Imie nadawcy
	/// </summary>
	public string NadImie { get; set; }
	
	/// <summary>
	/// Telefon nadawcy
	/// </summary>
	public string NadTelefon { get; set; }
	
	/// <summary>
	/// Email nadawcy
	/// </summary>
	public string NadEmail { get; set; }
	
	/// <summary>
	/// Id adresu nadawcy
	/// </summary>
	public long? NadAdrId { get; set; }
	
	/// <summary>
	/// Kod kraju nadawcy np. "PL"
	/// </summary>
	public string NadKodKraj { get; set; }
	
	/// <summary>
	/// Kod pocztowy nadawcy
	/// </summary>
	public string NadKodPoczt { get; set; }
	
	/// <summary>
	/// Miejscowość nadawcy
	/// </summary>
	public string NadMiejscowosc { get; set; }
	
	/// <summary>
	/// Ulica nadawcy
	/// </summary>
	public string NadUlica { get; set; }
	
	/// <summary>
	/// Numer domu nadawcy
	/// </summary>
	public string NadNrDom { get; set; }
	
	/// <summary>
	/// Id odbiorcy
	/// </summary>
	public long? OdbId { get; set; }
	
	/// <summary>
	/// Nazwa odbiorcy
	/// </summary>
	public string OdbNazwa { get; set; }
	
	/// <summary>
	/// Nazwa firmy odbiorcy
	/// </summary>
	public string OdbNazwaFirmy { get; set; }
	
	/// <summary>
	/// Nazwisko odbiorcy
	/// </summary>
	public string OdbNazwisko { get; set; }
	
	/// <summary>
	/// Imie odbiorcy
	/// </summary>
	public string OdbImie { get; set; }
	
	/// <summary>
	/// Telefon odbiorcy
	/// </summary>
	public string OdbTelefon { get; set; }
	
	/// <summary>
	/// Email odbiorcy
	/// </summary>
	public string OdbEmail { get; set; }
	
	/// <summary>
	/// Id adresu odbiorcy
	/// </summary>
	public long? OdbAdrId { get; set; }
	
	/// <summary>
	/// Kod kraju odbiorcy np. "PL"
	/// </summary>
	public string OdbKodKraj { get; set; }
	
	/// <summary>
	/// Kod pocztowy odbiorcy
	/// </summary>
	public string OdbKodPoczt { get; set; }
	
	/// <summary>
	/// Miejscowość odbiorcy
	/// </summary>
	public string OdbMiejscowosc { get; set; }
	
	/// <summary>
	/// Ulica odbiorcy
	/// </summary>
	public string OdbUlica { get; set; }
	
	/// <summary>
	/// Numer domu odbiorcy
	/// </summary>
	public string OdbNrDom { get; set; }
	
	/// <summary>
	/// Wartość pobrania
	/// </summary>
	public decimal? PobrKwota { get; set; }
	
	/// <summary>
	/// Waluta wartości pobrania
	/// </summary>
	public string PobrWaluta { get; set; }
	
	/// <summary>
	/// Kwota ubezpieczenia
	/// </summary>
	public decimal? UbezpKwota { get; set; }
	
	/// <summary>
	/// Waluta ubezpieczenia
	/// </summary>
	public string UbezpWaluta { get; set; }
	
	/// <summary>
	/// Dispatch method code, nullable; its values are not listed here.
	/// </summary>
	public short? SpNadania { get; set; }
	
	/// <summary>
	/// Service code, nullable. It is stored as a short number, unlike the text service names kept
	/// on other courier tables.
	/// </summary>
	public short? Serwis { get; set; }
	
	/// <summary>
	/// Punkt docelowy dostarczenia przesyłki
	/// </summary>
	public string PunktDocelowy { get; set; }
	
	/// <summary>
	/// Punkt nadania przesyłki
	/// </summary>
	public string PunktNadawczy { get; set; }
	
	/// <summary>
	/// Id transakcji
	/// </summary>
	public string IdTransakcji { get; set; }
	
	/// <summary>
	/// Id uzytkownika
	/// </summary>
	public string IdUzytkownika { get; set; }
	
	/// <summary>
	/// Usługa powiadomienia sms
	/// </summary>
	public string UslSms { get; set; }
	
	/// <summary>
	/// Usługa powiadomienia email
	/// </summary>
	public string UslEmail { get; set; }
	
	/// <summary>
	/// Usługa zwrotu dokumentów
	/// </summary>
	public string UslZwrotDok { get; set; }
	
	/// <summary>
	/// Usługa dostawy w sobotę
	/// </summary>
	public string UslSobota { get; set; }
	
	/// <summary>
	/// Usługa doręczenia 17-20
	/// </summary>
	public string Usl1720 { get; set; }
	
	/// <summary>
	/// Usługa doręczenia na godzinę
	/// </summary>
	public short? UslDorNaGodz { get; set; }
	
	/// <summary>
	/// Numer referencyjny
	/// </summary>
	public string Referencja { get; set; }
	
	/// <summary>
	/// Usługa doręczenia w weekend
	/// </summary>
	public string UslDorWeek { get; set; }
	

	}

}
