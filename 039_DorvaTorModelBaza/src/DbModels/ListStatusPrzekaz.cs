using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o przekazaniu statusu do DorvaTor.pl
	/// </summary>
	public class ListStatusPrzekaz
	{

	/// <summary>
	/// Key of one attempt to hand a status change over to the portal. DataProby is set on each try,
	/// DataPrzekazania only on success.
	/// </summary>
	public long Id { get; set; }
	

	/// <summary>
	/// Link to the status change being handed over.
	/// </summary>
	public long IdZmiany { get; set; }
	
	/// <summary>
	/// Id stanu źródłowego
	/// </summary>
	public long IdZrodloStan { get; set; }
	
	/// <summary>
	/// Data przekazania do DorvaTor.pl
	/// </summary>
	public DateTime? DataPrzekazania { get; set; }
	
	/// <summary>
	/// Data ostatniej próby przekazania do DorvaTor.pl
	/// </summary>
	public DateTime? DataProby { get; set; }
	
	/// <summary>
	/// Określenie czy status został przekazany do DorvaTor.pl
	/// </summary>
	public string CzyPrzekazano { get; set; }
	
	/// <summary>
	/// Wiadomość zwrócona przy przekazaniu statusu.
	/// </summary>
	public string Wiadomosc { get; set; }
	
	/// <summary>
	/// Rodzaj mechanizmu przekazania statusu
	/// </summary>
	public short? IdMechanizmu { get; set; }
	

	}

}
