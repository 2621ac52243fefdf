/*
 * Holds one DHL24 shipment (sender, receiver, neighbour-delivery data, services, parcels, pickup
 * window, amounts) as a change-notifying model and moves it to and from the database.
 * GetInsertQueryList and GetInsertQueryPodpaczki build INSERT text for DHL_LIST and DHL_PACZKA by
 * concatenating escaped values, and Konwertuj reads a DataRow with the same column names back into
 * fresh objects. GetRekordHistorii and GetPodpaczkaHistorii project the shipment into history
 * records. Parcel rows carry IdHistorii, which ZapiszIdPodpaczek fills by index, so it has to run
 * before the parcel INSERT if those ids should be stored. Parcels can also be rebuilt from
 * packaging objects through PaczkaDhlKonwerter.
 */
using DorvaTor.Model.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.Model.HISTORIA.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DHL.KONWERTERY;
using DorvaTor.ModelSTD.OPAKOWANIA;

namespace DorvaTor.Model.PRZEWOZNIK.DHL
{
	[Serializable]
	public class ListDhl24 : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
	{
		private KontrahentDhl24 nadawca;

		private KontrahentDhl24 odbiorca;

		/// <summary>
		/// Neighbour address, written to the SAS_* columns and used when the DoreczenieDoSasiada
		/// service is set.
		/// </summary>
		private DaneSasiadaDhl24 daneSasiada;

		private List<PodpaczkaDhl24> podpaczki;

		private UslugiDhl24 uslugi;

		/// <summary>
		/// Pickup window start is kept as free text and written unchanged into GODZ_ODB_OD, so no
		/// time format is checked here.
		/// </summary>
		private string poczatekZakresuOdbioru;

		private string koniecZakresuOdbioru;

		/// <summary>
		/// Konwertuj sets this to DateTime.MinValue when DATA_ODBIORU is null.
		/// </summary>
		private DateTime dataOdbioru;

		private decimal kwotaPobrania;

		private decimal kwotaUbezpieczenia;

		private string zawartosc;

		private string komentarz;

		private string numerReferencyjny;

		private string mpk;

		/// <summary>
		/// Neither the INSERT builder nor Konwertuj touches this field, so it only lives in memory
		/// or wherever serialization carries it.
		/// </summary>
		private FormatEtykietyDhl formatEtykiety;

		public KontrahentDhl24 Nadawca
		{
			get
			{
				return nadawca;
			}
			set
			{
				// The equality guard raises PropertyChanged only on a real change, so assigning
				// the same value again stays silent.
				if (!object.Equals(nadawca, value))
				{
					nadawca = value;
					NotifyPropertyChanged("Nadawca");
				}
			}
		}

		public KontrahentDhl24 Odbiorca
		{
			get
			{
				return odbiorca;
			}
			set
			{
				if (!object.Equals(odbiorca, value))
				{
					odbiorca = value;
					NotifyPropertyChanged("Odbiorca");
				}
			}
		}

		public DaneSasiadaDhl24 DaneSasiada
		{
			get
			{
				return daneSasiada;
			}
			set
			{
				if (!object.Equals(daneSasiada, value))
				{
					daneSasiada = value;
					NotifyPropertyChanged("DaneSasiada");
				}
			}
		}

		public List<PodpaczkaDhl24> Podpaczki
		{
			get
			{
				return podpaczki;
			}
			set
			{
				// object.Equals on a List compares references, so adding or removing items in the
				// current list never raises PropertyChanged; only assigning a different list does.
				if (!object.Equals(podpaczki, value))
				{
					podpaczki = value;
					NotifyPropertyChanged("Podpaczki");
				}
			}
		}

		public UslugiDhl24 Uslugi
		{
			get
			{
				return uslugi;
			}
			set
			{
				if (!object.Equals(uslugi, value))
				{
					uslugi = value;
					NotifyPropertyChanged("Uslugi");
				}
			}
		}

		public string PoczatekZakresuOdbioru
		{
			get
			{
				return poczatekZakresuOdbioru;
			}
			set
			{
				if (!string.Equals(poczatekZakresuOdbioru, value, StringComparison.Ordinal))
				{
					poczatekZakresuOdbioru = value;
					NotifyPropertyChanged("PoczatekZakresuOdbioru");
				}
			}
		}

		public string KoniecZakresuOdbioru
		{
			get
			{
				return koniecZakresuOdbioru;
			}
			set
			{
				if (!string.Equals(koniecZakresuOdbioru, value, StringComparison.Ordinal))
				{
					koniecZakresuOdbioru = value;
					NotifyPropertyChanged("KoniecZakresuOdbioru");
				}
			}
		}

