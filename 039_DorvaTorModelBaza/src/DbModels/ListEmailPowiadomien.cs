namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Lista adresów email do których mają być wysyłane powiadomienia o statusach
	/// </summary>
	public class ListEmailPowiadomien
	{

	/// <summary>
	/// Key of one email address set to receive status notices.
	/// </summary>
	public long Id { get; set; }
	

	/// <summary>
	/// Link to the consignment note; long, while List.Id is int.
	/// </summary>
	public long IdListu { get; set; }
	
	/// <summary>
	/// Typ emaila do odbiorcy lub nadawcy
	/// </summary>
	public short Typ { get; set; }
	
	/// <summary>
	/// One address per row, so several recipients of a note are several rows.
	/// </summary>
	public string Email { get; set; }
	

	}

}
