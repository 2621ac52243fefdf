using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;


namespace DorvaTor.Model.Baza.DbModels
{
	/// <summary>
	/// Tabela przechowująca informacje o listach przewozowych
	/// </summary>
	public class List
	{

	/// <summary>
	/// Key of the shared consignment note that courier-specific tables refer to. Status fields are
	/// kept in sync here: SymbolStatusu, StatusOpis and DataWystapieniaStatusu hold the latest
	/// entry from ListStatusZmiana. Audit fields are nullable here, unlike on most other tables.
	/// </summary>
	public int Id { get; set; }
	

	/// <summary>
	/// Identyfikator zewnętrzny rekordu.
	/// </summary>
	public string IdExt { get; set; }
	
	/// <summary>
	/// Status aktywności rekordu.
	/// </summary>
	public string Aktywny { get; set; }
	
	/// <summary>
	/// Pole informujące czy zamówienie pochodzi z PMS.
	/// </summary>
	public short? Pms { get; set; }
	
	/// <summary>
	/// Nazwa bazy w PMSie.
	/// </summary>
	public string NazwaBazy { get; set; }
	
	/// <summary>
	/// Numer listu przewozowego
	/// </summary>
	public string NumerLp { get; set; }
	
	/// <summary>
	/// Numer dokumentu listu przewozowego w PMS'ie
	/// </summary>
	public string NumerPms { get; set; }
	
	/// <summary>
	/// Nazwa odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaNazwa { get; set; }
	
	/// <summary>
	/// Flaga przechowująca informację o tym, czy odbiorca listu przewozowego jest firmą
	/// </summary>
	public string OdbiorcaCzyFirma { get; set; }
	
	/// <summary>
	/// Numer Nip odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaNip { get; set; }
	
	/// <summary>
	/// Imie odbiorcy, pole aktualne kiedy odbiorca jest osobą prywatną
	/// </summary>
	public string OdbiorcaImie { get; set; }
	
	/// <summary>
	/// Nazwisko odbiorcy, pole aktualne kiedy odbiorca jest osobą prywatną
	/// </summary>
	public string OdbiorcaNazwisko { get; set; }
	
	/// <summary>
	/// Miasto odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaMiasto { get; set; }
	
	/// <summary>
	/// Kod pocztowy odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaKodPocztowy { get; set; }
	
	/// <summary>
	/// Symbol ( identyfikator ) kraju odbiorcy listu przewozowego.
	/// </summary>
	public string OdbiorcaKodKraju { get; set; }
	
	/// <summary>
	/// Ulica odbiorcy listu przewozowego.
	/// </summary>
	public string OdbiorcaUlica { get; set; }
	
	/// <summary>
	/// Numer domu odbiorcy listu przewozowego.
	/// </summary>
	public string OdbiorcaNumerDomu { get; set; }
	
	/// <summary>
	/// Numer lokalu odbiorcy listu przewozowego.
	/// </summary>
	public string OdbiorcaNrLokalu { get; set; }
	
	/// <summary>
	/// Numer telefonu odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaTelefon { get; set; }
	
	/// <summary>
	/// Adres e-mail odbiorcy listu przewozowego
	/// </summary>
	public string OdbiorcaEmail { get; set; }
	
	/// <summary>
	/// Wartość pobrania w złotówkach
	/// </summary>
	public decimal? PobranieKwota { get; set; }
	
	/// <summary>
	/// Wartość ubezpieczenia w złotówkach
	/// </summary>
	public decimal? UbezpieczenieKwota { get; set; }
	
	/// <summary>
	/// Pole przeznaczone na opisanie zawartości paczek zawartych w liście przewozowym
	/// </summary>
	public string OpisZawartosci { get; set; }
	
	/// <summary>
	/// Dodatkowe komentarze
	/// </summary>
	public string Uwagi { get; set; }
	
	/// <summary>
	/// Data importu rekordu.
	/// </summary>
	public DateTime? DataImportu { get; set; }
	
	/// <summary>
	/// Data eksportu rekordu.
	/// </summary>
	public DateTime? DataEksportu { get; set; }
	
	/// <summary>
	/// Data zamkniecia listu przewozowego
	/// </summary>
	public DateTime? DataZamkniecia { get; set; }
	
