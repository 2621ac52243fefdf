/*
 * Holds one UPS shipment record: its sender, recipient, services, packages, pickup point and
 * prices. The record is written to the UPS_LIST and UPS_PACZKA tables as SQL INSERT text, read
 * back from a DataRow, and turned into a shared history record. The package list ties these paths
 * together. ZapiszIdPodpaczek gives each package its IdHistorii, which GetInsertQueryPodpaczki
 * then writes as ID_LIST_PACZKA and GetPodpaczkaHistorii uses as the history package Id, so
 * identifiers must be assigned before either call. Konwertuj reads only the UPS_LIST columns, and
 * packages are attached separately through SetPaczki.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
	/// <summary>
	/// Serializable shipment record that also serves as a history query source, a history provider
	/// and a summary row through the interfaces it implements.
	/// </summary>
	[Serializable]
	public class ListUps : RekordNadaniaBase, IZapytanieHistorii, IGetHistory, IPozycjaZestawienia
	{
		/// <summary>
		/// Stored as '0' or '1' in WYL_WALID_ADR, and Konwertuj treats only the text "1" as true.
		/// </summary>
		private bool wylaczWalidacjeAdresu;

		private NadawcaUps nadawca;

		private OdbiorcaUps odbiorca;

		private UslugiUps uslugi;

		private string kodUslugi;

		private string opis;

		private string referencja1;

		private string referencja2;

		/// <summary>
		/// Matched by index with the identifiers passed to ZapiszIdPodpaczek, so the list order
		/// matters.
		/// </summary>
		private List<PodpaczkaUps> podpaczki;

		/// <summary>
		/// GetRekordHistorii adds this address to the history only when the point is non-null and
		/// CzyPusta returns false.
		/// </summary>
		private PlacowkaUps punktOdbioru;

		/// <summary>
		/// The three amounts are written with the caller's culture in the 0.00 format, and a DBNull
		/// read back from the database becomes 0.
		/// </summary>
		private decimal cenaNetto;

		private string cenaNettoWaluta;

		private decimal cenaPodatek;

		private decimal cenaBrutto;

		private string cenaBruttoWaluta;

		/// <summary>
		/// Every property follows this pattern: the field changes and OnPropertyChanged fires only
		/// when the new value differs, so setting the same value twice raises one notification.
		/// </summary>
		public bool WylaczWalidacjeAdresu { get => wylaczWalidacjeAdresu; set { if (wylaczWalidacjeAdresu != value) { wylaczWalidacjeAdresu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WylaczWalidacjeAdresu))); } } }

		/// <summary>
		/// object.Equals compares references unless NadawcaUps overrides Equals, so assigning a
		/// different instance can raise a notification even when its contents match.
		/// </summary>
		public NadawcaUps Nadawca { get => nadawca; set { if (!object.Equals(nadawca, value)) { nadawca = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadawca))); } } }

		public OdbiorcaUps Odbiorca { get => odbiorca; set { if (!object.Equals(odbiorca, value)) { odbiorca = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Odbiorca))); } } }

		public UslugiUps Uslugi { get => uslugi; set { if (!object.Equals(uslugi, value)) { uslugi = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uslugi))); } } }

		/// <summary>
		/// Strings are compared ordinally, so a change that affects only letter case still counts
		/// and raises a notification.
		/// </summary>
		public string KodUslugi { get => kodUslugi; set { if (!string.Equals(kodUslugi, value, StringComparison.Ordinal)) { kodUslugi = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodUslugi))); } } }

		public string Opis { get => opis; set { if (!string.Equals(opis, value, StringComparison.Ordinal)) { opis = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis))); } } }

		public string Referencja1 { get => referencja1; set { if (!string.Equals(referencja1, value, StringComparison.Ordinal)) { referencja1 = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencja1))); } } }

		public string Referencja2 { get => referencja2; set { if (!string.Equals(referencja2, value, StringComparison.Ordinal)) { referencja2 = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencja2))); } } }

		public List<PodpaczkaUps> Podpaczki { get => podpaczki; set { if (!object.Equals(podpaczki, value)) { podpaczki = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Podpaczki))); } } }

		public PlacowkaUps PunktOdbioru { get => punktOdbioru; set { if (!object.Equals(punktOdbioru, value)) { punktOdbioru = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioru))); } } }

		public decimal CenaNetto { get => cenaNetto; set { if (!decimal.Equals(cenaNetto, value)) { cenaNetto = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaNetto))); } } }

		public string CenaNettoWaluta { get => cenaNettoWaluta; set { if (!string.Equals(cenaNettoWaluta, value, StringComparison.Ordinal)) { cenaNettoWaluta = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaNettoWaluta))); } } }

		public decimal CenaPodatek { get => cenaPodatek; set { if (!decimal.Equals(cenaPodatek, value)) { cenaPodatek = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaPodatek))); } } }

		public decimal CenaBrutto { get => cenaBrutto; set { if (!decimal.Equals(cenaBrutto, value)) { cenaBrutto = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaBrutto))); } } }

		public string CenaBruttoWaluta { get => cenaBruttoWaluta; set { if (!string.Equals(cenaBruttoWaluta, value, StringComparison.Ordinal)) { cenaBruttoWaluta = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaBruttoWaluta))); } } }

		/// <summary>
		/// Creates empty nested objects so that a new record can be filled in field by field, and
		/// GetInsertQueryList can read Uslugi directly on a fresh instance.
		/// </summary>
		public ListUps()
		{
			Nadawca = new NadawcaUps();
			Odbiorca = new OdbiorcaUps();
			Podpaczki = new List<PodpaczkaUps>();
			Uslugi = new UslugiUps();
			PunktOdbioru = new PlacowkaUps();
		}

		/// <summary>
		/// Builds a single INSERT statement for UPS_LIST using the supplied id as the key. Text
		/// values are passed through Escape with a per-column length and wrapped in single quotes.
		/// Booleans become '0' or '1', and decimals are formatted with kultura.
		/// </summary>
		public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Values below are positional. Each appended line must stay in the same order as this
			// column list, and adding a column means adding a value at the matching spot.
			stringBuilder.AppendLine("INSERT INTO UPS_LIST(ID, NUMER_LP, WYL_WALID_ADR, OPIS, REFERENCJA1, REFERENCJA2, KOD_USLUGI, NAD_NUMER, NAD_EMAIL, NAD_TELEFON, NAD_NAZWA, NAD_NAZWISKO, NAD_ADR_LINIA1, NAD_ADR_LINIA2, NAD_ADR_LINIA3, NAD_ADR_KRAJ, NAD_ADR_KOD_POCZT, NAD_ADR_MIASTO, NAD_ADR_STAN, ODB_EMAIL, ODB_TELEFON, ODB_NAZWA, ODB_NAZWISKO, ODB_ADR_LINIA1, ODB_ADR_LINIA2, ODB_ADR_LINIA3, ODB_ADR_KRAJ, ODB_ADR_KOD_POCZT, ODB_ADR_MIASTO, ODB_ADR_STAN, POBRANIE, POBRANIE_WALUTA, POBRANIE_FORMA, ZWROT_DOK, DOR_W_SOB, AP_ID, AP_NAZWA, AP_ADRES1, AP_ADRES2, AP_ADRES3, AP_MIASTO, AP_KOD_POCZTOWY, AP_KRAJ, AP_NOTIFY, AP_NOTIFY_EMAIL, AP_NOTIFY_TEXT, QV_EXCEPTION, QV_EXCEPTION_EMAIL, QV_DELIVERY, QV_DELIVERY_EMAIL, CENA_NETTO, CENA_TAX, CENA_BRUTTO, CENA_NETTO_WALUTA, CENA_BRUTTO_WALUTA)  VALUES( ");
			stringBuilder.AppendLine($"{id},");
			stringBuilder.AppendLine("'" + Escape(base.NumerListu, 30) + "',");
			// Convert.ToInt16(true) gives 1, so the flag is written as '1', matching the "1" test
			// in Konwertuj.
			stringBuilder.AppendLine($"'{Convert.ToInt16(WylaczWalidacjeAdresu)}',");
			stringBuilder.AppendLine("'" + Escape(Opis, 300) + "',");
			stringBuilder.AppendLine("'" + Escape(Referencja1, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Referencja2, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(KodUslugi, 10) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Numer ?? string.Empty, 50) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Email ?? string.Empty, 255) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Telefon ?? string.Empty, 80) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Nazwa ?? string.Empty, 200) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Nazwisko ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Adres.Linia1 ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Adres.Linia2 ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Adres.Linia3 ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Adres.KodKraju ?? string.Empty, 2) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Adres.KodPocztowy ?? string.Empty, 10) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Adres.Miasto ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Adres.Stan ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Email ?? string.Empty, 255) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Telefon ?? string.Empty, 80) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Nazwa ?? string.Empty, 200) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Nazwisko ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Adres.Linia1, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Adres.Linia2, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Adres.Linia3, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Adres.KodKraju ?? string.Empty, 2) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Adres.KodPocztowy ?? string.Empty, 10) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Adres.Miasto ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Adres.Stan ?? string.Empty, 100) + "',");
			// The culture chooses the decimal separator. For example, with the invariant culture
			// an amount of 12.5 is written as 12.50.
			stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", Uslugi?.KwotaPobrania ?? 0m));
			stringBuilder.AppendLine("'" + Escape(Uslugi?.WalutaPobrania ?? string.Empty, 10) + "',");
			// The enum is stored as its integer value, and Konwertuj casts that integer back to
			// FormaZwrotuPobraniaUps.
			stringBuilder.AppendLine($"{(int)Uslugi.FormatZwrotuPobrania},");
			stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi?.ZwrotDokumentow ?? false)}',");
			// Convert.ToInt32 produces the same 0 or 1 text as the Int16 conversions used for the
			// other flags.
			stringBuilder.AppendLine($"'{Convert.ToInt32(Uslugi?.DoreczenieWSobote ?? false)}',");
			stringBuilder.AppendLine("'" + Escape(PunktOdbioru?.Id ?? string.Empty, 10) + "',");
			stringBuilder.AppendLine("'" + Escape(PunktOdbioru?.Nazwa ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(PunktOdbioru?.Adres1 ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(PunktOdbioru?.Adres2 ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(PunktOdbioru?.Adres3 ?? string.Empty, 100) + "',");
			stringBuilder.Append("'" + Escape(PunktOdbioru?.Miasto ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine("'" + Escape(PunktOdbioru?.KodPocztowy, 10) + "',");
			stringBuilder.AppendLine("'" + Escape(PunktOdbioru?.KodKraju, 2) + "',");
			stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi.PowiadomienieAdl)}',");
			stringBuilder.AppendLine("'" + Escape(Uslugi.PowiadomienieAdlEmail, 200) + "',");
			stringBuilder.AppendLine("'" + Escape(Uslugi.PowiadomienieAdlTelefon, 80) + "', ");
			stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi.PowiadomienieQvWyjatek)}',");
			stringBuilder.AppendLine("'" + Escape(Uslugi.PowiadomienieQvWyjatekEmail, 200) + "',");
			stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi.PowiadomienieQvDoreczenie)}',");
			stringBuilder.AppendLine("'" + Escape(Uslugi.PowiadomienieQvDoreczenieEmail, 200) + "',");
			// The 0.00 format rounds to two decimal places, so a price of 10.126 is written as
			// 10.13.
			stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", CenaNetto));
			stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", CenaPodatek));
			stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", CenaBrutto));
			stringBuilder.AppendLine("'" + Escape(CenaNettoWaluta, 3) + "',");
			stringBuilder.AppendLine("'" + Escape(CenaBruttoWaluta, 3) + "'");
			stringBuilder.AppendLine(");");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns one INSERT into UPS_PACZKA per package, all concatenated into one string, or an
		/// empty string when the list is null or empty. Each row links to the shipment through id.
		/// </summary>
		public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
		{
			if (Podpaczki == null || !Podpaczki.Any())
			{
				return string.Empty;
			}
			StringBuilder stringBuilder = new StringBuilder();
			foreach (PodpaczkaUps podpaczki in Podpaczki)
			{
				stringBuilder.AppendLine("INSERT INTO UPS_PACZKA(ID, ID_LIST, NUMER_PP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, KOD_OPAK, DEKL_WARTOSC, DEKL_WART_WALUTA, ID_LIST_PACZKA)  VALUES( ");
				// The row key comes from the database generator GEN_UPS_PACZKA_ID, incremented by
				// one for each inserted row.
				stringBuilder.AppendLine("gen_id(GEN_UPS_PACZKA_ID, 1),");
				stringBuilder.AppendLine($"{id},");
				stringBuilder.AppendLine("'" + Escape(podpaczki.NumerPodpaczki, 30) + "',");
				stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", podpaczki.Waga));
				stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", podpaczki.Dlugosc));
				stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", podpaczki.Szerokosc));
				stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", podpaczki.Wysokosc));
				stringBuilder.AppendLine("'" + Escape(podpaczki.KodOpakowania, 10) + "',");
				stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", podpaczki.DeklarowanaWartosc));
				stringBuilder.AppendLine("'" + Escape(podpaczki.WalutaDeklarowanejWartosci, 10) + "',");
				// IdHistorii is written unquoted as ID_LIST_PACZKA, so it holds whatever
				// ZapiszIdPodpaczek last stored there.
				stringBuilder.AppendLine($"{podpaczki.IdHistorii} );");
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Maps the shipment into the shared history format. Fields that a UPS record lacks
		/// (insurance, NIP, first name, house and flat number, notes) get empty text, zero or
		/// false.
		/// </summary>
		public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
		{
			RekordHistorii rekordHistorii = new RekordHistorii();
			rekordHistorii.ZapiszDaneZrodla(this);
			rekordHistorii.CzyIgnorowany = false;
			rekordHistorii.KwotaPobrania = Uslugi?.KwotaPobrania ?? 0m;
			rekordHistorii.KwotaUbezpieczenia = 0m;
			rekordHistorii.OpisZawartosci = Opis;
			rekordHistorii.Uwagi = string.Empty;
			// Package count and total weight come from the list; for example, packages weighing
			// 1.5 and 2.25 give a count of 2 and a weight of 3.75.
			rekordHistorii.LiczbaPaczek = Podpaczki?.Count ?? 0;
			rekordHistorii.WagaPaczek = Podpaczki?.Sum((PodpaczkaUps x) => x.Waga) ?? 0m;
			rekordHistorii.NazwaOdbiorcy = Odbiorca?.Nazwa ?? string.Empty;
			rekordHistorii.NumerNIPOdbiorcy = string.Empty;
			rekordHistorii.ImieOdbiorcy = string.Empty;
			rekordHistorii.NazwiskoOdbiorcy = Odbiorca?.Nazwisko ?? string.Empty;
			rekordHistorii.KodKrajuOdbiorcy = Odbiorca?.Adres.KodKraju ?? string.Empty;
			// sloKraje is dereferenced here, so it must not be null.
			rekordHistorii.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca?.Adres.KodKraju);
			rekordHistorii.KodPocztowyOdbiorcy = Odbiorca?.Adres.KodPocztowy ?? string.Empty;
			rekordHistorii.MiastoOdbiorcy = Odbiorca?.Adres.Miasto ?? string.Empty;
			List<string> data = new List<string>
			{
				Odbiorca?.Adres.Linia1 ?? string.Empty,
				Odbiorca?.Adres.Linia2 ?? string.Empty,
				Odbiorca?.Adres.Linia3 ?? string.Empty
			};
			// The three recipient address lines are merged into the street field, joined with a
			// space by Laczenie.ZlaczStringi.
			rekordHistorii.UlicaOdbiorcy = Laczenie.ZlaczStringi(data, " ");
			rekordHistorii.NumerDomuOdbiorcy = string.Empty;
			rekordHistorii.NumerLokaluOdbiorcy = string.Empty;
			rekordHistorii.EmailOdbiorcy = Odbiorca?.Email ?? string.Empty;
			rekordHistorii.TelefonOdbiorcy = Odbiorca?.Telefon ?? string.Empty;
			rekordHistorii.CzyFirma = false;
			// Otherwise AdresPunktuOdbioru is not set by this method.
			if (PunktOdbioru != null && !PunktOdbioru.CzyPusta())
			{
				rekordHistorii.AdresPunktuOdbioru = PunktOdbioru.Nazwa + ", " + PunktOdbioru.Adres1 + " " + PunktOdbioru.Adres2 + " " + PunktOdbioru.Adres3 + ", " + PunktOdbioru.Miasto + ", " + PunktOdbioru.KodKraju + " " + PunktOdbioru.KodPocztowy;
			}
			rekordHistorii.CenaNetto = CenaNetto;
			rekordHistorii.CenaNettoWaluta = CenaNettoWaluta;
			return rekordHistorii;
		}

		/// <summary>
		/// Overwrites the record from a UPS_LIST row. The DataRow indexer throws if a named column
		/// is missing. Nested objects are replaced with new instances, which raises change
		/// notifications, and Podpaczki is left untouched.
		/// </summary>
		public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
		{
			base.ID = Convert.ToInt32(dr["ID"]);
			base.NumerListu = dr["NUMER_LP"].ToString();
			// Flags are compared as text: only "1" means true, and DBNull, whose ToString is
			// empty, reads as false.
			WylaczWalidacjeAdresu = dr["WYL_WALID_ADR"].ToString() == "1";
			Opis = dr["OPIS"].ToString();
			Referencja1 = dr["REFERENCJA1"].ToString();
			Referencja2 = dr["REFERENCJA2"].ToString();
			KodUslugi = dr["KOD_USLUGI"].ToString();
			Nadawca = new NadawcaUps();
			Nadawca.Numer = dr["NAD_NUMER"].ToString();
			Nadawca.Email = dr["NAD_EMAIL"].ToString();
			Nadawca.Telefon = dr["NAD_TELEFON"].ToString();
			Nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
			Nadawca.Nazwisko = dr["NAD_NAZWISKO"].ToString();
			Nadawca.Adres = new AdresUps();
			Nadawca.Adres.Linia1 = dr["NAD_ADR_LINIA1"].ToString();
			Nadawca.Adres.Linia2 = dr["NAD_ADR_LINIA2"].ToString();
			Nadawca.Adres.Linia3 = dr["NAD_ADR_LINIA3"].ToString();
			Nadawca.Adres.KodKraju = dr["NAD_ADR_KRAJ"].ToString();
			Nadawca.Adres.KodPocztowy = dr["NAD_ADR_KOD_POCZT"].ToString();
			Nadawca.Adres.Miasto = dr["NAD_ADR_MIASTO"].ToString();
			Nadawca.Adres.Stan = dr["NAD_ADR_STAN"].ToString();
			Odbiorca = new OdbiorcaUps();
			Odbiorca.Email = dr["ODB_EMAIL"].ToString();
			Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();
			Odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
			Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
			Odbiorca.Adres = new AdresUps();
			Odbiorca.Adres.Linia1 = dr["ODB_ADR_LINIA1"].ToString();
			Odbiorca.Adres.Linia2 = dr["ODB_ADR_LINIA2"].ToString();
			Odbiorca.Adres.Linia3 = dr["ODB_ADR_LINIA3"].ToString();
			Odbiorca.Adres.KodKraju = dr["ODB_ADR_KRAJ"].ToString();
			Odbiorca.Adres.KodPocztowy = dr["ODB_ADR_KOD_POCZT"].ToString();
			Odbiorca.Adres.Miasto = dr["ODB_ADR_MIASTO"].ToString();
			Odbiorca.Adres.Stan = dr["ODB_ADR_STAN"].ToString();
			Uslugi = new UslugiUps();
			// A non-null amount is converted from its string form, so parsing uses the current
			// culture.
			Uslugi.KwotaPobrania = ((!(dr["POBRANIE"] != DBNull.Value)) ? 0m : Convert.ToDecimal(dr["POBRANIE"].ToString()));
			Uslugi.WalutaPobrania = dr["POBRANIE_WALUTA"].ToString();
			// A missing return format falls back to Cash.
			Uslugi.FormatZwrotuPobrania = ((dr["POBRANIE_FORMA"] != DBNull.Value) ? ((FormaZwrotuPobraniaUps)Convert.ToInt32(dr["POBRANIE_FORMA"])) : FormaZwrotuPobraniaUps.Cash);
			Uslugi.ZwrotDokumentow = dr["ZWROT_DOK"].ToString() == "1";
			Uslugi.DoreczenieWSobote = dr["DOR_W_SOB"].ToString() == "1";
			PunktOdbioru = new PlacowkaUps();
			PunktOdbioru.Id = dr["AP_ID"].ToString();
			PunktOdbioru.Nazwa = dr["AP_NAZWA"].ToString();
			PunktOdbioru.Adres1 = dr["AP_ADRES1"].ToString();
			PunktOdbioru.Adres2 = dr["AP_ADRES2"].ToString();
			PunktOdbioru.Adres3 = dr["AP_ADRES3"].ToString();
			PunktOdbioru.Miasto = dr["AP_MIASTO"].ToString();
			PunktOdbioru.KodPocztowy = dr["AP_KOD_POCZTOWY"].ToString();
			PunktOdbioru.KodKraju = dr["AP_KRAJ"].ToString();
			// The notification flags and contacts belong to Uslugi even though they are read
			// between the pickup point columns.
			Uslugi.PowiadomienieAdl = dr["AP_NOTIFY"].ToString() == "1";
			Uslugi.PowiadomienieAdlEmail = dr["AP_NOTIFY_EMAIL"].ToString();
			Uslugi.PowiadomienieAdlTelefon = dr["AP_NOTIFY_TEXT"].ToString();
			Uslugi.PowiadomienieQvWyjatek = dr["QV_EXCEPTION"].ToString() == "1";
			Uslugi.PowiadomienieQvWyjatekEmail = dr["QV_EXCEPTION_EMAIL"].ToString();
			Uslugi.PowiadomienieQvDoreczenie = dr["QV_DELIVERY"].ToString() == "1";
			Uslugi.PowiadomienieQvDoreczenieEmail = dr["QV_DELIVERY_EMAIL"].ToString();
			// The prices are converted from the column value directly rather than through its
			// string form.
			CenaNetto = ((!(dr["CENA_NETTO"] != DBNull.Value)) ? 0m : Convert.ToDecimal(dr["CENA_NETTO"]));
			CenaPodatek = ((!(dr["CENA_TAX"] != DBNull.Value)) ? 0m : Convert.ToDecimal(dr["CENA_TAX"]));
			CenaBrutto = ((!(dr["CENA_BRUTTO"] != DBNull.Value)) ? 0m : Convert.ToDecimal(dr["CENA_BRUTTO"]));
			CenaNettoWaluta = dr["CENA_NETTO_WALUTA"].ToString();
			CenaBruttoWaluta = dr["CENA_BRUTTO_WALUTA"].ToString();
		}

		/// <summary>
		/// Stores the caller's list reference, so later changes the caller makes to that list show
		/// up in this record.
		/// </summary>
		public void SetPaczki(List<PodpaczkaUps> paczkiDoListu)
		{
			Podpaczki = paczkiDoListu;
		}

		public int GetLiczbaPodpaczek()
		{
			return Podpaczki?.Count ?? 0;
		}

		/// <summary>
		/// Gives the i-th package the i-th identifier, so identyfikatory needs at least as many
		/// entries as there are packages.
		/// </summary>
		public void ZapiszIdPodpaczek(List<long> identyfikatory)
		{
			if (Podpaczki != null && Podpaczki.Any())
			{
				for (int i = 0; i < Podpaczki.Count; i++)
				{
					Podpaczki[i].IdHistorii = identyfikatory[i];
				}
			}
		}

		/// <summary>
		/// Builds one history package per UPS package, linked through base.ID, which Konwertuj sets
		/// from the ID column.
		/// </summary>
		public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
		{
			List<PodpaczkaHistorii> list = new List<PodpaczkaHistorii>();
			if (Podpaczki != null && Podpaczki.Any())
			{
				foreach (PodpaczkaUps podpaczki in Podpaczki)
				{
					PodpaczkaHistorii podpaczkaHistorii = new PodpaczkaHistorii();
					podpaczkaHistorii.Id = podpaczki.IdHistorii;
					podpaczkaHistorii.IdListu = base.ID;
					podpaczkaHistorii.Numer = podpaczki.NumerPodpaczki;
					podpaczkaHistorii.Typ = podpaczki.KodOpakowania;
					podpaczkaHistorii.Waga = podpaczki.Waga;
					// Dimensions are cast to decimal to fit the history package fields.
					podpaczkaHistorii.Dlugosc = (decimal)podpaczki.Dlugosc;
					podpaczkaHistorii.Szerokosc = (decimal)podpaczki.Szerokosc;
					podpaczkaHistorii.Wysokosc = (decimal)podpaczki.Wysokosc;
					// A declared value is added to the description only when it is positive, as
					// text built from DodatkowePolaPodpaczki.OpisZawartosci, an equals sign, the
					// amount and its currency.
					if (podpaczki.DeklarowanaWartosc > 0m)
					{
						podpaczkaHistorii.DodajOpis($"{DodatkowePolaPodpaczki.OpisZawartosci}={podpaczki.DeklarowanaWartosc} {podpaczki.WalutaDeklarowanejWartosci}");
					}
					list.Add(podpaczkaHistorii);
				}
			}
			return list;
		}

		public decimal GetKwotaPobrania()
		{
			// Returns 0 when no services object is set.
			return Uslugi?.KwotaPobrania ?? 0m;
		}

		public string GetAdresOdbiorcy()
		{
			// Delegates to the recipient's own address formatting and returns an empty string when
			// there is no recipient.
			return Odbiorca?.GetAdres() ?? string.Empty;
		}

		public string GetOpis()
		{
			return Opis ?? string.Empty;
		}
	}
}