		public DateTime DataOdbioru
		{
			get
			{
				return dataOdbioru;
			}
			set
			{
				if (!DateTime.Equals(dataOdbioru, value))
				{
					dataOdbioru = value;
					NotifyPropertyChanged("DataOdbioru");
				}
			}
		}

		public decimal KwotaPobrania
		{
			get
			{
				return kwotaPobrania;
			}
			set
			{
				if (!decimal.Equals(kwotaPobrania, value))
				{
					kwotaPobrania = value;
					NotifyPropertyChanged("KwotaPobrania");
				}
			}
		}

		public decimal KwotaUbezpieczenia
		{
			get
			{
				return kwotaUbezpieczenia;
			}
			set
			{
				if (!decimal.Equals(kwotaUbezpieczenia, value))
				{
					kwotaUbezpieczenia = value;
					NotifyPropertyChanged("KwotaUbezpieczenia");
				}
			}
		}

		public string Zawartosc
		{
			get
			{
				return zawartosc;
			}
			set
			{
				if (!string.Equals(zawartosc, value, StringComparison.Ordinal))
				{
					zawartosc = value;
					NotifyPropertyChanged("Zawartosc");
				}
			}
		}

		public string Komentarz
		{
			get
			{
				return komentarz;
			}
			set
			{
				if (!string.Equals(komentarz, value, StringComparison.Ordinal))
				{
					komentarz = value;
					NotifyPropertyChanged("Komentarz");
				}
			}
		}

		public string NumerReferencyjny
		{
			get
			{
				return numerReferencyjny;
			}
			set
			{
				if (!string.Equals(numerReferencyjny, value, StringComparison.Ordinal))
				{
					numerReferencyjny = value;
					NotifyPropertyChanged("NumerReferencyjny");
				}
			}
		}

		public string Mpk
		{
			get
			{
				return mpk;
			}
			set
			{
				if (!string.Equals(mpk, value, StringComparison.Ordinal))
				{
					mpk = value;
					NotifyPropertyChanged("Mpk");
				}
			}
		}

		public FormatEtykietyDhl FormatEtykiety
		{
			get
			{
				return formatEtykiety;
			}
			set
			{
				if (formatEtykiety != value)
				{
					formatEtykiety = value;
					NotifyPropertyChanged("FormatEtykiety");
				}
			}
		}

		public ListDhl24()
			: base()
		{
			// Every reference member starts non-null because GetInsertQueryList reads
			// Uslugi.TypUslugiPrzewozowej and the Convert.ToInt16 service flags, and
			// GetRekordHistorii reads Odbiorca, without null checks. These assignments go through
			// the setters and raise notifications during construction.
			Podpaczki = new List<PodpaczkaDhl24>();
			Nadawca = new KontrahentDhl24();
			Odbiorca = new KontrahentDhl24();
			DaneSasiada = new DaneSasiadaDhl24();
			Uslugi = new UslugiDhl24();
		}

