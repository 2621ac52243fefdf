using System;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o kompletacji
	/// </summary>
	public class Kompletacja
	{

	/// <summary>
	/// Key of an order picking run. StanTmp keeps an interim state as raw bytes whose format is set
	/// by the code that writes it. Counters are nullable, so a null means not counted, not zero.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// Data utworzenia rekordu.
	/// </summary>
	public DateTime DataUtworzenia { get; set; }
	
	/// <summary>
	/// Data modyfikacji rekordu.
	/// </summary>
	public DateTime DataModyfikacji { get; set; }
	
	/// <summary>
	/// Identyfikator uzytkownika, który utworzył rekord.
	/// </summary>
	public int IdUzytWpr { get; set; }
	
	/// <summary>
	/// Identyfikator uzytkownika, który zmodyfikował rekord.
	/// </summary>
	public int IdUzytMod { get; set; }
	
	/// <summary>
	/// Identyfikator zewnętrzny rekordu
	/// </summary>
	public string IdExt { get; set; }
	
	/// <summary>
	/// Status aktywności rekordu.
	/// </summary>
	public string Aktywny { get; set; }
	
	/// <summary>
	/// Flaga informująca, czy kompletacja pochodzi z PMS
	/// </summary>
	public short? Pms { get; set; }
	
	/// <summary>
	/// Informacja o nazwie bazy danych, w której dokonano kompletacji
	/// </summary>
	public string NazwaBazy { get; set; }
	
	/// <summary>
	/// Data rozpoczęcia kompletacji
	/// </summary>
	public DateTime? DataRozpoczecia { get; set; }
	
	/// <summary>
	/// Data zakończenia kompletacji
	/// </summary>
	public DateTime? DataZakonczenia { get; set; }
	
	/// <summary>
	/// Czas trwania
	/// </summary>
	public decimal? CzasTrwania { get; set; }
	
	/// <summary>
	/// Określenie czy kompletacja została zakończona
	/// </summary>
	public string CzyZakonczona { get; set; }
	
	/// <summary>
	/// Ilość resetów w trakcie wykonywania kompletacji
	/// </summary>
	public short? LiczbaResetow { get; set; }
	
	/// <summary>
	/// Ilość błędów
	/// </summary>
	public int? LiczbaBledow { get; set; }
	
	/// <summary>
	/// Ilość wszystkich pozycji na zamówieniu obsługiwanym przez kompletację
	/// </summary>
	public int? LiczbaPozycji { get; set; }
	
	/// <summary>
	/// Ilość pozycji nadmiarowych
	/// </summary>
	public int? LiczbaNadmiarowych { get; set; }
	
	/// <summary>
	/// Informacja o liczbie wszystkich skanów, które zostały dokonane podczas obsługiwania kompletacji
	/// </summary>
	public int? LiczbaSkanow { get; set; }
	
	/// <summary>
	/// Document number in PMS, matching NumerPms on List.
	/// </summary>
	public string NumerPms { get; set; }
	
	/// <summary>
	/// Tymczasowy stan kompletacji
	/// </summary>
	public byte[] StanTmp { get; set; }
	

	}

}
