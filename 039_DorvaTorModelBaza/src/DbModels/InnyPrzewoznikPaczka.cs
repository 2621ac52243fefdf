namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// lista paczek dla listów od innych przewoźników wprowadzonych do systemu IKP
	/// </summary>
	public class InnyPrzewoznikPaczka
	{

	/// <summary>
	/// Key of one package of a list entered for another courier. One list can own many rows here.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// Points to InnyPrzewoznikList.Id. It is a plain int with no navigation property, so nothing
	/// in this type stops an orphaned package; IdListPaczka optionally links the same package to
	/// the shared ListPaczka row.
	/// </summary>
	public int ListId { get; set; }
	
	/// <summary>
	/// Numer paczki nadany przez innego kuriera
	/// </summary>
	public string NumerPp { get; set; }
	
	/// <summary>
	/// Typ Paczki
	/// </summary>
	public int? Typ { get; set; }
	
	/// <summary>
	/// Waga
	/// </summary>
	public decimal? Waga { get; set; }
	
	/// <summary>
	/// Długość boku
	/// </summary>
	public decimal? Dlugosc { get; set; }
	
	/// <summary>
	/// Szerokość boku
	/// </summary>
	public decimal? Szerokosc { get; set; }
	
	/// <summary>
	/// Wysokość boku
	/// </summary>
	public decimal? Wysokosc { get; set; }
	
	/// <summary>
	/// Czy kształt paczki jest inny niż prostopadłościan (niestandardowy)? (wartość domyślna: N)
	/// </summary>
	public string CzyKsztalt { get; set; }
	
	/// <summary>
	/// Id z tabeli ListPaczka
	/// </summary>
	public long? IdListPaczka { get; set; }
	

	}

}