	/// <summary>
	/// Data ostatniej aktualizacji statusu listu przewozowego.
	/// </summary>
	public DateTime? DataAktualizacjiStatusu { get; set; }
	
	/// <summary>
	/// Data wystąpienia zmiany statusu przesyłki
	/// </summary>
	public DateTime? DataWystapieniaStatusu { get; set; }
	
	/// <summary>
	/// Symbol ( identyfikator ) przypisanego statusu.
	/// </summary>
	public string SymbolStatusu { get; set; }
	
	/// <summary>
	/// Numer dokumentu wydania przypisany do listu przewozowego.
	/// </summary>
	public string NumerDwp { get; set; }
	
	/// <summary>
	/// Ilosć paczek w liście przewozowym
	/// </summary>
	public short? LiPaczek { get; set; }
	
	/// <summary>
	/// Całkowita waga paczek w liście przewozowym.
	/// </summary>
	public decimal? WagaPaczek { get; set; }
	
	/// <summary>
	/// Flaga przechowująca informację o tym, czy list na poziomie DorvaTor.pl jest ignorowany.
	/// </summary>
	public string CzyIgnorowany { get; set; }
	
	/// <summary>
	/// Opis ostatniego zwróconego statusu listu przewozowego.
	/// </summary>
	public string StatusOpis { get; set; }
	
	/// <summary>
	/// Metoda eksportu.
	/// </summary>
	public short? MetodaEksportu { get; set; }
	
	/// <summary>
	/// Identyfikator przypisanego konta w DorvaTor.pl.
	/// </summary>
	public string GuidKonta { get; set; }
	
	/// <summary>
	/// Symbol statusu kończącego przyjęty na bramie.
	/// </summary>
	public string StatusKoniec { get; set; }
	
	/// <summary>
	/// Data utworzenia rekordu.
	/// </summary>
	public DateTime? DataUtworzenia { get; set; }
	
	/// <summary>
	/// Data modyfikacji rekordu.
	/// </summary>
	public DateTime? DataModyfikacji { get; set; }
	
	/// <summary>
	/// Identyfikator uzytkownika, który utworzył rekord.
	/// </summary>
	public int? IdUzytWpr { get; set; }
	
	/// <summary>
	/// Identyfikator uzytkownika, który zmodyfikował rekord.
	/// </summary>
	public int? IdUzytMod { get; set; }
	
	/// <summary>
	/// Pole przechowuje dodatkową informację o tym, do jakiego kraju list przewozowy ma zostac wysłany.
	/// </summary>
	public string OdbiorcaNazwaKraju { get; set; }
	
	/// <summary>
	/// Adres punktu odbioru.
	/// </summary>
	public string AdresPunktuOdbioru { get; set; }
	
	/// <summary>
	/// Pole przechowuje nazwę konta, a nie id tego konta w DorvaTor.pl
	/// </summary>
	public string NazwaKonta { get; set; }
	
	/// <summary>
	/// Workstation id; KodSd and NazwaSd below copy its code and name, so they must change
	/// together.
	/// </summary>
	public int? IdStanowiska { get; set; }
	
	/// <summary>
	/// Cena netto.
	/// </summary>
	public decimal? CenaNetto { get; set; }
	
	/// <summary>
	/// Waluta ceny netto.
	/// </summary>
	public string CenaNettoWaluta { get; set; }
	
	/// <summary>
	/// Kod stanowiska
	/// </summary>
	public string KodSd { get; set; }
	
	/// <summary>
	/// Nazwa stanowiska
	/// </summary>
	public string NazwaSd { get; set; }
	
	/// <summary>
	/// Tracking address for the shipment, nullable.
	/// </summary>
	public string UrlTracking { get; set; }

	/// <summary>
	/// The carrier's code of the shipment: its export method (MetodaEksportu); not a column of its own.
	/// </summary>
	[NotMapped]
	public short? KodPrzewoznika => MetodaEksportu;

	/// <summary>
	/// The GLS manifest number of the shipment: its dispatch list number (NumerDwp); not a column of its own.
	/// </summary>
	[NotMapped]
	public string NumerManifestGls => NumerDwp;
	

	}

}
