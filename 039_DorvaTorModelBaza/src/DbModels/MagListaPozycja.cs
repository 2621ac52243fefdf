namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Join row that puts one item on a MagLista. Nothing in the type stops the same pair from
	/// being added twice.
	/// </summary>
	public class MagListaPozycja
	{

	/// <summary>
	/// Key of the join row.
	/// </summary>
	public long Id { get; set; }
	

	/// <summary>
	/// Identyfikator listy towarów.
	/// </summary>
	public long IdListy { get; set; }
	
	/// <summary>
	/// Identyfikator pozycji towaru.
	/// </summary>
	public long IdPozycji { get; set; }
	

	}

}