		/// <summary>
		/// Produces one INSERT for DHL_LIST whose VALUES must stay in the same order as the column
		/// list. Each value goes on its own line, and the line breaks act as SQL whitespace. Text
		/// values go through Escape inside single quotes, and null sender, receiver or neighbour
		/// parts become empty strings.
		/// </summary>
		public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine("INSERT INTO DHL_LIST (ID, NUMER_LP, REFERENCJA, DATA_ODBIORU, GODZ_ODB_OD, GODZ_ODB_DO, POBRANIE, UBEZPIECZENIE, ZAWARTOSC, NAD_NAZWA, NAD_KOD_POCZTOWY, NAD_MIASTO, NAD_NR_DOM, NAD_NR_LOKAL, NAD_NAZWISKO, NAD_EMAIL, NAD_TELEFON, ODB_NAZWA, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, ODB_NR_DOM, ODB_NR_LOKAL, ODB_NAZWISKO, ODB_EMAIL, ODB_TELEFON, USL_PREAWIZO, USL_TYP, USL_INF_PRZED_DOR, USL_POTW_DOR, NAD_ULICA, KOMENTARZ, MPK, NAD_KOD_KRAJU, SAS_NAZWA, SAS_KOD_POCZTOWY, SAS_MIASTO, SAS_ULICA, SAS_NR_DOM, SAS_NR_LOKAL, SAS_TELEFON, SAS_EMAIL, USL_ZWROT_DOK, USL_ZWROT_DOK_NAZWA, USL_DOR_DO_SAS, USL_DOR_W_SOB, USL_NAD_W_SOB, USL_ODB_WLASNY) VALUES(");
			stringBuilder.AppendLine($"{id},");
			stringBuilder.AppendLine("'" + Escape(base.NumerListu) + "',");
			stringBuilder.AppendLine("'" + Escape(NumerReferencyjny) + "',");
			// The date uses the caller's format and culture. Konwertuj later reads it back with
			// DateTime.Parse in the same culture.
			stringBuilder.AppendLine("'" + DataOdbioru.ToString(formatDaty, kultura) + "',");
			stringBuilder.AppendLine("'" + Escape(PoczatekZakresuOdbioru) + "',");
			stringBuilder.AppendLine("'" + Escape(KoniecZakresuOdbioru) + "',");
			// The amount is rounded to two decimals with kultura's separator. For example, 3
			// becomes "3.00" under the invariant culture, so the caller's culture decides what the
			// SQL text contains.
			stringBuilder.AppendLine(string.Format(kultura, "{0:0.00}, ", KwotaPobrania));
			stringBuilder.AppendLine(string.Format(kultura, "{0:0.00}, ", KwotaUbezpieczenia));
			stringBuilder.AppendLine("'" + Escape(Zawartosc) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Nazwa ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.KodPocztowy ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Miasto ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.NumerDomu ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.NumerLokalu ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Nazwisko ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Email ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Telefon ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Nazwa ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.KodKraju ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.KodPocztowy ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Miasto ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Ulica ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.NumerDomu ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.NumerLokalu ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Nazwisko ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Email ?? string.Empty) + "',");
			stringBuilder.AppendLine("'" + Escape(Odbiorca?.Telefon ?? string.Empty) + "',");
			// Booleans are written as quoted '0' or '1', and Konwertuj treats only the text "1" as
			// true.
			stringBuilder.AppendLine($"'{Convert.ToInt32(Uslugi?.Preawizacja ?? false)}',");
			// The service type enum is stored as its integer value, and Konwertuj casts that
			// integer back.
			stringBuilder.AppendLine($"'{(int)Uslugi.TypUslugiPrzewozowej}',");
			stringBuilder.AppendLine($"'{Convert.ToInt32(Uslugi?.InformacjaPrzedDoreczeniem ?? false)}',");
			stringBuilder.AppendLine($"'{Convert.ToInt32(Uslugi?.PotwierdzenieDoreczenia ?? false)}',");
			// The sender's street is placed here, not with the other sender fields, because
			// NAD_ULICA comes after USL_POTW_DOR in the column list.
			stringBuilder.AppendLine("'" + Escape(Nadawca?.Ulica ?? string.Empty) + "', ");
			// Comment and cost centre go through the Escape overload that takes a length, with 255
			// and 50 as the limits.
			stringBuilder.AppendLine("'" + Escape(Komentarz, 255) + "' ,");
			stringBuilder.AppendLine("'" + Escape(Mpk, 50) + "', ");
			stringBuilder.AppendLine("'" + Escape(Nadawca?.KodKraju ?? string.Empty) + "', ");
			// Each neighbour field passes its own length limit to Escape, ranging from 10 for the
			// postcode to 255 for the street and email.
			stringBuilder.AppendLine("'" + Escape(DaneSasiada?.Nazwa ?? string.Empty, 200) + "',");
			stringBuilder.AppendLine("'" + Escape(DaneSasiada?.KodPocztowy ?? string.Empty, 10) + "',");
			stringBuilder.AppendLine("'" + Escape(DaneSasiada?.Miejscowosc ?? string.Empty, 200) + "',");
			stringBuilder.AppendLine("'" + Escape(DaneSasiada?.Ulica ?? string.Empty, 255) + "',");
			stringBuilder.AppendLine("'" + Escape(DaneSasiada?.NumerDomu ?? string.Empty, 50) + "',");
			stringBuilder.AppendLine("'" + Escape(DaneSasiada?.NumerLokalu ?? string.Empty, 50) + "',");
			stringBuilder.AppendLine("'" + Escape(DaneSasiada?.Telefon ?? string.Empty, 80) + "',");
			stringBuilder.AppendLine("'" + Escape(DaneSasiada?.Email ?? string.Empty, 255) + "',");
			// Convert.ToInt16 on a bool yields 0 or 1, giving the same '0'/'1' form as the
			// Convert.ToInt32 flags above.
			stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi.ZwrotDokumentow)}',");
			stringBuilder.AppendLine("'" + Escape(Uslugi?.ZwrotDokumentowNazwa ?? string.Empty, 100) + "',");
			stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi.DoreczenieDoSasiada)}',");
			stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi.DoreczenieWSobote)}',");
			stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi.NadanieWSobote)}',");
			stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi.OdbiorWlasny)}' );");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Emits one INSERT per parcel, each ending in a semicolon and joined into one string. An
		/// empty parcel list returns an empty string, and a null list throws.
		/// </summary>
		public string GetInsertQueryPodpaczki(int idListu, CultureInfo kultura, string formatDaty)
		{
			StringBuilder stringBuilder = new StringBuilder();
			foreach (PodpaczkaDhl24 podpaczki in Podpaczki)
			{
				stringBuilder.AppendLine("INSERT INTO DHL_PACZKA(ID, LIST_ID, LICZBA_OPAKOWAN, NUMER_PP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, NIESTANDARD, TYP, ID_LIST_PACZKA) VALUES( ");
				// The row ID comes from the database generator GEN_DHL_PACZKA_ID, advanced by 1
				// for each row.
				stringBuilder.AppendLine("gen_id(GEN_DHL_PACZKA_ID,1),");
				stringBuilder.AppendLine($"{idListu},");
				stringBuilder.AppendLine($"{podpaczki.Liczba},");
				stringBuilder.AppendLine("'" + Escape(podpaczki.Numer ?? string.Empty) + "',");
				// These numbers are interpolated with the current thread culture, not kultura, so
				// their decimal separator follows the running thread.
				stringBuilder.AppendLine($"{podpaczki.Waga},");
				stringBuilder.AppendLine($"{podpaczki.Dlugosc},");
				stringBuilder.AppendLine($"{podpaczki.Szerokosc},");
				stringBuilder.AppendLine($"{podpaczki.Wysokosc},");
				stringBuilder.AppendLine($"'{Convert.ToInt32(podpaczki.CzyNiestandard)}',");
				stringBuilder.AppendLine($"{(int)podpaczki.Typ},");
				// ID_LIST_PACZKA takes IdHistorii, which is zero or stale unless ZapiszIdPodpaczek
				// ran first.
				stringBuilder.AppendLine($"{podpaczki.IdHistorii} );");
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Copies amounts, contents, comment, parcel totals and receiver address into a new history
		/// record. sloKraje turns the receiver's country code into a country name. The NIP and
		/// first name are always blank, and the record is always marked as a company.
		/// </summary>
		public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
		{
			RekordHistorii rekordHistorii = new RekordHistorii();
			rekordHistorii.ZapiszDaneZrodla(this);
			rekordHistorii.CzyIgnorowany = false;
			rekordHistorii.KwotaPobrania = KwotaPobrania;
			rekordHistorii.KwotaUbezpieczenia = KwotaUbezpieczenia;
			rekordHistorii.OpisZawartosci = Zawartosc;
			rekordHistorii.Uwagi = Komentarz;
			rekordHistorii.LiczbaPaczek = Podpaczki?.Count ?? 0;
			// Total weight is the sum of the parcel weights, for example 2.5 and 1.5 give 4.0. A
			// null list gives 0.
			rekordHistorii.WagaPaczek = Podpaczki?.Sum((PodpaczkaDhl24 x) => x.Waga) ?? 0;
			// Odbiorca is used directly here, so a null receiver throws NullReferenceException.
			rekordHistorii.NazwaOdbiorcy = Odbiorca.Nazwa;
			rekordHistorii.NumerNIPOdbiorcy = string.Empty;
			rekordHistorii.ImieOdbiorcy = string.Empty;
			rekordHistorii.NazwiskoOdbiorcy = Odbiorca.Nazwisko;
			rekordHistorii.KodKrajuOdbiorcy = Odbiorca.KodKraju;
			rekordHistorii.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.KodKraju);
			rekordHistorii.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
			rekordHistorii.MiastoOdbiorcy = Odbiorca.Miasto;
			rekordHistorii.UlicaOdbiorcy = Odbiorca.Ulica;
			rekordHistorii.NumerDomuOdbiorcy = Odbiorca.NumerDomu;
			rekordHistorii.NumerLokaluOdbiorcy = Odbiorca.NumerLokalu;
			rekordHistorii.EmailOdbiorcy = Odbiorca.Email;
			rekordHistorii.TelefonOdbiorcy = Odbiorca.Telefon;
			rekordHistorii.CzyFirma = true;
			return rekordHistorii;
		}

		public int GetLiczbaPodpaczek()
		{
			return Podpaczki?.Count ?? 0;
		}

		/// <summary>
		/// Pairs ids with parcels by position: with three parcels and ids [10, 11, 12], parcel 0
		/// gets 10 and parcel 2 gets 12. Extra ids are ignored, fewer ids than parcels throws
		/// ArgumentOutOfRangeException, and a null or empty parcel list does nothing.
		/// </summary>
		public void ZapiszIdPodpaczek(List<long> identyfikatory)
		{
			if (Podpaczki?.Any() ?? false)
			{
				for (int i = 0; i < Podpaczki.Count; i++)
				{
					Podpaczki[i].IdHistorii = identyfikatory[i];
				}
			}
		}

		public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
		{
			List<PodpaczkaHistorii> list = new List<PodpaczkaHistorii>();
			if (Podpaczki != null && Podpaczki.Any())
			{
				foreach (PodpaczkaDhl24 podpaczki in Podpaczki)
				{
					PodpaczkaHistorii podpaczkaHistorii = new PodpaczkaHistorii();
					podpaczkaHistorii.IdListu = podpaczki.IdListu;
					podpaczkaHistorii.Id = podpaczki.IdHistorii;
					podpaczkaHistorii.Dlugosc = podpaczki.Dlugosc;
					podpaczkaHistorii.Szerokosc = podpaczki.Szerokosc;
					podpaczkaHistorii.Wysokosc = podpaczki.Wysokosc;
					podpaczkaHistorii.Waga = podpaczki.Waga;
					// The history keeps the type's enum name as text, while the DHL_PACZKA INSERT
					// stores its integer.
					podpaczkaHistorii.Typ = podpaczki.Typ.ToString();
					podpaczkaHistorii.Numer = podpaczki.Numer;
					// The Niestandard marker is added only for non-standard parcels, while the
					// package count is always added as "name=value". For example, three packages
					// give "LiczbaOpakowan=3".
					if (podpaczki.CzyNiestandard)
					{
						podpaczkaHistorii.DodajOpis(DodatkowePolaPodpaczki.Niestandard.ToString());
					}
					podpaczkaHistorii.DodajOpis($"{DodatkowePolaPodpaczki.LiczbaOpakowan.ToString()}={podpaczki.Liczba}");
					list.Add(podpaczkaHistorii);
				}
			}
			return list;
		}

		/// <summary>
		/// Rebuilds sender, receiver, neighbour data and services as new objects, so references
		/// held elsewhere to the old ones are not updated. NumerListu, parcels and FormatEtykiety
		/// are left as they are.
		/// </summary>
		public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
		{
			// A null ID column makes Convert.ToInt32 throw, unlike the date and amounts below,
			// which have DBNull fallbacks.
			base.ID = Convert.ToInt32(dr["ID"]);
			Nadawca = new KontrahentDhl24();
			// DBNull.ToString() returns an empty string, so null text columns arrive as "" and not
			// as null.
			Nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
			Nadawca.KodKraju = dr["NAD_KOD_KRAJU"].ToString();
			Nadawca.KodPocztowy = dr["NAD_KOD_POCZTOWY"].ToString();
			Nadawca.Miasto = dr["NAD_MIASTO"].ToString();
			Nadawca.Ulica = dr["NAD_ULICA"].ToString();
			Nadawca.NumerDomu = dr["NAD_NR_DOM"].ToString();
			Nadawca.NumerLokalu = dr["NAD_NR_LOKAL"].ToString();
			Nadawca.Nazwisko = dr["NAD_NAZWISKO"].ToString();
			Nadawca.Email = dr["NAD_EMAIL"].ToString();
			Nadawca.Telefon = dr["NAD_TELEFON"].ToString();
			Odbiorca = new KontrahentDhl24();
			Odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
			Odbiorca.KodKraju = dr["ODB_KRAJ"].ToString();
			Odbiorca.KodPocztowy = dr["ODB_KOD_POCZTOWY"].ToString();
			Odbiorca.Miasto = dr["ODB_MIASTO"].ToString();
			Odbiorca.Ulica = dr["ODB_ULICA"].ToString();
			Odbiorca.NumerDomu = dr["ODB_NR_DOM"].ToString();
			Odbiorca.NumerLokalu = dr["ODB_NR_LOKAL"].ToString();
			Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
			Odbiorca.Email = dr["ODB_EMAIL"].ToString();
			Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();
			DaneSasiada = new DaneSasiadaDhl24();
			DaneSasiada.Nazwa = dr["SAS_NAZWA"].ToString();
			DaneSasiada.KodPocztowy = dr["SAS_KOD_POCZTOWY"].ToString();
			DaneSasiada.Miejscowosc = dr["SAS_MIASTO"].ToString();
			DaneSasiada.Ulica = dr["SAS_ULICA"].ToString();
			DaneSasiada.NumerDomu = dr["SAS_NR_DOM"].ToString();
			DaneSasiada.NumerLokalu = dr["SAS_NR_LOKAL"].ToString();
			DaneSasiada.Email = dr["SAS_EMAIL"].ToString();
			DaneSasiada.Telefon = dr["SAS_TELEFON"].ToString();
			Uslugi = new UslugiDhl24();
			Uslugi.Preawizacja = dr["USL_PREAWIZO"].ToString() == "1";
			// The type is parsed from text, so a null USL_TYP becomes "" and Convert.ToInt32
			// throws FormatException.
			Uslugi.TypUslugiPrzewozowej = (TypUslugiDhl24)Convert.ToInt32(dr["USL_TYP"].ToString());
			Uslugi.InformacjaPrzedDoreczeniem = dr["USL_INF_PRZED_DOR"].ToString() == "1";
			Uslugi.PotwierdzenieDoreczenia = dr["USL_POTW_DOR"].ToString() == "1";
			Uslugi.ZwrotDokumentow = dr["USL_ZWROT_DOK"].ToString() == "1";
			Uslugi.ZwrotDokumentowNazwa = dr["USL_ZWROT_DOK_NAZWA"].ToString();
			Uslugi.DoreczenieDoSasiada = dr["USL_DOR_DO_SAS"].ToString() == "1";
			Uslugi.DoreczenieWSobote = dr["USL_DOR_W_SOB"].ToString() == "1";
			Uslugi.NadanieWSobote = dr["USL_NAD_W_SOB"].ToString() == "1";
			Uslugi.OdbiorWlasny = dr["USL_ODB_WLASNY"].ToString() == "1";
			PoczatekZakresuOdbioru = dr["GODZ_ODB_OD"].ToString();
			KoniecZakresuOdbioru = dr["GODZ_ODB_DO"].ToString();
			// The value is re-parsed from its string form with kultura, so it depends on how the
			// data provider renders the column as text. A null column gives DateTime.MinValue.
			DataOdbioru = ((dr["DATA_ODBIORU"] != DBNull.Value) ? DateTime.Parse(dr["DATA_ODBIORU"].ToString(), kultura) : DateTime.MinValue);
			// A null amount becomes zero. Any other value goes through Convert.ToDecimal.
			KwotaPobrania = ((!(dr["POBRANIE"] != DBNull.Value)) ? decimal.Zero : Convert.ToDecimal(dr["POBRANIE"]));
			KwotaUbezpieczenia = ((!(dr["UBEZPIECZENIE"] != DBNull.Value)) ? decimal.Zero : Convert.ToDecimal(dr["UBEZPIECZENIE"]));
			Zawartosc = dr["ZAWARTOSC"].ToString();
			NumerReferencyjny = dr["REFERENCJA"].ToString();
			Komentarz = dr["KOMENTARZ"].ToString();
			Mpk = dr["MPK"].ToString();
		}

		/// <summary>
		/// Stores the caller's list reference itself, so later changes the caller makes to that
		/// list show up in this shipment.
		/// </summary>
		public void SetPaczki(List<PodpaczkaDhl24> paczkiDoListu)
		{
			Podpaczki = paczkiDoListu;
		}

		/// <summary>
		/// Throws away the current parcels, including any IdHistorii already assigned, and builds
		/// one parcel per packaging item in order. An empty input leaves an empty list.
		/// </summary>
		public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania)
		{
			Podpaczki = new List<PodpaczkaDhl24>();
			foreach (Opakowanie opakowanie in opakowania)
			{
				DodajPaczkeZOpakowania(opakowanie);
			}
		}

		/// <summary>
		/// Appends to the current list, so Podpaczki must not be null. This can only happen after
		/// SetPaczki(null). Adding does not raise PropertyChanged because the list reference stays
		/// the same.
		/// </summary>
		public void DodajPaczkeZOpakowania(Opakowanie opakowanie)
		{
			PodpaczkaDhl24 podpaczkaDhl = PaczkaDhlKonwerter.Konwertuj(opakowanie);
			Podpaczki.Add(podpaczkaDhl);
		}
	}
}
