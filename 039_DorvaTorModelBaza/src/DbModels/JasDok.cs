namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Lista dokumentów przypisanych do listu przewozowego
	/// </summary>
	public class JasDok
	{

	/// <summary>
	/// 64-bit key. IdList is long while JasList.Id is int, so any join must widen the JasList key.
	/// </summary>
	public long Id { get; set; }
	

	/// <summary>
	/// Id rekordu listu z tej samej bazy
	/// </summary>
	public long IdList { get; set; }
	
	/// <summary>
	/// Id operatora JAS
	/// </summary>
	public int IdOperatora { get; set; }
	
	/// <summary>
	/// Typ dokumentu
	/// </summary>
	public string Typ { get; set; }
	
	/// <summary>
	/// Numer dokumentu
	/// </summary>
	public string Numer { get; set; }
	

	}

}
