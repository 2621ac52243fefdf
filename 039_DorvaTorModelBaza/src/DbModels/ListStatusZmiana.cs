using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca ujednolicone statusy różnych kurierów
	/// </summary>
	public class ListStatusZmiana
	{

	/// <summary>
	/// Key of a unified status change. DataWykrycia is when this system saw the change and
	/// DataStanu when the courier recorded it, so both can differ.
	/// </summary>
	public long Id { get; set; }
	

	/// <summary>
	/// Identyfikator listu przewozowego.
	/// </summary>
	public long IdList { get; set; }
	
	/// <summary>
	/// Data wykrycia stanu przez backend IKP
	/// </summary>
	public DateTime? DataWykrycia { get; set; }
	
	/// <summary>
	/// Data wystąpienia zmiany statusu przesyłki w systemie kuriera
	/// </summary>
	public DateTime? DataStanu { get; set; }
	
	/// <summary>
	/// Symbol ( identyfikator ) przypisanego statusu <c>Dict.StatusSyncUsr</c>
	/// </summary>
	public string Symbol { get; set; }
	
	/// <summary>
	/// Opis odczytanego statusu.
	/// </summary>
	public string Opis { get; set; }
	

	}

}
