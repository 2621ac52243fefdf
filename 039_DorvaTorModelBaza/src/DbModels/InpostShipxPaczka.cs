namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Package row of a ShipX note, linked to InpostShipxList through IdList. IdShipx is the
	/// package id on the integrator side, and IdListPaczka optionally links to ListPaczka.
	/// </summary>
	public class InpostShipxPaczka
	{

	/// <summary>
	/// Primary key of the package row.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// Points to InpostShipxList.Id; note the name is IdList here but ListId on the other courier
	/// package tables.
	/// </summary>
	public int IdList { get; set; }
	
	/// <summary>
	/// Unikalny identyfikator paczki w api integratora
	/// </summary>
	public long IdShipx { get; set; }
	
	/// <summary>
	/// Numer paczki
	/// </summary>
	public string Numer { get; set; }
	
	/// <summary>
	/// Szablon paczki
	/// </summary>
	public string Szablon { get; set; }
	
	/// <summary>
	/// Waga paczki
	/// </summary>
	public decimal? Waga { get; set; }
	
	/// <summary>
	/// Długość paczki (x)
	/// </summary>
	public decimal? Dlugosc { get; set; }
	
	/// <summary>
	/// szerokość paczki (y)
	/// </summary>
	public decimal? Szerokosc { get; set; }
	
	/// <summary>
	/// Wysokość paczki (z)
	/// </summary>
	public decimal? Wysokosc { get; set; }
	
	/// <summary>
	/// Czy paczka jest niestandardowa
	/// </summary>
	public string CzyNieStd { get; set; }
	
	/// <summary>
	/// Id z tabeli ListPaczka
	/// </summary>
	public long? IdListPaczka { get; set; }
	

	}

}
