namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Dane paczek dla listów przewozowych JAS
	/// </summary>
	public class JasPaczka
	{

	/// <summary>
	/// Key of a JAS package. IdListPaczka is required here, unlike the nullable link on the other
	/// courier package tables, so a ListPaczka row must exist first. Sizes are whole millimetres
	/// and weight is in kilograms.
	/// </summary>
	public long Id { get; set; }
	

	/// <summary>
	/// Identyfikator listu JAS
	/// </summary>
	public int IdList { get; set; }
	
	/// <summary>
	/// Identyfikator paczki z tabeli ListPaczka
	/// </summary>
	public long IdListPaczka { get; set; }
	
	/// <summary>
	/// Id operatora JAS
	/// </summary>
	public int IdOperatora { get; set; }
	
	/// <summary>
	/// Nazwa opakowania
	/// </summary>
	public string PackNazwa { get; set; }
	
	/// <summary>
	/// Identyfikator opakowania
	/// </summary>
	public string PackId { get; set; }
	
	/// <summary>
	/// Waga paczki w kilogramach
	/// </summary>
	public decimal? Waga { get; set; }
	
	/// <summary>
	/// Długość paczki w mm
	/// </summary>
	public int? Dlugosc { get; set; }
	
	/// <summary>
	/// Szerokość paczki w mm
	/// </summary>
	public int? Szerokosc { get; set; }
	
	/// <summary>
	/// Wysokość paczki w mm
	/// </summary>
	public int? Wysokosc { get; set; }
	
	/// <summary>
	/// Liczba opakowań w paczce
	/// </summary>
	public int? LiOpak { get; set; }
	
	/// <summary>
	/// Uwagi
	/// </summary>
	public string Uwagi { get; set; }
	
	/// <summary>
	/// Czy paczka jest towarem niebezpiecznym: T/N
	/// </summary>
	public string CzyAdr { get; set; }
	
	/// <summary>
	/// Identyfikator ADR
	/// </summary>
	public int? AdrId { get; set; }
	
	/// <summary>
	/// Numer UN (ADR) (4)
	/// </summary>
	public string AdrUn { get; set; }
	
	/// <summary>
	/// Klasa (ADR) (3)
	/// </summary>
	public string AdrKlasa { get; set; }
	
	/// <summary>
	/// Quantity for the dangerous goods entry, meaningful only when CzyAdr is 'T'.
	/// </summary>
	public decimal? AdrLi { get; set; }
	
	/// <summary>
	/// Czy towar był przewożony w warunkach specjalnych temperaturowych: T/N
	/// </summary>
	public string CzyTemp { get; set; }
	
	/// <summary>
	/// Typ temperaturowy
	/// </summary>
	public int? TempId { get; set; }
	

	}

}
