namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Package row of an InPost consignment note, linked to InpostList by ListId and optionally to
	/// the shared ListPaczka table by IdListPaczka.
	/// </summary>
	public class InpostPaczka
	{

	/// <summary>
	/// Primary key of the package row.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// Points to InpostList.Id; a plain int with no navigation, so the link is kept only by the
	/// code that writes it.
	/// </summary>
	public int ListId { get; set; }
	
	/// <summary>
	/// numer paczki "zewnętrzny"
	/// </summary>
	public string NumerPp { get; set; }
	
	/// <summary>
	/// Waga paczki
	/// </summary>
	public decimal? Waga { get; set; }
	
	/// <summary>
	/// Długość paczki
	/// </summary>
	public decimal? Dlugosc { get; set; }
	
	/// <summary>
	/// typ paczki
	/// </summary>
	public short? Typ { get; set; }
	
	/// <summary>
	/// Szerokość paczki
	/// </summary>
	public decimal? Szerokosc { get; set; }
	
	/// <summary>
	/// Wysokość paczki
	/// </summary>
	public decimal? Wysokosc { get; set; }
	
	/// <summary>
	/// A second height column next to Wysokosc. Which of the two is read or written depends on
	/// callers, so both should be checked before either is changed.
	/// </summary>
	public decimal? Wysokosc1 { get; set; }
	
	/// <summary>
	/// Czy kształt paczki jest inny niż prostopadłościan (niestandardowy)? (wartość domyślna: N)
	/// </summary>
	public string CzyNiestandard { get; set; }
	
	/// <summary>
	/// Id z tabeli ListPaczka
	/// </summary>
	public long? IdListPaczka { get; set; }
	

	}

}
