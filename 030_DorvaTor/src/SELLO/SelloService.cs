/*
 * Reads and updates a database reached through a Baza built from KonfiguracjaPolaczeniaDoSello.
 * Apart from the connection test, the methods compose a SQL string, run it through
 * Baza.UruchomQuery or Baza.UruchomNonQuery, and map the returned DataTable rows into model
 * records, mostly via converter classes. The package search with a date-kind enum turns that enum
 * into three flag/range pairs and hands them to the longer PobierzPaczki overload. That overload
 * validates the symbols, assembles the SELECT, WHERE and ORDER BY text, and post-processes each
 * row. The only shared state is the Baza property, set once in the constructor, so the methods can
 * be called in any order.
 */
using DorvaTor.Model;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.INTERFEJSY;
using DorvaTor.SELLO.KONWERTERY;
using DorvaTor.SELLO.MODEL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DorvaTor.SELLO
{
	/// <summary>
	/// One class serves four interfaces. IZrodloDoKompletacji is met by PobierzPozycje, and the
	/// other interfaces are met by the transaction, deliverer and contractor lookups below, all
	/// going through the same Baza instance.
	/// </summary>
	public class SelloService : IZrodloDoKompletacji, ISelloPobierzTransakcje, ISelloPobierzDostawcow, IWyszukiwanieKontrahentaSello
	{
		#region Właściwości
		/// <summary>
		/// Connection wrapper shared by every query in this class. It is assigned only in the
		/// constructor, because the setter is private, so all calls on one SelloService instance
		/// hit the same database.
		/// </summary>
		public Baza Baza { get; private set; }
		#endregion

		#region Konstruktor
		/// <summary>
		/// Builds the Baza from the supplied connection configuration. No query runs here, so a bad
		/// configuration only shows up on the first method that touches the database, or through
		/// TestujPolaczenie.
		/// </summary>
		public SelloService(KonfiguracjaPolaczeniaDoSello konfiguracja)
		{
			this.Baza = new Baza(konfiguracja);
		}
		#endregion

		#region Metody

		#region Pobieranie paczek
		/// <summary>
		/// pełne parametry  do wyszukiwania
		/// </summary>
		/// <param name="showLocked">czy wyświetlać zablokowane paczki</param>
		/// <param name="rodzajDaty">rodzaj daty wyszukiwania</param>
		/// <param name="dataOd">zakres dat od</param>
		/// <param name="dataDo">zakres dat do</param>
		/// <param name="dostawca">lub brak wyboru</param>
		/// <param name="sposobWysylki">lub brak wyboru</param>
		/// <param name="nickKupujacego">filtr textbox lub brak wyboru</param>
		/// <param name="symbolPaczki">filtr text lub brak wyboru</param>
		/// <param name="symbolListyWysylkowej">filtr text lub brak wyboru</param>
		/// <param name="pominWyslane">filtr czekbox false</param>
		/// <param name="symbolTowaru">symbol filtr textbox false</param>
		/// <param name="eanTowaru">symbol ean textbox false</param>
		/// <param name="numerZamowienia">od systemu wstepny numer filtr textbox false</param>
		/// <param name="czyDopasowaneiNrZamowienia">dodanie % do fraz nrZamowienia</param>
		/// <param name="numerKoncowy">od systemu koncowy numer filtr textbox false</param>
		/// <param name="czyDopasowanieNrKoncowy">czy dodania % do fraz brNrKoncowy false</param>
		/// <param name="wybranaKolejnoscPobieraniaNumeruTelefonu">wybrana kolejnosc pobierania telefonu do listu</param>
		/// <param name="maksymalnaLiczbaRekordow">top z sello 100 true ze sello</param>
		/// <param name="zZakresuRok">filtr po roku ze sello false</param>
		/// <param name="zZakresuOd">filtr numer od) false</param>
		/// <param name="zZakresuDo">filtr numer do false</param>
		/// <param name="idPaczki">filtr po Id paczki false</param>
		/// <param name="idTransakcji">filtr po id transakcji false</param>
		/// <param name="idPaczek">list filtr lista id paczek false</param>
		/// <param name="idDokWstepnego">list filtr lista id dok wstepnego false</param>
		/// <param name="idDokKoncowego">list filtr lista id dok koncowego false</param>
		public List<RekordPaczkiSello> PobierzPaczki(	
			bool showLocked,
			RodzajDatyDlaPaczki rodzajDaty,
			DateTime dataOd,
			DateTime dataDo,
			string dostawca,
			string sposobWysylki,
			string nickKupujacego,
			string symbolPaczki,
			string symbolListyWysylkowej,
			bool pominWyslane,
			string symbolTowaru,
			string eanTowaru,
			string numerZamowienia,
			bool czyDopasowaneiNrZamowienia,
			string numerKoncowy,
			bool czyDopasowanieNrKoncowy,
			PoleDostepneKolejnosciWybieraniaTelefonu wybranaKolejnoscPobieraniaNumeruTelefonu,
			int maksymalnaLiczbaRekordow,
			int zZakresuRok,
			int zZakresuOd,
			int zZakresuDo,
			int idPaczki,
			int idTransakcji,
			List<int> idPaczek,
			List<int> idDokWstepnego,
			List<int> idDokKoncowego)
		{
			// Times the whole call, including the inner overload, so with performance logging on
			// one search produces two timing entries: this one with the row count, and the inner
			// one without.
			Benchmark wydajnoscMetody = new Benchmark();

			//paramtry
			var utworzone = false;
			// Every bound starts at DateTime.MinValue and every flag at false, so only the date
			// kind chosen below gets a filter. The inner overload treats MinValue as "no bound".
			var dataUtworzeniaOd = DateTime.MinValue;
			var dataUtworzeniaDo = DateTime.MinValue;

			var zmodyfikowane = false;
			var dataModyfikacjiOd = DateTime.MinValue;
			var dataModyfikacjiDo = DateTime.MinValue;

			var wyslane = false;
			var dataWyslaniaOd = DateTime.MinValue;
			var dataWyslaniaDo = DateTime.MinValue;
			//settings

			if( rodzajDaty == RodzajDatyDlaPaczki.Utworzenia)
			{
				utworzone = true;
				dataUtworzeniaOd = dataOd;
				dataUtworzeniaDo = dataDo;
			}
			else if( rodzajDaty == RodzajDatyDlaPaczki.Wyslania )
			{
				wyslane = true;
				dataWyslaniaOd = dataOd;
				dataWyslaniaDo = dataDo;
			}
			else if( rodzajDaty == RodzajDatyDlaPaczki.Modyfikacji )
			{
				zmodyfikowane = true;
				dataModyfikacjiOd = dataOd;
				dataModyfikacjiDo = dataDo;
			}

			// Delegates to the flag-based overload, passing every other filter through unchanged.
			// Only the date handling differs between the two overloads.
			var paczki = this.PobierzPaczki(
				showLocked,
				utworzone, 
				dataUtworzeniaOd, 
				dataUtworzeniaDo, 
				zmodyfikowane, 
				dataModyfikacjiOd, 
				dataModyfikacjiDo, 
				wyslane, 
				dataWyslaniaOd, 
				dataWyslaniaDo, 
				dostawca,
				sposobWysylki,
				nickKupujacego, 
				symbolPaczki, 
				symbolListyWysylkowej, 
				pominWyslane,
				symbolTowaru, 
				eanTowaru,
				numerZamowienia,
				czyDopasowaneiNrZamowienia,
				numerKoncowy,
				czyDopasowanieNrKoncowy,
				wybranaKolejnoscPobieraniaNumeruTelefonu,
				maksymalnaLiczbaRekordow, 
				zZakresuRok, 
				zZakresuOd, 
				zZakresuDo,
				idPaczki,
				idTransakcji,
				idPaczek,
				idDokWstepnego,
				idDokKoncowego
			);

			// The timing is written only when the logger has method-performance logging enabled.
			// It also records how many packages were returned.
			if (Loger.Instance.CzyWydajnoscMetody)
			{
				Loger.Instance.ZalogujWydajnoscMetody(
					wydajnoscMetody.Stop(),
					paczki.Count
				);
			}

			return paczki;
		}

		/// <summary>
		/// stara metoda pobierzPaczki z ekranem wyszukiwania
		/// </summary>
		public List<RekordPaczkiSello> PobierzPaczki(
			bool showLocked,
			bool utworzone,
			DateTime dataUtworzeniaOd,
			DateTime dataUtworzeniaDo,
			bool zmodyfikowane,
			DateTime dataModyfikacjiOd,
			DateTime dataModyfikacjiDo,
			bool wyslane,
			DateTime dataWyslaniaOd,
			DateTime dataWyslaniaDo,
			string dostawca,
			string sposobWysylki,
			string nickKupujacego,
			string symbolPaczki,
			string symbolListyWysylkowej,
			bool pominWyslane,
			string symbolTowaru,
			string eanTowaru,
			string numerZamowienia,
			bool czyDopasowaneiNrZamowienia,
			string numerKoncowy,
			bool czyDopasowanieNrKoncowy,
			PoleDostepneKolejnosciWybieraniaTelefonu wybranaKolejnoscPobieraniaNumeruTelefonu,
			int maksymalnaLiczbaRekordow,
			int zZakresuRok,
			int zZakresuOd,
			int zZakresuDo,
			int idPaczki,
			int idTransakcji,
			List<int> idPaczek,
			List<int> idDokWstepnego,
			List<int> idDokKoncowego
		)
		{
			// Validates the symbols first, then builds one SQL statement in CMD, runs it, and
			// converts every row with WierdzDoRekordPaczkiKonwerter before choosing the phone
			// number for the label.
			Loger.Instance.ZalogujInformacje("Rozpoczęcie");
			Benchmark wydajnoscMetody = new Benchmark();

			//weryfikacja poprawnosci symbolu
			if( !string.IsNullOrWhiteSpace(symbolPaczki)  && !SymbolPaczkiSello.CzyPoprawny(symbolPaczki) )
			{
				throw new KomunikatException(
					"Nieprawidłowy symbol paczki." + Environment.NewLine +
					"Symbol paczki musi składać się z: numeru paczki (dowolna ilość cyfr), znaku '/', roku (4 cyfry)"
				);
			}

			// The sending-list symbol must be one or more digits, a slash and exactly four digits.
			// For example, '12/345' is rejected because only three digits follow the slash. Blank
			// or whitespace input skips the check and also skips the filter further down.
			if (!string.IsNullOrWhiteSpace(symbolListyWysylkowej) && !Regex.IsMatch(symbolListyWysylkowej, @"^\d+/[0-9]{4}$") )
			{
				throw new KomunikatException(
					"Nieprawidłowy symbol listy wysyłkowej." + Environment.NewLine +
					"Symbol listy wysyłkowej musi składać się z: numeru listy (dowolna ilość cyfr), znaku '/', roku (4 cyfry)"
				);
			}

			var finalneDane = new List<RekordPaczkiSello>();

			var CMD = new StringBuilder();
			CMD.AppendLine(
				@"SELECT "
			);

			// The row limit is applied only when it is positive. With 100 the statement starts
			// "SELECT TOP 100", while 0 or a negative value returns every matching package.
			if (maksymalnaLiczbaRekordow > 0)
			{
				CMD.AppendLine(
					string.Format(
						" TOP {0} ",
						maksymalnaLiczbaRekordow
					)
				);
			}

			// Column aliases here are the names the row converter reads, so renaming an alias
			// needs the same change in WierdzDoRekordPaczkiKonwerter. Each OUTER APPLY uses TOP 1,
			// so it adds at most one row per package. SYMBOL_TOW and SYMBOL_TOW_TR therefore come
			// from a single package item, not all of them. For grouped transactions,
			// ID_POZ_FORM_ALLEGRO is taken from the first primary transaction found through
			// tr_Group instead of from the transaction itself.
			CMD.AppendLine(
				@"  
    p.pc_id ID,
    cast (p.pc_SymbolIndex as nvarchar) + '/' + cast(p.pc_SymbolYear as nvarchar) symbol,
    p.pc_CreationDate,
    p.pc_LastModified,
    p.pc_SendingDate,

    p.pc_Currency WALUTA,
    p.pc_SizeType AS ROZMIAR, 
    p.pc_SizeHeight AS WYSOKOSC, 
    p.pc_SizeWidth AS SZEROKOSC, 
    p.pc_SizeDepth AS DLUGOSC, 

	p.pc_SendingNumberSyncState AS STATUS_SYNCH_NR,
	p.pc_SendCharge AS KOSZT_WYSYLKI_PACZKI,
    p.pc_document nr_przesylki,

    CAST(ROUND(p.pc_weight,3) AS NUMERIC(9,3))  waga, 
    CAST(ROUND(p.pc_charge,2) as NUMERIC(9,2)) kwota_pobrania,
    CAST(ROUND(p.pc_value,2) as NUMERIC(9,2)) wartosc_ubezpieczenia,

    koh.cs_Nick nick,

/*    
    k.adr_company nazwa_pelna,
    k.adr_name odb_nazwisko,
    cast (k.adr_Address1 as nvarchar(100)) + ' ' + cast(k.adr_Address2 as nvarchar(100))  ulica,
    k.adr_Country as panstwo,
    k.adr_zipcode kod_pocztowy,
    k.adr_city miasto,
    k.adr_nip  nip,
    k.adr_PhoneNumber AS telefon_adres, 
    k.adr_Email email_adresu_wysylki,

    adr_zam.adr_Name AS nazwa_zamawiajacego,
    adr_zam.adr_Company AS nazwa_firmy_zamawiajacego,
    adr_zam.adr_NIP AS nip_zamawiajacego,
    adr_zam.adr_Address1  adres_zamawiajacego,
    adr_zam.adr_Address2 AS adres_2_zamawiajacego,
    adr_zam.adr_ZipCode AS kod_pocztowy_zamawiajacego,
    adr_zam.adr_City AS miejscowosc_zamawiajacego,
    adr_zam.adr_Country AS kraj_zamawiajacego,
    adr_zam.adr_PhoneNumber AS telefon_zamawiajacego,
    adr_zam.adr_Email AS email_zamawiajacego,
*/



    klient_sello_glowny.adr_Name AS klient_sello_glowny_nazwa,
    klient_sello_glowny.adr_Company AS klient_sello_glowny_nazwa_firmy,
    klient_sello_glowny.adr_NIP AS klient_sello_glowny_nip,
    klient_sello_glowny.adr_Address1 AS klient_sello_glowny_adres,
    klient_sello_glowny.adr_Address2 AS klient_sello_glowny_adres_2,
    klient_sello_glowny.adr_ZipCode AS klient_sello_glowny_kod_pocztowy,
    klient_sello_glowny.adr_City AS klient_sello_glowny_miejscowosc,
    klient_sello_glowny.adr_Country AS klient_sello_glowny_kraj,
    klient_sello_glowny.adr_PhoneNumber AS klient_sello_glowny_telefon,
    klient_sello_glowny.adr_Email AS klient_sello_glowny_email,

    klient_sello_wysylka.adr_Name AS klient_sello_wysylka_nazwa,
    klient_sello_wysylka.adr_Company AS klient_sello_wysylka_nazwa_firmy,
    klient_sello_wysylka.adr_NIP AS klient_sello_wysylka_nip,
    klient_sello_wysylka.adr_Address1 AS klient_sello_wysylka_adres,
    klient_sello_wysylka.adr_Address2 AS klient_sello_wysylka_adres_2,
    klient_sello_wysylka.adr_ZipCode AS klient_sello_wysylka_kod_pocztowy,
    klient_sello_wysylka.adr_City AS klient_sello_wysylka_miejscowosc,
    klient_sello_wysylka.adr_Country AS klient_sello_wysylka_kraj,
    klient_sello_wysylka.adr_PhoneNumber AS klient_sello_wysylka_telefon,
    klient_sello_wysylka.adr_Email AS klient_sello_wysylka_email,

    paczka_odbiorca.adr_Name AS paczka_odbiorca_nazwa,
    paczka_odbiorca.adr_Company AS paczka_odbiorca_nazwa_firmy,
    paczka_odbiorca.adr_NIP AS paczka_odbiorca_nip,
    paczka_odbiorca.adr_Address1 AS paczka_odbiorca_adres,
    paczka_odbiorca.adr_Address2 AS paczka_odbiorca_adres_2,
    paczka_odbiorca.adr_ZipCode AS paczka_odbiorca_kod_pocztowy,
    paczka_odbiorca.adr_City AS paczka_odbiorca_miejscowosc,
    paczka_odbiorca.adr_Country AS paczka_odbiorca_kraj,
    paczka_odbiorca.adr_PhoneNumber AS paczka_odbiorca_telefon,
    paczka_odbiorca.adr_Email AS paczka_odbiorca_email,

    paczka_punkt_odbioru.adr_Name AS paczka_punkt_odbioru_nazwa,
    paczka_punkt_odbioru.adr_Company AS paczka_punkt_odbioru_nazwa_firmy,
    paczka_punkt_odbioru.adr_NIP AS paczka_punkt_odbioru_nip,
    paczka_punkt_odbioru.adr_Address1 AS paczka_punkt_odbioru_adres,
    paczka_punkt_odbioru.adr_Address2 AS paczka_punkt_odbioru_adres_2,
    paczka_punkt_odbioru.adr_ZipCode AS paczka_punkt_odbioru_kod_pocztowy,
    paczka_punkt_odbioru.adr_City AS paczka_punkt_odbioru_miejscowosc,
    paczka_punkt_odbioru.adr_Country AS paczka_punkt_odbioru_kraj,
    paczka_punkt_odbioru.adr_PhoneNumber AS paczka_punkt_odbioru_telefon,
    paczka_punkt_odbioru.adr_Email AS paczka_punkt_odbioru_email,

    transakcja_odbiorca.adr_Name AS transakcja_odbiorca_nazwa,
    transakcja_odbiorca.adr_Company AS transakcja_odbiorca_nazwa_firmy,
    transakcja_odbiorca.adr_NIP AS transakcja_odbiorca_nip,
    transakcja_odbiorca.adr_Address1 AS transakcja_odbiorca_adres,
    transakcja_odbiorca.adr_Address2 AS transakcja_odbiorca_adres_2,
    transakcja_odbiorca.adr_ZipCode AS transakcja_odbiorca_kod_pocztowy,
    transakcja_odbiorca.adr_City AS transakcja_odbiorca_miejscowosc,
    transakcja_odbiorca.adr_Country AS transakcja_odbiorca_kraj,
    transakcja_odbiorca.adr_PhoneNumber AS transakcja_odbiorca_telefon,
    transakcja_odbiorca.adr_Email AS transakcja_odbiorca_email,



    csemail.ce_email  adres_email,
    csphone.cp_phone  telefon_kont,
/*
    adr_wys.adr_PhoneNumber AS telefon_kont_wysy,
    adr_wys_tran.adr_PhoneNumber AS telefon_trans_wysy,
*/
  
    tr.tr_InitDocId id_zamowienia, 
    tr.tr_InitDocDescr nr_zamowienia, 
    tr.tr_InitDocRegId id_ep_zamowienia,
   
    tr.tr_DoneDocId paragon_id  ,
    tr.tr_DoneDocDescr paragon  ,
    tr.tr_DoneDocRegId id_ep_paragonu,
   
    tr.tr_Id ID_TRANSAKCJI , 
    tr.tr_Source NAZWA_TRANSAKCJI , 
    tr.tr_Payment WartoscTrans, 
    tr.tr_Grouped AS CZY_ZGRUPOWANA,
    tr.tr_Group AS CZY_GRUPA,
    tr.tr_DeliveryCost AS KOSZT_DOSTAWY_TRANSAKCJI,
    tr.tr_DiscountAmount AS RABAT_KWOTOWY,
    tr.tr_Weight AS WAGA_TRANSAKCJI,
    sp_dost.dm_Id AS ID_SP_DOSTAWY, 

    tr.tr_CheckoutFormCalculatedNumberOfPackages AS SUG_LI_PACZEK,

    tr.tr_CheckoutFormSmartEnabled AS CZY_SMART,
    tr.tr_CheckoutFormId AS ID_FORM_ALLEGRO, 
    case when tr.tr_Group = 0 then
		(tr.tr_CheckoutFormLineItemId)
	else
		(SELECT TOP 1 tr__Transaction.tr_CheckoutFormLineItemId 
		FROM tr_Group WITH (NOLOCK)
			LEFT OUTER JOIN tr__Transaction WITH(NOLOCK) ON (tr_Group.tg_PrimaryTransId = tr__Transaction.tr_Id)
			where tr_Group.tg_TransId = tr.tr_Id)
	end AS ID_POZ_FORM_ALLEGRO,

    au.au_Title  AS tytul,
    au.au_Number AS nr_aukcji,
    reg.reg_SvcUserId  AS UZYT_ALLEGRO,
 
    sl.pl_Symbol AS DLV_SYMBOL, 
    dost.dr_Name AS DOSTAWCA, 
    sp_dost.dm_Name AS SP_DOSTAWY, 
    sl.pl_Id AS LW_ID, 
    slp.pp_SendingListNumber AS LW_NUMER, 

    pcItemData.it_Symbol  AS SYMBOL_TOW,
    trItemData.it_Symbol  AS SYMBOL_TOW_TR
 


    FROM pc__package p WITH (NOLOCK) 
    LEFT OUTER JOIN tr__Transaction tr WITH (NOLOCK) ON (p.pc_TransId = tr.tr_Id) 
/*    
    LEFT OUTER JOIN adr__address k WITH (NOLOCK) ON (p.pc_id = k.adr_packageid)  
	LEFT OUTER JOIN adr__Address adr_zam WITH (NOLOCK) ON (tr.tr_Id = adr_zam.adr_TransId AND adr_zam.adr_Type = 3)
	LEFT OUTER JOIN adr__Address adr_wys WITH (NOLOCK) ON (adr_wys.adr_CustomerId = p.pc_CustomerId AND adr_wys.adr_Type = 2)
	LEFT OUTER JOIN adr__Address adr_wys_tran WITH (NOLOCK) ON (adr_wys_tran.adr_TransId = tr.tr_Id and adr_wys_tran.adr_Type= 1)
*/

    LEFT OUTER JOIN adr__Address klient_sello_glowny WITH (NOLOCK) ON (klient_sello_glowny.adr_CustomerId = p.pc_CustomerId AND klient_sello_glowny.adr_Type = 1)
    LEFT OUTER JOIN adr__Address klient_sello_wysylka WITH (NOLOCK) ON (klient_sello_wysylka.adr_CustomerId = p.pc_CustomerId AND klient_sello_wysylka.adr_Type = 2)
    LEFT OUTER JOIN adr__Address paczka_odbiorca WITH (NOLOCK) ON (paczka_odbiorca.adr_PackageId = p.pc_Id AND paczka_odbiorca.adr_Type = 2)
    LEFT OUTER JOIN adr__Address paczka_punkt_odbioru WITH (NOLOCK) ON (paczka_punkt_odbioru.adr_PackageId = p.pc_Id AND paczka_punkt_odbioru.adr_Type = 4)
    LEFT OUTER JOIN adr__Address transakcja_odbiorca WITH (NOLOCK) ON (transakcja_odbiorca.adr_TransId = tr.tr_Id and transakcja_odbiorca.adr_Type= 1)

    LEFT OUTER JOIN sl_Deliverer dost WITH (NOLOCK) ON dost.dr_Id = p.pc_DelivererId 
    LEFT OUTER JOIN sl_Delivery sp_dost WITH (NOLOCK) ON sp_dost.dm_Id = p.pc_DeliveryId 
	OUTER APPLY (
		SELECT TOP 1 *
		FROM ds_DeliveryToShippingMap WITH (NOLOCK) 
		WHERE ds_DeliveryId = p.pc_DeliveryId
		) map_dost
    LEFT OUTER JOIN pc_SendingListPackage slp WITH (NOLOCK) ON slp.pp_PackageId = p.pc_Id 
    LEFT OUTER JOIN pc_SendingList sl WITH (NOLOCK) ON slp.pp_ListId = sl.pl_Id 
    LEFT OUTER JOIN cs__customer koh WITH (NOLOCK) ON p.pc_CustomerId = koh.cs_Id
	LEFT OUTER JOIN au__Auction au WITH (NOLOCK) ON (tr.tr_AuctionId = au.au_Id)
	LEFT OUTER JOIN cs_custemail csemail WITH (NOLOCK) ON (csemail.ce_customerid = p.pc_customerid AND csemail.ce_default = 1)
	LEFT OUTER JOIN cs_custphone csphone WITH (NOLOCK) ON (csphone.cp_customerid = p.pc_customerid AND csphone.cp_default = 1) 
    LEFT OUTER JOIN ep__Registration epregInit WITH(NOLOCK) ON (epregInit.pr_Id = tr.tr_InitDocRegId)
	LEFT OUTER JOIN ep__Registration epregDone WITH(NOLOCK) ON (epregDone.pr_Id = tr.tr_DoneDocRegId)
	LEFT OUTER JOIN reg__Registration reg WITH (NOLOCK) ON (reg.reg_Id = p.pc_RegId )
	OUTER APPLY (
		SELECT TOP 1 *
		FROM ep_RegData WITH(NOLOCK) 
		WHERE 
			erd_RegId = tr.tr_InitDocRegId 
			AND erd_Name = 'Baza'
	) epRegInitData
	OUTER APPLY (
		SELECT TOP 1 * 
		FROM ep_RegData WINT(NOLOCK) 
		WHERE erd_RegId = tr.tr_DoneDocRegId 
			AND erd_Name = 'Baza'
	) epRegDoneData
	OUTER APPLY (
		SELECT TOP 1 * 
		FROM pc_Item pcItem WITH (NOLOCK)
			LEFT OUTER JOIN it__Item item WITH (NOLOCK) ON (pcItem.pt_ItemId = item.it_Id)
	    WHERE pcItem.pt_PackageId = p.pc_Id
	) pcItemData
	OUTER APPLY (
		SELECT TOP 1 * 
		FROM pc_Item pcItem WITH (NOLOCK)
			LEFT OUTER JOIN tr_Item trItem WITH (NOLOCK) ON (trItem.tt_Id = pcItem.pt_TransItemId)
			LEFT OUTER JOIN it__Item item WITH (NOLOCK) ON (trItem.tt_ItemId = item.it_Id)
		WHERE pcItem.pt_PackageId = p.pc_Id
	) trItemData
"
			);


			// The always-true condition lets every optional filter below be appended with a
			// leading AND, however many of them apply.
			CMD.AppendLine(" WHERE 1=1 ");

			// Identifier filters take priority in this order: a single package id, then the id
			// list, then the package symbol. When any of them is given, none of the filters in the
			// final else branch apply. For example, idPaczki = 7 yields " AND p.pc_Id = 7" and
			// ignores dates, deliverer and document numbers.
			if (idPaczki > 0)
			{
				CMD.AppendLine( string.Format(" AND p.pc_Id = {0}", idPaczki));
			}
			else if ( idPaczek != null && idPaczek.Any() )
			{
				CMD.AppendLine(
					" AND p.pc_Id IN (" +  DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(idPaczek) + ")"
				);
			}
			else if ( !string.IsNullOrWhiteSpace(symbolPaczki) )
			{
				// The symbol was already validated, so it is split into year and index. Both must
				// match, because the index alone is not unique across years.
				var symbol = new SymbolPaczkiSello(symbolPaczki);
				CMD.AppendLine(string.Format("and p.pc_SymbolYear = {0}", symbol.Rok));
				CMD.AppendLine(string.Format("and p.pc_SymbolIndex = {0}", symbol.Numer));
			}
			else
			{
				// This branch holds the remaining filters, which all combine with AND. It runs
				// only when no package id, id list or symbol was given.
				if ( idTransakcji > 0)
				{
					CMD.AppendLine( string.Format(" AND tr.tr_Id = {0}", idTransakcji));
				}


				// For each date kind, the start bound uses midnight and the end bound uses
				// 23:59:59 of the given day, so whole days are included. Style 120 in CONVERT
				// reads the text as yyyy-mm-dd hh:mi:ss. A start of MinValue, or an end of
				// MinValue or MaxValue, leaves that side open.
				if (utworzone)
				{
					if (dataUtworzeniaOd > DateTime.MinValue)
						CMD.AppendLine(
							string.Format(" AND p.pc_CreationDate >= CONVERT(datetime,'{0}-{1}-{2}  00:00:00', 120) ",
							dataUtworzeniaOd.ToString("yyyy"),
							dataUtworzeniaOd.ToString("MM"),
							dataUtworzeniaOd.ToString("dd"))
						);
					if (dataUtworzeniaDo > DateTime.MinValue && dataUtworzeniaDo < DateTime.MaxValue)
						CMD.AppendLine(
							string.Format(" AND p.pc_CreationDate <= CONVERT(datetime,'{0}-{1}-{2}  23:59:59', 120) ",
							dataUtworzeniaDo.ToString("yyyy"),
							dataUtworzeniaDo.ToString("MM"),
							dataUtworzeniaDo.ToString("dd"))
						);
				}

				if (zmodyfikowane)
				{
					if (dataModyfikacjiOd > DateTime.MinValue)
						CMD.AppendLine(
							string.Format(" AND p.pc_LastModified >= CONVERT(datetime,'{0}-{1}-{2}  00:00:00', 120) ",
							dataModyfikacjiOd.ToString("yyyy"),
							dataModyfikacjiOd.ToString("MM"),
							dataModyfikacjiOd.ToString("dd"))
						);
					if (dataModyfikacjiDo > DateTime.MinValue && dataModyfikacjiDo < DateTime.MaxValue)
						CMD.AppendLine(
							string.Format(" AND p.pc_LastModified <= CONVERT(datetime,'{0}-{1}-{2}  23:59:59', 120) ",
							dataModyfikacjiDo.ToString("yyyy"),
							dataModyfikacjiDo.ToString("MM"),
							dataModyfikacjiDo.ToString("dd"))
						);
				}

				if (wyslane)
				{
					if (dataWyslaniaOd > DateTime.MinValue)
						CMD.AppendLine(
							string.Format(" AND p.pc_SendingDate >= CONVERT(datetime,'{0}-{1}-{2}  00:00:00', 120) ",
							dataWyslaniaOd.ToString("yyyy"),
							dataWyslaniaOd.ToString("MM"),
							dataWyslaniaOd.ToString("dd"))
						);
					if (dataWyslaniaDo > DateTime.MinValue && dataWyslaniaDo < DateTime.MaxValue)
						CMD.AppendLine(
							string.Format(" AND p.pc_SendingDate <= CONVERT(datetime,'{0}-{1}-{2}  23:59:59', 120) ",
							dataWyslaniaDo.ToString("yyyy"),
							dataWyslaniaDo.ToString("MM"),
							dataWyslaniaDo.ToString("dd"))
						);
				}


				// The shipping-method filter sits inside the deliverer check, so sposobWysylki is
				// ignored unless a deliverer name is also given. This matches the combo lists,
				// where methods are loaded per deliverer. Both names are compared for exact
				// equality after MsSQLService.Escape.
				if (!string.IsNullOrWhiteSpace(dostawca))
				{
					CMD.AppendLine(
								string.Format(" AND dost.dr_Name = '{0}' ",
								MsSQLService.Escape(dostawca))
							);
					if (!string.IsNullOrWhiteSpace(sposobWysylki))
					{
						CMD.AppendLine(
							string.Format(" AND sp_dost.dm_Name = '{0}' ",
							MsSQLService.Escape(sposobWysylki))
						);
					}
				}

				// The nick is matched with LIKE but gets no wildcards added, so it behaves as an
				// exact match unless the caller supplies pattern characters. IsNullOrEmpty is used
				// here, so a whitespace-only nick still adds a filter.
				if (!string.IsNullOrEmpty(nickKupujacego))
				{
					CMD.AppendLine(
						"and koh.cs_Nick like '" + MsSQLService.Escape(nickKupujacego) + "' "
					);
				}

				// Searching by a range of package numbers also needs the AdminPrefs feature flag
				// SelloWyszukiwaniePoNumerachpaczek. Each end of the range is added only when
				// positive. For example, year Y with od 10 and do 20 keeps indices 10 through 20
				// inclusive in that year, and do 0 leaves the upper end open.
				if ( zZakresuRok > 0 && AdminPrefs.Instance.FunkcjeWWersjach.SelloWyszukiwaniePoNumerachpaczek )
				{
					CMD.AppendLine(string.Format("and p.pc_SymbolYear = {0}", zZakresuRok));

					if( zZakresuOd > 0)
					{
						CMD.AppendLine(string.Format("and p.pc_SymbolIndex >= {0}", zZakresuOd));
					}
					if (zZakresuDo > 0)
					{
						CMD.AppendLine(string.Format("and p.pc_SymbolIndex <= {0}", zZakresuDo));
					}
				}



				if (!string.IsNullOrWhiteSpace(numerZamowienia))
				{
					// When matching is requested, the number is wrapped in percent signs before
					// escaping. For example, '123' becomes '%123%' and finds any order description
					// containing it; otherwise the LIKE needs the whole description to match.
					if (czyDopasowaneiNrZamowienia)
					{
						numerZamowienia = '%' + numerZamowienia + '%';
					}

					CMD.AppendLine(
						"and tr.tr_InitDocDescr LIKE '" + MsSQLService.Escape(numerZamowienia) + "'"
					);
				}

				if (idDokWstepnego != null && idDokWstepnego.Any())
				{
					// ZlaczKlauzuleIN turns the id list into the body of the IN clause. The clause
					// is added only for a non-null, non-empty list, so no empty IN () is ever
					// emitted.
					var idy = DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(idDokWstepnego);
					CMD.AppendLine(
						"and tr.tr_InitDocId IN (" + idy + ") "
					);
				}

				if (!string.IsNullOrWhiteSpace(numerKoncowy))
				{
					// Same wildcard rule as the order number, applied to the final document
					// description.
					if (czyDopasowanieNrKoncowy)
					{
						numerKoncowy = '%' + numerKoncowy + '%';
					}

					CMD.AppendLine(
						"and tr.tr_DoneDocDescr LIKE '" + MsSQLService.Escape(numerKoncowy) + "'"
					);
				}

				if (idDokKoncowego != null && idDokKoncowego.Any())
				{
					var idy = DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(idDokKoncowego);

					// The same id list is tested against both tr_DoneDocId and tr_DoneDocExId, so
					// a package matches when either column holds one of the ids.
					CMD.AppendLine(
						"and ( tr.tr_DoneDocId IN (" + idy + ")  OR tr.tr_DoneDocExId  IN (" + idy +") )"
					);
				}

				if (!string.IsNullOrWhiteSpace(symbolListyWysylkowej))
				{
					CMD.AppendLine(
						"and sl.pl_Symbol = '" + MsSQLService.Escape(symbolListyWysylkowej) + "'"
					);
				}


				// A package is kept when at least one of its items matches. Each item is checked
				// both through its own item link and through the item of its transaction line.
				// With both symbol and EAN given, the four equality tests are joined by OR, so any
				// single match is enough.
				if (!string.IsNullOrEmpty(symbolTowaru) || !string.IsNullOrEmpty(eanTowaru))
				{
					CMD.AppendLine(
						@"AND (SELECT count(*) 
	                FROM dbo.pc_Item pcItem WITH (NOLOCK)
		                LEFT OUTER JOIN dbo.it__Item itItem WITH (NOLOCK) ON pcItem.pt_ItemId = itItem.it_Id
		                LEFT OUTER JOIN dbo.tr_Item trItem WITH (NOLOCK) ON pcItem.pt_TransItemId = trItem.tt_Id
		                LEFT OUTER JOIN dbo.it__Item itItemTr WITH (NOLOCK) ON trItem.tt_ItemId = itItemTr.it_Id
	                WHERE
		                pcItem.pt_PackageId = p.pc_Id
		                AND ( "
					);
					var listWarunkow = new List<string>();
					if (!string.IsNullOrEmpty(symbolTowaru))
					{
						listWarunkow.Add("itItem.it_Symbol = '" + MsSQLService.Escape(symbolTowaru) + '\'');
						listWarunkow.Add("itItemTr.it_Symbol = '" + MsSQLService.Escape(symbolTowaru) + '\'');
					}
					if (!string.IsNullOrEmpty(eanTowaru))
					{
						listWarunkow.Add("itItem.it_EAN = '" + MsSQLService.Escape(eanTowaru) + '\'');
						listWarunkow.Add("itItemTr.it_EAN = '" + MsSQLService.Escape(eanTowaru) + "' ");
					}
					// ZlaczStringi joins the collected conditions with " OR " inside the
					// parentheses opened above. The closing text then compares the count with
					// zero.
					CMD.AppendLine(listWarunkow.ZlaczStringi(" OR "));
					CMD.AppendLine(
						@") ) > 0 "
						);
				}

			}


			// The lock and sent-status filters are outside the priority branches, so they also
			// apply to searches by package id, id list or symbol.
			if (!showLocked)
			{
				CMD.AppendLine(" AND p.pc_LockDate is null ");
			}

			if ( pominWyslane )
			{
				CMD.AppendLine(" AND p.pc_SendingDate is null ");
			}



			// Sorts by the first selected column, p.pc_id, so the newest packages come first. With
			// a TOP limit, this also decides which packages are kept.
			CMD.AppendLine(" ORDER BY 1 DESC ");


			var daneWBazie = this.Baza.UruchomQuery(CMD.ToString());

			// A null result or zero rows leaves finalneDane empty, so callers get an empty list
			// rather than null.
			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				var i = 1;
	            // The timestamp is taken once before the loop, so every record from one call gets
	            // the same DataImportu.
	            var pobraneWDniu = DateTime.Now;
				foreach (var row in daneWBazie.Rows)
				{
					var rekord = WierdzDoRekordPaczkiKonwerter.Konwertuj(
						(System.Data.DataRow)row,
						this.Baza.GetBazaDanych()
					);

					// Picks one of four phone numbers collected by the converter, from the
					// customer card, the package address, the shipping address and the
					// transaction, according to the order chosen by the caller. The result is what
					// gets printed on the label.
					rekord.TelefonWstawianyDoListu = SelloWyborTelefonuWstawianegoDoListu.WybierzTelefonWstawianyDoListu(
						wybranaKolejnoscPobieraniaNumeruTelefonu,
						rekord.TelefonKontaktowyZKartyKlienta,
						rekord.TelefonZAdresuZPaczki,
						rekord.TelefonZAdresuDoWysylki,
						rekord.TelefonZTransakcji
					);

                    rekord.DataImportu = pobraneWDniu;

                    i++;
					finalneDane.Add(rekord);
				}
            }

			if (Loger.Instance.CzyWydajnoscMetody)
			{
				Loger.Instance.ZalogujWydajnoscMetody(
					wydajnoscMetody.Stop()
				);
			}

			return finalneDane;
		}

		/// <summary>
		/// Returns every deliverer with only its id and name, without delivery methods. The id is
		/// parsed from its text form, so dr_Id must hold an integer.
		/// </summary>
		public List<DostawcaSello> PobierzDostawcowBezSposobow()
		{
			var dostawcy = new List<DostawcaSello>();
			StringBuilder cmd = new StringBuilder();
			cmd.AppendLine("SELECT dost.dr_Id, dost.dr_Name ");
			cmd.AppendLine(" FROM sl_Deliverer dost WITH (NOLOCK) ");
			var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());
			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				foreach (var row in daneWBazie.Rows)
				{
					var dostawca = new DostawcaSello();
					dostawca.Id = int.Parse(((System.Data.DataRow)row)["dr_Id"].ToString());
					dostawca.Nazwa = ((System.Data.DataRow)row)["dr_Name"].ToString();
					dostawcy.Add(dostawca);
				}
			}
			return dostawcy;
		}

		/// <summary>
		/// Builds one record per deliverer with its delivery methods attached, from a flat join
		/// where each row is one method. The first pass adds a deliverer the first time its id
		/// appears. The second pass adds every row with a matching id to that deliverer's list. For
		/// example, rows (1,A,10),(1,A,11),(2,B,12) give A with methods 10 and 11, and B with
		/// method 12.
		/// </summary>
		public List<RekordDostawcySello> PobierzDostawcow()
		{
			var allegroAccounts = new List<RekordDostawcySello>();
			StringBuilder cmd = new StringBuilder();
			cmd.AppendLine("SELECT dost.dr_Id, dost.dr_Name, spo.dm_Id, spo.dm_Name ");
			cmd.AppendLine(" FROM dbo.sl_Delivery spo WITH (NOLOCK) ");
			cmd.AppendLine(" LEFT OUTER JOIN sl_Deliverer dost WITH (NOLOCK) ON spo.dm_DelivererId = dost.dr_Id ");

			var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());

			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				var listaIdDostawcow = new List<int>();
				foreach (var row in daneWBazie.Rows)
				{
					var idDostawcy = int.Parse(((System.Data.DataRow)row)["dr_Id"].ToString());

					// listaIdDostawcow prevents duplicate deliverer records, because the join
					// repeats a deliverer once per delivery method.
					if (!(listaIdDostawcow.Contains(idDostawcy)))
					{
						listaIdDostawcow.Add(idDostawcy);
						allegroAccounts.Add(
							new RekordDostawcySello
							{
								Id = idDostawcy,
								Nazwa = ((System.Data.DataRow)row)["dr_Name"].ToString()
							});
					}
				}

				// The nested loop rescans every row for each deliverer, so the cost grows with
				// deliverers times rows. Methods end up in the order the query returned them.
				foreach (var account in allegroAccounts)
				{
					foreach (var row in daneWBazie.Rows)
					{
						var tempDostId = Convert.ToInt32(((System.Data.DataRow)row)["dr_Id"]);
						var tempDelId = Convert.ToInt32(((System.Data.DataRow)row)["dm_Id"]);

						if (account.Id == tempDostId)
						{
							account.SposobyDostawy.Add(
								new RekordSposobuDostawy()
								{
									Id = tempDelId,
									Nazwa = ((System.Data.DataRow)row)["dm_Name"].ToString()
								});
						}
					}
				}
			}
			return allegroAccounts;
		}
		#endregion

		#region Uzupełnianie combo filtra na podstawie bazy zdefiniowanej dostawców, sposoby przesyłek

		/// <summary>
		/// The leading empty entry gives the filter combo a "no choice" option. PobierzPaczki
		/// treats a blank deliverer name as no filter. The rows are read without a null check on
		/// the result table.
		/// </summary>
		public List<string> PobierzListeDostawcow()
		{
			var Cmd = "SELECT * FROM dbo.sl_Deliverer WITH (NOLOCK)";
			var daneWBazie = this.Baza.UruchomQuery(Cmd);
			var combo = new List<string>();
			combo.Add(string.Empty);

			foreach (var row in daneWBazie.Rows)
			{
				var pozycja = ((System.Data.DataRow)row)["dr_Name"].ToString();
				combo.Add(pozycja);
			}

			return combo;
		}

		/// <summary>
		/// Lists method names for one deliverer, matched by exact name, with an empty first entry
		/// for "no choice" like the deliverer combo. An unknown or blank name returns just that
		/// empty entry.
		/// </summary>
		public List<string> PobierzSposobyWysylki(string dostawca)
		{
			var Cmd = new StringBuilder();
			Cmd.AppendLine("SELECT spo.dm_Name ");
			Cmd.AppendLine(" FROM dbo.sl_Delivery spo WITH (NOLOCK) ");
			Cmd.AppendLine(" LEFT OUTER JOIN sl_Deliverer dost WITH (NOLOCK) ON spo.dm_DelivererId = dost.dr_Id ");
			Cmd.AppendLine(string.Format("WHERE dost.dr_Name = '{0}'", MsSQLService.Escape(dostawca)));
			var daneWBazie = this.Baza.UruchomQuery(Cmd.ToString());
			var combo = new List<string>();
			combo.Add(string.Empty);

			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				foreach (var row in daneWBazie.Rows)
				{
					var pozycja = ((System.Data.DataRow)row)["dm_Name"].ToString();
					combo.Add(pozycja);
				}
			}

			return combo;
		}

		/// <summary>
		/// Lists every delivery method with its deliverer name as Operator. dm_Id is cast directly
		/// to int, so the column must come back as a 32-bit integer.
		/// </summary>
		public List<RekordSposobuDostawy> PobierzSposobyDostawyDoSortowania()
		{
			var Cmd = new StringBuilder();
			Cmd.AppendLine("SELECT spo.dm_Id, spo.dm_Name, dost.dr_Name ");
			Cmd.AppendLine(" FROM dbo.sl_Delivery spo WITH (NOLOCK) ");
			Cmd.AppendLine(" LEFT OUTER JOIN sl_Deliverer dost WITH (NOLOCK) ON spo.dm_DelivererId = dost.dr_Id ");
			var daneWBazie = this.Baza.UruchomQuery(Cmd.ToString());
			var combo = new List<RekordSposobuDostawy>();
			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				foreach (var row in daneWBazie.Rows)
				{
					var pozycja = new RekordSposobuDostawy();
					pozycja.Id = (int)((System.Data.DataRow)row)["dm_Id"];
					pozycja.Nazwa = ((System.Data.DataRow)row)["dm_Name"].ToString();
					pozycja.Operator = ((System.Data.DataRow)row)["dr_Name"].ToString();
					combo.Add(pozycja);
				}
			}
			return combo;
		}
		#endregion

		/// <summary>
		/// Writes a shipment number into pc_Document and returns the number of rows updated, which
		/// is 0 for an unknown package id. When czyNadpiwysanie is true, the number replaces the
		/// stored value.
		/// </summary>
		public int WstawNumerPaczki(long idPaczki, string symbolPaczki, string nrPrzesylki, bool czyNadpiwysanie)
		{
			var cmd = string.Empty;
			var numer = MsSQLService.Escape(nrPrzesylki ?? string.Empty);
			if (czyNadpiwysanie)
			{
				cmd = string.Format(@"UPDATE dbo.pc__Package SET pc_Document = '{0}' WHERE pc_Id = {1}", numer,  idPaczki);
			}
			else
			{
				// In append mode, a non-empty stored value gets a space and the new number added.
				// For example, 'A1' plus 'B2' gives 'A1 B2'. A NULL pc_Document makes the
				// comparison unknown in SQL, so the else branch stores just the new number, the
				// same as for an empty value.
				cmd = string.Format(@"UPDATE dbo.pc__Package SET pc_Document = case when pc_Document <> '' then pc_Document + ' {0}' else '{1}' end WHERE pc_Id = {2}", numer, numer,  idPaczki);
			}

			// Any database error is logged and rethrown as a descriptive exception built from the
			// package symbol and the raw number, so the caller sees which package failed.
			try
			{
				return this.Baza.UruchomNonQuery(cmd);
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
				throw KomunikatZOpisemExceptionFactory.SelloBladZapisuNumeruNadawczego(symbolPaczki, nrPrzesylki, ex);
			}
		}

		/// <summary>
		/// Works the same as WstawNumerPaczki but also sets pc_SendingNumberSyncState to 2 in the
		/// same UPDATE. The number and the state therefore change together or not at all.
		/// </summary>
		public int WstawNumerPaczkiZeStatusem(long idPaczki, string symbolPaczki,  string nrPrzesylki, bool czyNadpiwysanie)
		{
			var cmd = string.Empty;
			var numer = MsSQLService.Escape(nrPrzesylki ?? string.Empty);
			if (czyNadpiwysanie)
			{
				cmd =
					string.Format(@"UPDATE dbo.pc__Package SET pc_Document = '{0}', pc_SendingNumberSyncState = 2 WHERE pc_Id = {1}",
						numer, idPaczki);
			}
			else
			{
				cmd =
					string.Format(
						@"UPDATE dbo.pc__Package SET pc_SendingNumberSyncState = 2, pc_Document = case when pc_Document <> '' then pc_Document + ' {0}' else '{1}' end WHERE pc_Id = {2}",
						numer, numer, idPaczki);
			}

			try
			{
				return this.Baza.UruchomNonQuery(cmd);
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
				throw KomunikatZOpisemExceptionFactory.SelloBladZapisuNumeruNadawczego(symbolPaczki, nrPrzesylki, ex);
			}
		}


		#region Pobieranie listy wyslkowych / pobieranie paczek z list wysylkowych

		/// <summary>
		/// Lists sending lists with their deliverer and package count, using column aliases from
		/// KolumnyDostawca that WierszDoListasWysylkowaKonwerter reads back. Filters are a creation
		/// date lower bound, applied when it is after MinValue, and an exact deliverer name.
		/// </summary>
		public List<ListaWysylkowaSello> PobierzListyWysylkowe(string nazwaDostawcy, DateTime dataUtworzeniaOd)
		{
			var listyWysylkowe = new List<ListaWysylkowaSello>();
			var cmd = new StringBuilder();

			cmd.AppendLine(" SELECT ");
			cmd.AppendLine(string.Format(@"  sl.pl_Id AS {0},", KolumnyDostawca.ID));
			cmd.AppendLine(string.Format(@"  sl.pl_Symbol AS {0},", KolumnyDostawca.SYMBOL));
			cmd.AppendLine(string.Format(@"  sl.pl_CreationDate AS {0},", KolumnyDostawca.DATA_UTW));
			cmd.AppendLine(string.Format(@"  sl.pl_SendingDate AS {0},", KolumnyDostawca.DATA_WYSY));
			cmd.AppendLine(string.Format(@"  sl.pl_DelivererId AS {0},", KolumnyDostawca.DOSTAWCA_ID));
			cmd.AppendLine(string.Format(@"  dlv.dr_Name AS {0},", KolumnyDostawca.DOSTAWCA));
			// The correlated COUNT gives the number of packages assigned to each list, and returns
			// 0 for an empty list.
			cmd.AppendLine(@"  (SELECT COUNT (*) ");
			cmd.AppendLine(@"   FROM dbo.pc_SendingListPackage list WITH (NOLOCK)");
			cmd.AppendLine(string.Format(" WHERE list.pp_ListId = sl.pl_Id) AS {0} ", KolumnyDostawca.ILOSC));

			cmd.AppendLine(" FROM dbo.pc_SendingList sl WITH (NOLOCK) ");
			cmd.AppendLine("  LEFT OUTER JOIN dbo.sl_Deliverer dlv WITH (NOLOCK) ON (dlv.dr_Id = sl.pl_DelivererId)  ");

			cmd.AppendLine(" WHERE sl.pl_id is not null");

			// The start date is built from unpadded year, month and day numbers joined with
			// slashes, so midnight of that day is the lower bound.
			if (dataUtworzeniaOd > DateTime.MinValue)
				cmd.AppendLine(
					string.Format(" AND sl.pl_CreationDate >= CONVERT(datetime, '{0}/{1}/{2} 00:00:00', 120)",
						dataUtworzeniaOd.Year, dataUtworzeniaOd.Month, dataUtworzeniaOd.Day));

			if (!string.IsNullOrWhiteSpace(nazwaDostawcy))
				cmd.AppendLine(string.Format(" AND dlv.dr_Name = '{0}' ", MsSQLService.Escape(nazwaDostawcy)));


			var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());

			foreach (var row in daneWBazie.Rows)
			{
				var rekord = WierszDoListasWysylkowaKonwerter.Konwertuj(
					(System.Data.DataRow)row
				);
				listyWysylkowe.Add(rekord);
			}
			return listyWysylkowe;
		}

		/// <summary>
		/// Loads full package rows for the given sending-list ids. The ids become an IN clause
		/// through ZlaczKlauzuleIN.
		/// </summary>
		public List<RekordPaczkiSello> PobierzPaczkiZListyWysylkowych(int[] sendingListId)
		{
			var paczki = new List<RekordPaczkiSello>();

			var LW_ID_CMD = DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(sendingListId.ToList());


			var data = new System.Data.DataTable();
			var CMD = new StringBuilder();

			CMD.AppendLine(@"SELECT  p.pc_id ID,   ");
			CMD.AppendLine(" p.pc_CreationDate, ");
			CMD.AppendLine(" p.pc_LastModified, ");
			CMD.AppendLine(" p.pc_SendingDate, ");
			CMD.AppendLine(" cast (p.pc_SymbolIndex as nvarchar) + '/' + cast(p.pc_SymbolYear as nvarchar) symbol,  ");
			CMD.AppendLine(" (SELECT a.au_Number FROM au__Auction a WITH (NOLOCK) " +
			               "WHERE tr.tr_AuctionId = a.au_Id)  nr_aukcji,  ");
			CMD.AppendLine(" (SELECT a.au_Title  FROM au__Auction a WITH (NOLOCK) " +
			               "WHERE tr.tr_AuctionId = a.au_Id) tytul,  ");
			CMD.AppendLine(" (select cs_nick from cs__customer WITH (NOLOCK) " +
			               "where cs_id= p.pc_customerid) nick,   k.adr_company nazwa_pelna,  ");
			CMD.AppendLine(" k.adr_name odb_nazwisko,  ");
			CMD.AppendLine(
				" cast (k.adr_Address1 as nvarchar(100)) + ' ' + cast(k.adr_Address2 as nvarchar(100))  ulica,  ");
			CMD.AppendLine(" k.adr_zipcode kod_pocztowy,  ");
			CMD.AppendLine(" k.adr_city miasto,  ");
			CMD.AppendLine(" k.adr_nip  nip,  ");
			CMD.AppendLine(" CAST(ROUND(p.pc_weight,1) AS NUMERIC(9,1))  waga,   ");
			CMD.AppendLine(" CAST(ROUND(p.pc_charge,2) as NUMERIC(9,2)) kwota_pobrania,  ");
			CMD.AppendLine(" CAST(ROUND(p.pc_value,2) as NUMERIC(9,2)) wartosc_ubezpieczenia,  ");
			CMD.AppendLine(" (select ce_email from cs_custemail WITH (NOLOCK) " +
			               "where ce_customerid = p.pc_customerid and ce_default = 1) adres_email,  ");
			CMD.AppendLine(" (select cp_phone from cs_custphone WITH (NOLOCK) " +
			               "where cp_customerid = p.pc_customerid and cp_default = 1) telefon_kont,  ");
			CMD.AppendLine(" (select ad.adr_PhoneNumber from adr__Address ad WITH (NOLOCK) " +
			               "where ad.adr_CustomerId = p.pc_CustomerId and ad.adr_Type= 2 ) telefon_kont_wysy,  ");
			CMD.AppendLine(" k.adr_PhoneNumber AS telefon_adres, ");
			CMD.AppendLine(" p.pc_document nr_przesylki  ,  ");
			CMD.AppendLine(" tr.tr_DoneDocDescr paragon  ,  ");
			CMD.AppendLine(" tr.tr_Payment WartoscTrans ,  ");
			CMD.AppendLine(" sl.pl_Symbol AS DLV_SYMBOL,  ");
			CMD.AppendLine(" sl.pl_Id AS LW_ID, ");
			CMD.AppendLine(" slp.pp_SendingListNumber AS LW_NUMER, ");
			CMD.AppendLine("  tr.tr_Payment WartoscTrans ");
			// The comma join with adr__address is restricted in the WHERE clause to rows with
			// adr_type NULL and adr_packageid equal to the package. This makes it behave as an
			// inner join, so a package without such an address row is not returned.
			CMD.AppendLine(" FROM adr__address k WITH (NOLOCK), pc__package p WITH (NOLOCK)    ");
			CMD.AppendLine(
				" LEFT OUTER JOIN dbo.tr__Transaction tr WITH (NOLOCK) ON (p.pc_TransId = tr.tr_Id)   ");
			CMD.AppendLine(
				" LEFT OUTER JOIN dbo.sl_Deliverer WITH (NOLOCK) ON dbo.sl_Deliverer.dr_Id = p.pc_DelivererId  ");
			CMD.AppendLine(
				" LEFT OUTER JOIN dbo.pc_SendingListPackage slp WITH (NOLOCK) ON slp.pp_PackageId = p.pc_Id  ");
			CMD.AppendLine(" LEFT OUTER JOIN dbo.pc_SendingList sl WITH (NOLOCK) ON slp.pp_ListId = sl.pl_Id  ");
			CMD.AppendLine(" WHERE   ");
			CMD.AppendLine(" k.adr_type is null   ");
			CMD.AppendLine(" and k.adr_packageid = p.pc_id   ");
			CMD.AppendLine(string.Format(@" AND slp.pp_ListId IN ({0})  ", LW_ID_CMD));
			CMD.AppendLine("ORDER BY p.pc_id DESC");

			// The rows use the same converter as the main search, but the phone choice and
			// DataImportu steps are not applied here.
			data = this.Baza.UruchomQuery(CMD.ToString());


			if (data.Rows.Count > 0)
			{
				foreach (var row in data.Rows)
				{
					var rekord = WierdzDoRekordPaczkiKonwerter.Konwertuj(
						(System.Data.DataRow)row,
						this.Baza.GetBazaDanych()
                    );

					paczki.Add(rekord);
				}
			}

			return paczki;
		}
		#endregion

		#region Wyszukowanie odbiorcow po roznych kryteriach

		/// <summary>
		/// Searches customers by optional text fragments and returns one record per matching
		/// customer address. Each non-empty argument adds a LIKE with wildcards on both sides, and
		/// all conditions combine with AND.
		/// </summary>
		public List<RekordOdbiorcy> WyszukajOdbiorcow(string symbol, string nazwa, string nip, string kodPocztowy, string miasto, string ulica)
		{
			var cmdString = new StringBuilder();
			cmdString.AppendLine(
				" select "
			);
			cmdString.AppendLine(
				"cust.cs_Id, "
			);
			cmdString.AppendLine(
				" cust.cs_Symbol, "
			);
			cmdString.AppendLine(
				" cust.cs_Name, "
			);
			cmdString.AppendLine(
				" cust.cs_Surname, "
			);
			cmdString.AppendLine(
				" cust.cs_Nick, "
			);
			cmdString.AppendLine(
				" cust.cs_Company, "
			);
			cmdString.AppendLine(
				" cust.cs_NIP, "
			);
			cmdString.AppendLine(
				" (select cp_phone from cs_custphone WITH (NOLOCK) where cp_customerid = cust.cs_Id and cp_default = 1) as telefon, "
			);
			cmdString.AppendLine(
				" (select ce_email from cs_custemail WITH (NOLOCK) where ce_customerid = cust.cs_Id and ce_default = 1) as email, "
			);
			cmdString.AppendLine(
				" adr.adr_PackageId, "
			);
			cmdString.AppendLine(
				" adr.adr_Id, "
			);
			cmdString.AppendLine(
				" adr.adr_Type, "
			);
			cmdString.AppendLine(
				" adr.adr_Name, "
			);
			cmdString.AppendLine(
				" adr.adr_Address1, "
			);
			cmdString.AppendLine(
				" adr.adr_Address2, "
			);
			cmdString.AppendLine(
				" adr.adr_ZipCode, "
			);
			cmdString.AppendLine(
				" adr.adr_City, "
			);
			cmdString.AppendLine(
				" adr.adr_Country, "
			);
			cmdString.AppendLine(
				" adr.adr_Company, "
			);
			cmdString.AppendLine(
				" adr.adr_NIP, "
			);
			cmdString.AppendLine(
				" adr.adr_PhoneNumber, "
			);
			cmdString.AppendLine(
				" adr.adr_Email "
			);
			cmdString.AppendLine(
				" from cs__Customer cust WITH (NOLOCK) "
			);
			cmdString.AppendLine(
				" LEFT OUTER JOIN adr__Address adr WITH (NOLOCK) ON cust.cs_Id = adr.adr_CustomerId "
			);
			// These conditions on the joined address drop customers without a matching address
			// row, because a NULL adr_Type fails "= 1". Only addresses not tied to a package and
			// of type 1 are searched.
			cmdString.AppendLine(
				" where adr.adr_PackageId is null "
			);
			cmdString.AppendLine(
				" and adr.adr_Type = 1 "
			);

			if (!string.IsNullOrEmpty(symbol))
			{
				// One symbol argument matches either the customer symbol or the nick. For example,
				// 'ab' finds 'XAB1' in either column, subject to the database collation.
				cmdString.AppendLine(string.Format(" and (cust.cs_Symbol LIKE '%{0}%' OR " +
				                                   " cust.cs_Nick  LIKE '%{0}%') ", MsSQLService.Escape(symbol)));
			}

			if (!string.IsNullOrEmpty(nip))
			{
				cmdString.AppendLine(
					string.Format(
						" and cust.cs_NIP LIKE '%{0}%' ", MsSQLService.Escape(nip)));
			}

			if (!string.IsNullOrEmpty(nazwa))
			{
				// The name argument is tried against company, first name and surname, so a
				// fragment of any of them is enough.
				cmdString.AppendLine(string.Format(" and (cust.cs_Company  LIKE '%{0}%' " +
				                                   " OR cust.cs_Name  LIKE '%{0}%' " +
				                                   " OR cust.cs_Surname  LIKE '%{0}%') ", MsSQLService.Escape(nazwa)));
			}

			if (!string.IsNullOrEmpty(miasto))
			{
				cmdString.AppendLine(
					string.Format(" and adr.adr_City  LIKE '%{0}%' ", MsSQLService.Escape(miasto)));
			}

			if (!string.IsNullOrEmpty(kodPocztowy))
			{
				cmdString.AppendLine(
					string.Format(" and adr.adr_ZipCode  LIKE '%{0}%' ", MsSQLService.Escape(kodPocztowy)));
			}

			if (!string.IsNullOrEmpty(ulica))
			{
				cmdString.AppendLine(
					string.Format(" and (adr.adr_Address1  LIKE '%{0}%' OR " +
					              " adr.adr_Address2  LIKE '%{0}%') ", MsSQLService.Escape(ulica)));
			}

			var daneWBazie = this.Baza.UruchomQuery(cmdString.ToString());
			var lista = new List<RekordOdbiorcy>();
			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				foreach (var row in daneWBazie.Rows)
				{
					var r = WierszDoRekordOdbiorcyKonwerter.Konwertuj((System.Data.DataRow)row);
					lista.Add(r);
				}
			}
			return lista;
		}
		#endregion

		/// <summary>
		/// Returns false instead of throwing when the connection check fails with any exception, so
		/// callers can use it as a plain yes/no test.
		/// </summary>
		internal bool TestujPolaczenie()
		{
			try
			{
				return this.Baza.TestujDostep();
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns only users with usr_active = 1. NULL first names or surnames become empty
		/// strings instead of failing.
		/// </summary>
		public List<DaneUzytkownikaSello> PobierzUzytkownikow()
		{
			var lista = new List<DaneUzytkownikaSello>();
			var cmd = new StringBuilder();
			cmd.AppendLine("select usr_Id, usr_Name, usr_SurName");
			cmd.AppendLine(" from sl_User WITH (NOLOCK) where usr_active = 1");

			var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());

			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				foreach (var row in daneWBazie.Rows)
				{
					var uzytkownik =  new DaneUzytkownikaSello();
					uzytkownik.ID = int.Parse(((System.Data.DataRow)row)["usr_Id"].ToString());
					uzytkownik.Imie = ((System.Data.DataRow)row)["usr_Name"] != DBNull.Value ? ((System.Data.DataRow)row)["usr_Name"].ToString() : string.Empty;
					uzytkownik.Nazwisko = ((System.Data.DataRow)row)["usr_SurName"] != DBNull.Value ? ((System.Data.DataRow)row)["usr_SurName"].ToString() : string.Empty;
					lista.Add(uzytkownik);
				}
			}
			return lista;
		}

		/// <summary>
		/// Collects notes that belong to the package or to the transaction. Object type 700 is
		/// matched against the package id. Type 703 is matched against the transaction and the
		/// primary transactions grouped under it. Type 706 is matched against the auction of the
		/// transaction and of those grouped transactions. User names are joined as "surname name".
		/// </summary>
		public List<NotatkaSello> PobierzNotatki(long idPaczki, long idTransakcji)
		{
			var lista = new List<NotatkaSello>();
			var cmd = new StringBuilder();
			cmd.AppendLine("select n.*, u.usr_SurName + ' ' + u.usr_Name AS NAZWA_UZYTKOWNIKA");
			cmd.AppendLine(" from nt_Note n WITH (NOLOCK) LEFT OUTER JOIN dbo.sl_User u WITH (NOLOCK) ON u.usr_Id = n.ne_UserId ");
			cmd.AppendLine(string.Format(" WHERE (n.ne_ObjectType = 700 AND n.ne_ObjectId = {0}) ", idPaczki));
			cmd.AppendLine(string.Format(" OR(n.ne_ObjectType = 703 AND n.ne_ObjectId = {0})", idTransakcji));
			cmd.AppendLine(string.Format("OR(n.ne_ObjectType = 703 AND n.ne_ObjectId IN (SELECT tg_PrimaryTransId FROM tr_Group WHERE tg_TransId = {0}))", idTransakcji));
			cmd.AppendLine(string.Format("OR(n.ne_ObjectType = 706 AND n.ne_ObjectId = (SELECT tr_AuctionId FROM tr__Transaction WHERE tr_Id = {0}))", idTransakcji));
			cmd.AppendLine(string.Format("OR(n.ne_ObjectType = 706 AND n.ne_ObjectId IN(SELECT tr_AuctionId from tr__Transaction WHERE tr_Id IN(SELECT tg_PrimaryTransId FROM tr_Group WHERE tg_TransId = {0})))", idTransakcji));



			var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());

			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				foreach (var row in daneWBazie.Rows)
				{
					var notatka = new NotatkaSello((System.Data.DataRow)row);
					lista.Add(notatka);
				}
			}
			return lista;
		}

		/// <summary>
		/// Lists the items of one package. Each product field prefers the item reached through the
		/// transaction line and falls back to the package item's own item link, so a line with
		/// neither gives NULL product fields.
		/// </summary>
		public List<PozycjaPaczkiSello> PobierzPozycjePaczki(int idPaczki)
		{
			var cmd = new StringBuilder();
			cmd.AppendLine(@"select pc.pt_Id AS ID_POZYCJI, 
pc.pt_Quantity AS PC_ILOSC, 
pc.pt_PackageId AS ID_PACZKI, 
pc.pt_TransItemId AS ID_POZYCJI_TRANSAKCJI, 
pc.pt_ItemId, 
 CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_Id FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_Id FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS ID_TOWARU, 
	CASE
                WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_Symbol FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_Symbol FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS SYMBOL_TOWARU, 
	CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_Name FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_Name FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS NAZWA_TOWARU, 
	CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_Descr FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_Descr FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS OPIS_TOWARU, 
	CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_ean FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_ean FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS EAN_TOWARU,
	pc.pt_UnitWeight AS WAGA_JEDNOSTKOWA,
	CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_Price FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_Price FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS CENA_TOWARU
FROM pc_Item pc WITH (NOLOCK)
LEFT OUTER JOIN it__Item it WITH (NOLOCK) ON (it.it_Id = pc.pt_ItemId)
LEFT OUTER JOIN tr_Item tr WITH (NOLOCK) ON(tr.tt_Id = pc.pt_TransItemId)");

			// idPaczki is an int formatted straight into the statement. An id with no items
			// returns an empty list.
			cmd.AppendLine(string.Format("WHERE pc.pt_PackageId = {0}", idPaczki));

			var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());

			var lista = new List<PozycjaPaczkiSello>();

			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				foreach (var row in daneWBazie.Rows)
				{
					var pozycja = PozycjaPaczkiSello.Konwertuj(
						(System.Data.DataRow)row
					);
					lista.Add(pozycja);
				}
			}

			return lista;
		}

        /// <summary>
        /// Like PobierzPozycjePaczki, but returns the EAN under KOD_TOWARU and adds MINIATURA for
        /// the picking view. It has no price or unit weight.
        /// </summary>
        public List<PozycjaPaczkiSelloDoKompletacji> PobierzPozycjeDoKompletacji(int idPaczki)
        {
            var cmd = new StringBuilder();
            cmd.AppendLine(@"select pc.pt_Id AS ID_POZYCJI, ");
            cmd.AppendLine("pc.pt_Quantity AS PC_ILOSC, ");
            cmd.AppendLine("pc.pt_PackageId AS ID_PACZKI, ");
            cmd.AppendLine("pc.pt_TransItemId AS ID_POZYCJI_TRANSAKCJI, ");
            cmd.AppendLine("pc.pt_ItemId, ");
            cmd.AppendLine(
                @" CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_Id FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_Id FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS ID_TOWARU, ");
            cmd.AppendLine(@"	CASE
                WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_Symbol FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_Symbol FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS SYMBOL_TOWARU, ");
            cmd.AppendLine(@"	CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_Name FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_Name FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS NAZWA_TOWARU, ");
            cmd.AppendLine(@"	CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_Descr FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_Descr FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS OPIS_TOWARU, ");
            cmd.AppendLine(@"	CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT it_EAN FROM it__Item WHERE it_Id = tr.tt_ItemId)
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT it_EAN FROM it__Item WHERE it_Id = pc.pt_ItemId)
                END AS KOD_TOWARU, ");
            // The thumbnail is the im_Preview of the item picture with the lowest pc_PictureOrder.
            // An item without pictures gives NULL.
            cmd.AppendLine(@"	CASE WHEN pc.pt_TransItemId IS NOT NULL
                THEN(SELECT im.im_Preview
					FROM im__Image im
					WHERE im.im_Id = 
						(SELECT TOP 1 itp.pc_PictureId
						FROM it_ItemPictures itp
						WHERE itp.pc_ItemId = tr.tt_ItemId
						ORDER BY itp.pc_PictureOrder ASC))
                WHEN pt_ItemId IS NOT NULL
                THEN(SELECT im.im_Preview
					FROM im__Image im
					WHERE im.im_Id = 
						(SELECT TOP 1 itp.pc_PictureId
						FROM it_ItemPictures itp
						WHERE itp.pc_ItemId = pc.pt_ItemId
						ORDER BY itp.pc_PictureOrder ASC) )
                END AS MINIATURA ");
            cmd.AppendLine("FROM pc_Item pc ");
            cmd.AppendLine("LEFT OUTER JOIN it__Item it ON (it.it_Id = pc.pt_ItemId)");
            cmd.AppendLine("LEFT OUTER JOIN tr_Item tr ON(tr.tt_Id = pc.pt_TransItemId)");

            cmd.AppendLine(string.Format("WHERE pc.pt_PackageId = {0}", idPaczki));

            var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());

            var lista = new List<PozycjaPaczkiSelloDoKompletacji>();

            if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
            {
                foreach (var row in daneWBazie.Rows)
                {
                    var pozycja = PozycjaPaczkiSelloDoKompletacji.Konwertuj(
                        (System.Data.DataRow)row
                    );
                    lista.Add(pozycja);
                }
            }

            return lista;
        }


		#region zapisywanie daty nadania dla paczki
		/// <summary>
		/// Sets the sending date to the database server's current time, not the client's. It
		/// returns true when at least one row was updated, so an unknown id gives false.
		/// </summary>
		public bool ZapiszDateNadania(int paczkaId)
		{
			var cmd = string.Format("UPDATE pc__Package SET pc_SendingDate = getdate() WHERE pc_Id = {0}", paczkaId);
			return this.Baza.UruchomNonQuery(cmd) > 0;
		}
		#endregion

		#region IZrodloDoKompletacji

		/// <summary>
		/// Finds items whose EAN or symbol equals the scanned code exactly. A null code is treated
		/// as an empty string. Kod on each result holds the code as scanned, not the database
		/// value, and additional codes and unit are left empty.
		/// </summary>
		public List<IPozycjaDoKompletacji> PobierzPozycje(string kod)
		{
			var cmd = @"select 
	            it.it_Id,
	            it.it_Symbol,
	            it.it_EAN,
	            it.it_Name,
	            it.it_Descr
            from it__Item it ";

			var kodSql = MsSQLService.Escape(kod ?? string.Empty);
			cmd = cmd + " where it.it_EAN = '" + kodSql + "' OR it.it_Symbol = '" + kodSql + "'";

			var data = this.Baza.UruchomQuery(cmd);

			// The null-conditional comparison is false for a null table, so both a missing result
			// and zero rows fall through to the empty list.
			if (data?.Rows.Count > 0)
			{
				var lista = new List<IPozycjaDoKompletacji>();
				foreach (var row in data.Rows)
				{
					var rekord = new Model.KOMPLETACJA.PozycjaDoKompletacji();

					rekord.Kod = kod;
					rekord.Symbol = ((System.Data.DataRow)row)["it_Symbol"].ToString();
					rekord.IdAsortymentu = ((System.Data.DataRow)row)["it_Id"].ToString();
					rekord.Nazwa = ((System.Data.DataRow)row)["it_Name"].ToString();
					rekord.OpisTowaru = ((System.Data.DataRow)row)["it_Descr"].ToString();
					rekord.DodatkoweKody = new List<string>();
					rekord.JednostkaMiary = string.Empty;

					lista.Add(rekord);
				}
				return lista;
			}

			return new List<IPozycjaDoKompletacji>();
		}
		#endregion

		#region Zgrupowania


		/// <summary>
		/// Expands a grouped transaction into its primary transactions via tr_Group, each with its
		/// checkout form id and the account's service user id. Rows without a checkout form id are
		/// skipped. The list then passes through
		/// UsuwanieDuplikatowZgrupowanychTransakcji.UsunDuplikaty.
		/// </summary>
		public List<ZgrupowanieTransakcjiSello> PobierzZgrupowane(int idTransakcjiSello)
		{
			var zgrupowania = new List<ZgrupowanieTransakcjiSello>();
			var cmd = string.Format(
@"SELECT
	g.tg_TransId
	,g.tg_PrimaryTransId
	,tr.tr_CheckoutFormId
	,tr.tr_CheckoutFormLineItemId
	,reg.reg_SvcUserId
FROM tr_Group g
	LEFT OUTER JOIN tr__Transaction tr ON (g.tg_PrimaryTransId = tr.tr_Id)
	LEFT OUTER JOIN reg__Registration reg ON (tr.tr_RegId = reg.reg_Id)
WHERE g.tg_TransId = {0}", idTransakcjiSello);

			var daneWBazie = this.Baza.UruchomQuery(cmd);
			if (daneWBazie != null && daneWBazie.Rows.Count > 0)
			{
				foreach (var row in daneWBazie.Rows)
				{
					var r = (System.Data.DataRow)row;

					if (r["tr_CheckoutFormId"] != DBNull.Value)
					{
						var zgrupowanie = new ZgrupowanieTransakcjiSello();
						zgrupowanie.IdTransakcji = r["tr_CheckoutFormId"].ToString();
						zgrupowanie.IdUzytkownikaAllegro = Convert.ToInt64(r["reg_SvcUserId"]);
						zgrupowanie.IdWSello = Convert.ToInt64(r["tg_PrimaryTransId"]);
						zgrupowania.Add(zgrupowanie);
					}

				}
			}

			if (zgrupowania.Any())
			{
				zgrupowania = UsuwanieDuplikatowZgrupowanychTransakcji.UsunDuplikaty(zgrupowania);
			}

			return zgrupowania;
		}

		/// <summary>
		/// Finds transactions whose initial or final document matches both the id and the
		/// description. Ungrouped transactions (tr_Group = 0) are returned as themselves. Grouped
		/// ones (tr_Group = 1) are replaced by their primary transactions, with the account taken
		/// from the primary. UNION removes rows that are exactly the same across the two halves.
		/// </summary>
		public List<ZgrupowanieTransakcjiSello> PobierzZgrupowane(int idDokumentu, string numerDokumentu)
		{
			var zgrupowania = new List<ZgrupowanieTransakcjiSello>();
			var numer = MsSQLService.Escape(numerDokumentu ?? string.Empty);
			// The eight placeholders repeat the same id and escaped number four times, once for
			// each condition in the two halves of the UNION.
			var cmd = string.Format(
@"select 
	tr.tr_Id AS ID
	,tr.tr_CheckoutFormId AS ID_TRANSAKCJI
	,reg.reg_SvcUserId AS ID_UZYT
FROM tr__Transaction tr
	LEFT OUTER JOIN reg__Registration reg ON (tr.tr_RegId = reg.reg_Id)
            where tr.tr_Group = 0 AND 
            ((tr.tr_InitDocId = {0} AND tr.tr_InitDocDescr = '{1}') 
            OR (tr.tr_DoneDocId = {2} AND tr.tr_DoneDocDescr = '{3}'))

            UNION

SELECT 
	g.tg_PrimaryTransId AS ID
	,tr.tr_CheckoutFormId AS ID_TRANSAKCJI
	,reg.reg_SvcUserId AS ID_UZYT
FROM tr__Transaction tr
	LEFT OUTER JOIN tr_Group g ON (tr.tr_Id = g.tg_TransId)
	LEFT OUTER JOIN tr__Transaction tr2 ON (g.tg_PrimaryTransId = tr2.tr_Id)
	LEFT OUTER JOIN reg__Registration reg ON (tr2.tr_RegId = reg.reg_Id)
            where tr.tr_Group = 1 AND 
            ((tr.tr_InitDocId = {4} AND tr.tr_InitDocDescr = '{5}') 
            OR (tr.tr_DoneDocId = {6} AND tr.tr_DoneDocDescr = '{7}'))",
			idDokumentu, numer,
			idDokumentu, numer,
			idDokumentu, numer,
			idDokumentu, numer
			);
			var daneWBazie = this.Baza.UruchomQuery(cmd);
			if (daneWBazie != null && daneWBazie.Rows.Count > 0)
			{
				foreach (var row in daneWBazie.Rows)
				{
					var r = (System.Data.DataRow)row;
					var zgrupowanie = new ZgrupowanieTransakcjiSello();
					zgrupowanie.IdTransakcji = r["ID_TRANSAKCJI"].ToString();
					zgrupowanie.IdUzytkownikaAllegro = Convert.ToInt64(r["ID_UZYT"]);
					zgrupowanie.IdWSello = Convert.ToInt64(r["ID"]);
					zgrupowania.Add(zgrupowanie);
				}
			}

			if (zgrupowania.Any())
			{
				zgrupowania = UsuwanieDuplikatowZgrupowanychTransakcji.UsunDuplikaty(zgrupowania);
			}

			return zgrupowania;
		}
		#endregion

		#region Transakcje

		/// <summary>
		/// Loads transactions with their customer, deliverer, three address kinds and document
		/// references, newest id first. Filters come from ParametryWyszukiwaniaTransakcji plus a
		/// creation date lower bound. Each row is converted by TransakcjaSelloKonwerter and then
		/// given a delivery method name from the Allegro mapping.
		/// </summary>
		public List<TransakcjaSello> PobierzTransakcje(
			ParametryWyszukiwaniaTransakcji parametry,
			DateTime dataOd
		)
		{

			var cmd = new StringBuilder();

			// For grouped transactions, AUKCJA_WYSYLKA_ZA is the largest fulfilment time among the
			// auctions of the primary transactions. ALLEGRO_DEAL_ID comes from the first primary
			// transaction found. OSTATNI_NUMER_LISTU is pc_Document of the transaction's package
			// with the highest pc_Id.
			cmd.AppendLine(
@"SELECT
	tr.tr_Id AS TR_ID,
	tr.tr_CreationDate AS TR_DATA,
	tr.tr_source AS TR_NAZWA,
    tr.tr_CheckoutFormCalculatedNumberOfPackages AS SUG_LI_PACZEK,
    tr.tr_CheckoutFormPaymentProvider AS ID_POSR_PLATNOSCI,
	tr.tr_AuctionId,
	(SELECT a.au_Number FROM au__Auction a WHERE tr.tr_AuctionId = a.au_Id)  AS AUKCJA_NUMER,
	(SELECT a.au_Title  FROM au__Auction a WHERE tr.tr_AuctionId = a.au_Id) AS AUKCJA_TYTUL,
	tr.tr_Group,
	case when tr.tr_Group = 0 then
			(SELECT a.aal_FulfillmentTime FROM au_Allegro a WHERE tr.tr_AuctionId = a.aal_AuctionId)
		else
			(SELECT MAX(a.aal_FulfillmentTime) FROM au_Allegro a WHERE a.aal_AuctionId IN(
				select tr__Transaction.tr_AuctionId from tr_Group
				LEFT OUTER JOIN tr__Transaction ON (tr_Group.tg_PrimaryTransId = tr__Transaction.tr_Id)
				where tr_Group.tg_TransId = tr.tr_Id)
			)
	end AS AUKCJA_WYSYLKA_ZA,
	tr.tr_CustomerId,
	customer.cs_Nick AS KLIENT_NICK,
	(select reg.reg_Username
		from reg__Registration reg
		where reg.reg_Id = tr.tr_RegId ) AS SPRZEDAWCA_NICK,
	tr.tr_DelivererId AS ID_DOSTAWCY,
	deliverer.dr_Name AS DOSTAWCA,
	delivery.dm_Name AS SP_DOSTAWY,
	delivery.dm_Id AS ID_SP_DOSTAWY, 
	(SELECT TOP 1 map_dost.ds_ServiceShippingId from ds_DeliveryToShippingMap map_dost where map_dost.ds_DeliveryId = delivery.dm_Id) AS ALLEGRO_SP_DOSTAWY  ,
	'' AS ALLEGRO_DOSTAWCA  ,
	tr.tr_PayOnDelivery AS TR_FORMA_PLATNOSCI,
	
	(select reg.reg_SvcUserId
		from reg__Registration reg
		where reg.reg_Id = tr.tr_RegId ) AS ID_SPRZEDAWCY_ALLEGRO,
    tr.tr_CheckoutFormId AS ID_TRANSAKCJI_ALLEGRO, 
	tr.tr_CheckoutFormId AS  ID_FOD,
    case when tr.tr_Group = 0 then
			tr.tr_CheckoutFormLineItemId
		else
			(SELECT TOP 1 tr__Transaction.tr_CheckoutFormLineItemId FROM tr_Group 
				LEFT OUTER JOIN tr__Transaction ON (tr_Group.tg_PrimaryTransId = tr__Transaction.tr_Id)
				where tr_Group.tg_TransId = tr.tr_Id)
	end AS ALLEGRO_DEAL_ID,
 
	tr.tr_Payment AS WARTOSC_PRODUKTOW,
	tr.tr_DeliveryCost AS WARTOSC_DOSTAWY,
	tr.tr_InitDocId AS DOK_WSTEPNY_ID,
	tr.tr_InitDocDescr AS DOK_WSTEPNY_NUMER,
	tr.tr_DoneDocType AS DOK_KONCOWY_TYP,
	tr.tr_DoneDocId AS DOK_KONCOWY_ID,
	tr.tr_DoneDocDescr AS DOK_KONCOWY_NUMER,
		
	address_wysylki.adr_Id AS ADR_WYSYLKI_ID,
	address_wysylki.adr_Type AS ADR_WYSYLKI_TYPE,
	address_wysylki.adr_Name AS ADR_WYSYLKI_NAZWA,
	address_wysylki.adr_Company AS ADR_WYSYLKI_FIRMA,
	address_wysylki.adr_Email AS ADR_WYSYLKI_EMAIL,
	address_wysylki.adr_PhoneNumber AS ADR_WYSYLKI_TELEFON,
	address_wysylki.adr_NIP AS ADR_WYSYLKI_NIP,
	address_wysylki.adr_Country AS ADR_WYSYLKI_PANSTWO,
	address_wysylki.adr_ZipCode AS ADR_WYSYLKI_KOD_POCZTOWY,
	address_wysylki.adr_City AS ADR_WYSYLKI_MIASTO,
	address_wysylki.adr_Address1 AS ADR_WYSYLKI_ADRES1,
	address_wysylki.adr_Address2 AS ADR_WYSYLKI_ADRES2,
	address_dokumentu.adr_Id AS ADR_DOKUMENTU_ID,
	address_dokumentu.adr_Type AS ADR_DOKUMENTU_TYP,
	address_dokumentu.adr_Name AS ADR_DOKUMENTU_NAZWA,
	address_dokumentu.adr_Company AS ADR_DOKUMENTU_FIRMA,
	address_dokumentu.adr_Email AS ADR_DOKUMENTU_EMAIL,
	address_dokumentu.adr_PhoneNumber AS ADR_DOKUMENTU_TELEFON,
	address_dokumentu.adr_NIP AS ADR_DOKUMENTU_NIP,
	address_dokumentu.adr_Country AS ADR_DOKUMENTU_PANSTWO,
	address_dokumentu.adr_ZipCode AS ADR_DOKUMENTU_KOD_POCZTOWY,
	address_dokumentu.adr_City AS ADR_DOKUMENTU_MIASTO,
	address_dokumentu.adr_Address1 AS ADR_DOKUMENTU_ADRES1,
	address_dokumentu.adr_Address2 AS ADR_DOKUMENTU_ADRES2,
	address_punktu_odb.adr_Id AS ADR_PUNKTU_ID,
	address_punktu_odb.adr_Type AS ADR_PUNKTU_TYP,
	address_punktu_odb.adr_Name AS ADR_PUNKTU_NAZWA,
	address_punktu_odb.adr_Company AS ADR_PUNKTU_FIRMA,
	address_punktu_odb.adr_Email AS ADR_PUNKTU_EMAIL,
	address_punktu_odb.adr_PhoneNumber AS ADR_PUNKTU_TELEFON,
	address_punktu_odb.adr_NIP AS ADR_PUNKTU_NIP,
	address_punktu_odb.adr_Country AS ADR_PUNKTU_PANSTWO,
	address_punktu_odb.adr_ZipCode AS ADR_PUNKTU_KOD_POCZTOWY,
	address_punktu_odb.adr_City AS ADR_PUNKTU_MIASTO,
	address_punktu_odb.adr_Address1 AS ADR_PUNKTU_ADRES1,
	address_punktu_odb.adr_Address2 AS ADR_PUNKTU_ADRES2,
	
	(SELECT TOP 1 package.pc_Document 
		FROM pc__Package package WITH(NOLOCK) 
		WHERE package.pc_TransId = tr.tr_Id
		ORDER BY package.pc_Id DESC
	) AS OSTATNI_NUMER_LISTU

FROM tr__Transaction tr WITH(NOLOCK)
	LEFT OUTER JOIN cs__Customer customer WITH(NOLOCK)ON(tr.tr_CustomerId = customer.cs_Id)
	LEFT OUTER JOIN adr__Address address_dokumentu WITH(NOLOCK) ON(tr.tr_Id = address_dokumentu.adr_TransId AND address_dokumentu.adr_Type = 3)
	LEFT OUTER JOIN adr__Address address_wysylki WITH(NOLOCK) ON(tr.tr_Id = address_wysylki.adr_TransId AND address_wysylki.adr_Type = 1)
	LEFT OUTER JOIN adr__Address address_punktu_odb WITH(NOLOCK) ON(tr.tr_Id = address_punktu_odb.adr_TransId AND address_punktu_odb.adr_Type = 4)
	LEFT OUTER JOIN sl_Deliverer deliverer WITH(NOLOCK) ON(tr.tr_DelivererId = deliverer.dr_Id)
	LEFT OUTER JOIN sl_Delivery delivery WITH(NOLOCK) ON(tr.tr_DeliveryId = delivery.dm_Id)"
			);
			// Every filter below is optional and joined with AND. With default parameters and
			// dataOd at MinValue, every transaction is returned.
			cmd.AppendLine("WHERE 1=1  ");

			if (parametry.ZTransakcjaOId > 0)
			{
				cmd.AppendLine(
					string.Format(" AND tr.tr_Id = {0} ", parametry.ZTransakcjaOId)
				);
			}

			if (parametry.ZDokumentemWstepnym)
			{
				cmd.AppendLine(
					" AND tr.tr_InitDocId > 0 "
					);
			}
			// ZZamowieniemWiekszymOd and ZDokumentemKoncowymWiekszymOd are strict lower bounds on
			// document ids. For example, 500 keeps ids from 501 up.
			if( parametry.ZZamowieniemWiekszymOd > 0 )
			{
				cmd.AppendLine(
					string.Format(" AND tr.tr_InitDocId > {0} ", parametry.ZZamowieniemWiekszymOd)
				);
			}
			// ZDokumentamiWstepnymiOId is read with Any() and no null check, so the parameter
			// object must supply a list, possibly empty.
			if (parametry.ZDokumentamiWstepnymiOId.Any())
			{
				cmd.AppendLine(" AND tr.tr_InitDocId IN (" + DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(parametry.ZDokumentamiWstepnymiOId) + ") ");
			}
			// The number filters use LIKE with no wildcards added, so callers add their own
			// percent signs for partial matches.
			if( !string.IsNullOrWhiteSpace(parametry.ZZamowieniemONumerze))
			{
				cmd.AppendLine(
					" AND tr.tr_InitDocDescr LIKE '" + MsSQLService.Escape(parametry.ZZamowieniemONumerze) + "' "
				);
			}

			if (parametry.ZDokumentemKoncowym)
			{
				cmd.AppendLine(
					" AND tr.tr_DoneDocId > 0 "
				);
			}
			
			if (parametry.ZDokumentemKoncowymWiekszymOd > 0)
			{
				cmd.AppendLine(
					string.Format(" AND tr.tr_DoneDocId > {0} ", parametry.ZDokumentemKoncowymWiekszymOd)
				);
			}

			if (!string.IsNullOrWhiteSpace(parametry.ZDokumentemKoncowymONumerze))
			{
				cmd.AppendLine(
					" AND tr.tr_DoneDocDescr LIKE '" + MsSQLService.Escape(parametry.ZDokumentemKoncowymONumerze) + "' "
				);
			}

			if (dataOd > DateTime.MinValue)
			{
				cmd.AppendLine(
					string.Format(" AND tr.tr_CreationDate >= CONVERT(datetime,'{0}-{1}-{2}  00:00:00', 120) ",
					dataOd.ToString("yyyy"),
					dataOd.ToString("MM"),
					dataOd.ToString("dd"))
				);
			}
			
			cmd.AppendLine("ORDER BY tr.tr_Id DESC ");

			var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());
			if (daneWBazie != null && daneWBazie.Rows.Count > 0)
			{
				// The mapping list is loaded once before the loop. Each transaction takes the name
				// of the first entry whose IdRestApi equals its IdSposobuDostawy, and gets an
				// empty string when none matches.
				var mapowania = MapowanieSposobuDostawyAllegro.Get();
				var lista = new List<TransakcjaSello>();
				foreach (var row in daneWBazie.Rows)
				{
					var tr = TransakcjaSelloKonwerter.Konwertuj((System.Data.DataRow)row);
					tr.NazwaSposobuDostawyAllegro = mapowania.FirstOrDefault(x => tr.IdSposobuDostawy == x.IdRestApi)?.Nazwa ?? string.Empty;
					lista.Add(tr);
				}
				return lista;
			}
			return new List<TransakcjaSello>();
		}

		#endregion
		
		#region Kontrahent
		/// <summary>
		/// Searches customers by fragments of nick, address e-mail, phone, postcode, town or name,
		/// each wrapped in wildcards and combined with AND. Each customer-address pair is a
		/// separate row, so a customer with several addresses may appear several times. Conversion
		/// gets the country dictionary kraje.
		/// </summary>
		public List<WyszukiwanyKontrahentSello> WyszukajKontrahentow(ParametryWyszukiwaniaKontrahentaSello parametry, IHistoriaSlownikKrajow kraje)
		{
			var cmd = new StringBuilder();
			cmd.AppendLine(
@"select 
	cs__Customer.cs_Id AS KOH_ID,
	cs__Customer.cs_Nick AS KOH_NICK,
	(SELECT TOP 1 cs_CustEmail.ce_email FROM cs_CustEmail WITH (NOLOCK) WHERE cs_CustEmail.ce_CustomerId = cs__Customer.cs_Id AND cs_CustEmail.ce_default = 1) AS KOH_EMAIL,
	(SELECT TOP 1 cs_CustPhone.cp_Phone FROM cs_CustPhone WITH (NOLOCK) WHERE cs_CustPhone.cp_CustomerId = cs__Customer.cs_Id AND cs_CustPhone.cp_Default = 1) AS KOH_TELEFON,
	adr__Address.adr_Type AS ADR_TYP,
	adr__Address.adr_Company AS ADR_FIRMA,
	adr__Address.adr_Name AS ADR_NAZWA,
		adr__Address.adr_Address1 AS ADR_ADRES1,
	adr__Address.adr_Address2 AS ADR_ADRES2,
	adr__Address.adr_City AS ADR_MIASTO,
	adr__Address.adr_ZipCode AS ADR_KOD_POCZTOWY,
	adr__Address.adr_Country AS ADR_PANSTWO,
	adr__Address.adr_Email AS ADR_EMAIL,
	adr__Address.adr_PhoneNumber AS ADR_TELEFON
from cs__Customer WITH (NOLOCK)
LEFT OUTER JOIN adr__Address WITH (NOLOCK) ON (cs__Customer.cs_Id = adr__Address.adr_CustomerId)
"
			);

			cmd.AppendLine(" WHERE 1=1 ");
			if (!string.IsNullOrWhiteSpace(parametry.Nick))
			{
				cmd.AppendLine(
					" AND cs__Customer.cs_Nick LIKE '%" + MsSQLService.Escape(parametry.Nick) + "%' "
				);
			}
			// Filters on address columns drop customers without any address, because NULL fails
			// LIKE. With only a nick given, customers without addresses still appear once through
			// the outer join.
			if (!string.IsNullOrWhiteSpace(parametry.Email))
			{
				cmd.AppendLine(
					" AND adr__Address.adr_Email LIKE '%" + MsSQLService.Escape(parametry.Email) + "%' "
				);
			}
			if (!string.IsNullOrWhiteSpace(parametry.Telefon))
			{
				cmd.AppendLine(
					" AND adr__Address.adr_PhoneNumber LIKE '%" + MsSQLService.Escape(parametry.Telefon) + "%' "
				);
			}
			if (!string.IsNullOrWhiteSpace(parametry.KodPocztowy))
			{
				cmd.AppendLine(
					" AND adr__Address.adr_ZipCode LIKE '%" + MsSQLService.Escape(parametry.KodPocztowy) + "%' "
				);
			}
			if (!string.IsNullOrWhiteSpace(parametry.Miejscowosc))
			{
				cmd.AppendLine(
					" AND adr__Address.adr_City LIKE '%" + MsSQLService.Escape(parametry.Miejscowosc) + "%' "
				);
			}
			if (!string.IsNullOrWhiteSpace(parametry.Nazwa))
			{
				cmd.AppendLine(
					" AND (adr__Address.adr_Company LIKE '%" + MsSQLService.Escape(parametry.Nazwa) + "%' OR adr__Address.adr_Name LIKE '%" + MsSQLService.Escape(parametry.Nazwa) + "%') "
				);
			}

			
			var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());
			var lista = new List<WyszukiwanyKontrahentSello>();
			if ((daneWBazie != null) && (daneWBazie.Rows.Count > 0))
			{
				foreach (var row in daneWBazie.Rows)
				{
					var r = WyszukiwanyKontrahentSello.Konwertuj((System.Data.DataRow)row, kraje);
					lista.Add(r);
				}
			}
			return lista;
		}

		#endregion

		#region dodatkowe pola zewnetrzne tovaru

		/// <summary>
		/// Returns the external item field definitions that are not invalidated, meaning
		/// ecd_Invalidated = 0, as id and name pairs.
		/// </summary>
		public List<DefinicjapPolaZewnetrznegoTowaruSello> PobierzZdefiniowanePolaZewnetrzneTowaru()
		{
			var lista = new List<DefinicjapPolaZewnetrznegoTowaruSello>();
			var cmd = 
@"select 
	it_ExternalCustomAttributesDict.ecd_Id,
	it_ExternalCustomAttributesDict.ecd_SelloName
from it_ExternalCustomAttributesDict
where it_ExternalCustomAttributesDict.ecd_Invalidated = 0";

			var daneWBazie = this.Baza.UruchomQuery(cmd);
			if (daneWBazie != null && daneWBazie.Rows.Count > 0)
			{
				foreach (var row in daneWBazie.Rows)
				{
					var r = (System.Data.DataRow)row;
					var rekord = new DefinicjapPolaZewnetrznegoTowaruSello();
					rekord.Id = Convert.ToInt32(r["ecd_Id"]);
					rekord.Nazwa = r["ecd_SelloName"].ToString();
					lista.Add(rekord);
				}
			}

			return lista;
		}

		/// <summary>
		/// Returns the stored values of external fields for the given items, with each field's name
		/// joined from the dictionary. A null or empty id list returns at once, so no query with an
		/// empty IN () is sent.
		/// </summary>
		public List<PoleZewnetrzneTowaruSello> PobierzZawartoscPolTowaru(List<long> idTowarow)
		{
			var lista = new List<PoleZewnetrzneTowaruSello>();
			if (idTowarow == null || !idTowarow.Any())
			{
				return lista;
			}

			var cmd = new StringBuilder();
			cmd.AppendLine(
@"select 
	it_ExternalCustomAttributes.eca_Id,
	it_ExternalCustomAttributes.eca_ItemId,
	it_ExternalCustomAttributes.eca_Value,
	it_ExternalCustomAttributes.eca_AttributeId,
		it_ExternalCustomAttributesDict.ecd_SelloName
from it_ExternalCustomAttributes with(nolock)
	LEFT OUTER JOIN it_ExternalCustomAttributesDict with (nolock) on (it_ExternalCustomAttributes.eca_AttributeId = it_ExternalCustomAttributesDict.ecd_Id)"
			);
			cmd.AppendLine(" WHERE it_ExternalCustomAttributes.eca_ItemId IN (" + DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(idTowarow)+ ")");

			var daneWBazie = this.Baza.UruchomQuery(cmd.ToString());
			if (daneWBazie != null && daneWBazie.Rows.Count > 0)
			{
				foreach (var row in daneWBazie.Rows)
				{
					var r = (System.Data.DataRow)row;
					var rekord = new PoleZewnetrzneTowaruSello();
					rekord.Id = Convert.ToInt64(r["eca_Id"]);
					rekord.IdTowaru = Convert.ToInt64(r["eca_ItemId"]);
					rekord.IdPola = Convert.ToInt32(r["eca_AttributeId"]);
					rekord.NazwaPola = r["ecd_SelloName"].ToString();
					rekord.WartoscPola = r["eca_Value"].ToString();
					lista.Add(rekord);
				}
			}

			return lista;
		}

		#endregion


		/// <summary>
		/// Reads the delivery-method to shipping-service mapping, newest ds_Id first, so a caller
		/// taking the first match per method gets the most recent mapping. A NULL delivery id
		/// becomes 0.
		/// </summary>
		public List<SposobDostawyAllegroSello> PobierzMapowanieAllegro()
		{
			var cmd =
@"SELECT 
	map_dost.ds_DeliveryId
	,map_dost.ds_ServiceShippingId
from ds_DeliveryToShippingMap map_dost WITH (NOLOCK)
ORDER BY map_dost.ds_Id DESC";

			var daneWBazie = this.Baza.UruchomQuery(cmd);

			if (daneWBazie == null || daneWBazie.Rows.Count == 0)
			{
				return new List<SposobDostawyAllegroSello>();
			}

			var lista = new List<SposobDostawyAllegroSello>();

			foreach (var row in daneWBazie.Rows)
			{
				var r = (System.Data.DataRow)row;
				var rekord = new SposobDostawyAllegroSello();
				rekord.IdSposobuDostawySello = r["ds_DeliveryId"] != DBNull.Value ? Convert.ToInt32(r["ds_DeliveryId"]) : 0;
				rekord.IdSposobuDostawyAllegro = r["ds_ServiceShippingId"].ToString();
				lista.Add(rekord);
			}

			return lista;
		}

		#region systemy zewnetrzne
		/// <summary>
		/// Lists the ep__Registration entries with their connection database name from ep_RegData.
		/// The outer join keeps registrations without that entry, and their BazaDanych becomes an
		/// empty string because DBNull converts to "".
		/// </summary>
		public List<SystemZewnetrznySello> PobirzSystemyZewnetrzne()
		{
			var cmd =
@"SELECT  
	epReg.pr_Id
	,epReg.pr_Descr
	,epRegData.erd_vvarchar
FROM ep__Registration epReg WITH(NOLOCK) 
	LEFT OUTER JOIN ep_RegData epRegData WITH (NOLOCK) ON (
		epRegData.erd_RegId = epReg.pr_Id
		AND epRegData.erd_Name = 'ConnDatabaseName'		)";

			var dane = this.Baza.UruchomQuery(cmd);
			if (dane == null || dane.Rows.Count == 0)
			{
				return new List<SystemZewnetrznySello>();
			}

			var lista = new List<SystemZewnetrznySello>();

			foreach (var row in dane.Rows)
			{
				var r = (System.Data.DataRow)row;
				var rekord = new SystemZewnetrznySello();
				rekord.Id = Convert.ToInt32(r["pr_Id"]);
				rekord.nazwa = r["pr_Descr"].ToString();
				rekord.BazaDanych = r["erd_vvarchar"].ToString();
				lista.Add(rekord);
			}

			return lista;
		}
		#endregion

		#region pobieranie paczek ID po jakis kriteriach gdy potrzeba pobierac id paczek zamiast wszystkich danych
		/// <summary>
		/// Returns package ids for transactions whose final document description matches, either as
		/// a substring with wildcards or as an exact value. The outer join gives a NULL id for
		/// transactions without packages, and those rows are skipped. The timing is logged with the
		/// id count when enabled.
		/// </summary>
		public List<int> PobierzPaczkiPoNumerzeKoncowym(bool czyLikeZProcentem, string numerKoncowy)
		{
			Loger.Instance.ZalogujInformacje(@"dla numeru " + numerKoncowy);
			Benchmark wydajnoscMetody = new Benchmark();

			var CMD = @"select 
	pc.pc_Id
from tr__Transaction tr
	LEFT OUTER JOIN pc__Package pc ON (tr.tr_Id = pc.pc_TransId)
where ";

			var numerSql = MsSQLService.Escape(numerKoncowy ?? string.Empty);
			if (czyLikeZProcentem)
			{
				CMD = CMD + " tr.tr_DoneDocDescr like '%" + numerSql + "%'";
			}
			else
			{
				CMD = CMD + " tr.tr_DoneDocDescr = '" + numerSql + "'";
			}

			var dane = this.Baza.UruchomQuery(CMD);

			if (dane == null || dane.Rows.Count == 0)
			{
				return new List<int>();
			}

			var lista = new List<int>();

			foreach (var row in dane.Rows)
			{
				var r = (System.Data.DataRow)row;
				if (r[0] != DBNull.Value)
				{
					lista.Add(Convert.ToInt32(r[0]));
				}
			}

			if (Loger.Instance.CzyWydajnoscMetody)
			{
				Loger.Instance.ZalogujWydajnoscMetody(
					wydajnoscMetody.Stop(),
					lista.Count
				);
			}

			return lista;
		}

		/// <summary>
		/// Lists id and symbol pairs for all packages of one transaction.
		/// </summary>
		public List<ReferencjaPaczkiSello> PobierzIdPaczek(
			int idTransakcji
		)
		{

			var CMD = string.Format(
				@"SELECT 
pc_Id AS ID
,cast (pc_SymbolIndex as nvarchar) + '/' + cast(pc_SymbolYear as nvarchar) symbol
FROM pc__Package
WHERE pc_TransId  = {0}",
				idTransakcji
			);


			var data = this.Baza.UruchomQuery(CMD);

			if (data == null || data.Rows.Count == 0)
			{
				return new List<ReferencjaPaczkiSello>();
			}

			var lista = new List<ReferencjaPaczkiSello>();

			foreach (var row in data.Rows)
			{
				var r = (System.Data.DataRow)row;
				var nowy = new ReferencjaPaczkiSello();
				nowy.Id = Convert.ToInt32(r["ID"]);
				// The lookup uses "SYMBOL" while the alias is lowercase "symbol". DataRow column
				// lookup falls back to case-insensitive matching, so it finds the column.
				nowy.Symbol = r["SYMBOL"].ToString();
				lista.Add(nowy);
			}

			return lista;
		}

		/// <summary>
		/// Finds packages whose pc_document equals the escaped shipment number exactly. A package
		/// whose field holds several numbers appended by WstawNumerPaczki therefore does not match
		/// a single one of them.
		/// </summary>
		public List<ReferencjaPaczkiSello> PobierzIdPaczekDoListu(string numerListu)
		{

			var CMD = "SELECT \r\npc_Id AS ID\r\n,cast (pc_SymbolIndex as nvarchar) + '/' + cast(pc_SymbolYear as nvarchar) symbol\r\nFROM pc__Package\r\nWHERE pc_document= '" + MsSQLService.Escape(numerListu ?? string.Empty) + @"'";

			var data = this.Baza.UruchomQuery(CMD);

			if (data == null || data.Rows.Count == 0)
			{
				return new List<ReferencjaPaczkiSello>();
			}

			var lista = new List<ReferencjaPaczkiSello>();

			foreach (var row in data.Rows)
			{
				var r = (System.Data.DataRow)row;
				var nowy = new ReferencjaPaczkiSello();
				nowy.Id = Convert.ToInt32(r["ID"]);
				nowy.Symbol = r["SYMBOL"].ToString();
				lista.Add(nowy);
			}

			return lista;
		}

		/// <summary>
		/// A blank symbol throws ArgumentException before any query runs. Otherwise the symbol is
		/// split by SymbolPaczkiSello into year and index, and both must match.
		/// </summary>
		public List<ReferencjaPaczkiSello> PobierzIdPaczekDoSymbolu(string symbolPaczki)
		{
			if (string.IsNullOrWhiteSpace(symbolPaczki))
			{
				throw new ArgumentException("Nie podano symbolu paczki", "symbolPaczki");
			}

			var symbol = new SymbolPaczkiSello(symbolPaczki);

			var CMD = string.Format(
				@"SELECT 
pc_Id AS ID
,cast (pc_SymbolIndex as nvarchar) + '/' + cast(pc_SymbolYear as nvarchar) symbol
FROM pc__Package
WHERE pc_SymbolYear = {0}
            and pc_SymbolIndex = {1}",
				symbol.Rok, symbol.Numer
			);

			var data = this.Baza.UruchomQuery(CMD);

			if (data == null || data.Rows.Count == 0)
			{
				return new List<ReferencjaPaczkiSello>();
			}

			var lista = new List<ReferencjaPaczkiSello>();

			foreach (var row in data.Rows)
			{
				var r = (System.Data.DataRow)row;
				var nowy = new ReferencjaPaczkiSello();
				nowy.Id = Convert.ToInt32(r["ID"]);
				nowy.Symbol = r["SYMBOL"].ToString();
				lista.Add(nowy);
			}

			return lista;
		}



		#endregion
		#endregion
	}
}
