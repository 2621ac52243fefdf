/*
 * Holds one international postal shipment (sender, recipient, goods items, weight, declared value,
 * cash-on-delivery amount and delivery options) and turns it into SQL text for storage and into a
 * history record. Every property setter compares the new value with the stored one and raises the
 * inherited change notification only when they differ, so a no-op assignment fires no event.
 * GetInsertQueryList and GetRekordHistorii read the nested sender, recipient and address objects
 * that the constructor creates, so these must stay non-null. The sub-package members return empty
 * results, so the SQL holds one list row plus one row per goods item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Management;
using System.Text;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT
{
	[Serializable]
	public class ListPostInt:RekordNadaniaBase, IZapytanieHistorii
		, IListPostIntWspolneDane
	{
		private string numerZamowienia;
		private string numerPaczkiKlienta;
		private string numerTrackingu;
		private NadawcaPostInt nadawca;
		private TypDostawyPostInt typDostawy;
		private OdbiorcaPostInt odbiorca;
		private string uwagi;
		private decimal waga;
		private int miejsc;
		private decimal wartosc;
		private string wartoscWaluta;
		private decimal kwotaPobrania;
		private string walutaPobrania;
		private TypZwrotuPostInt typZwrotu;
		private RodzajDoreczeniaPostInt rodzajDoreczenia;
		private string dispatchId;
		private string dispatchNumer;
		private string registerNumer;
		private List<PozycjaPostInt> pozycje;

		/// <summary>
		/// Creates the sender, recipient and an empty item list up front because GetInsertQueryList
		/// and GetRekordHistorii dereference Nadawca.Adres, Odbiorca.Adres and Pozycje without null
		/// checks; assigning null to any of them later makes those methods throw
		/// NullReferenceException.
		/// </summary>
		public ListPostInt()
		{
			Nadawca = new NadawcaPostInt();
			Odbiorca = new OdbiorcaPostInt();
			Pozycje = new List<PozycjaPostInt>();
		}

		public string NumerZamowienia
		{
			get { return numerZamowienia; }
			set
			{
				// The comparison is ordinal, so a change in letter case alone counts as a new
				// value and fires the event, while assigning null over null does not.
				if (string.Equals(numerZamowienia, value, StringComparison.Ordinal))
				{
					return;
				}
				numerZamowienia = value;
				OnPropertyChanged(EventArgsCache.NumerZamowienia);
			}
		}
		public string NumerPaczkiKlienta
		{
			get { return numerPaczkiKlienta; }
			set
			{
				if (string.Equals(numerPaczkiKlienta, value, StringComparison.Ordinal))
				{
					return;
				}
				numerPaczkiKlienta = value;
				OnPropertyChanged(EventArgsCache.NumerPaczkiKlienta);
			}
		}
		public string NumerTrackingu
		{
			get { return numerTrackingu; }
			set
			{
				if (string.Equals(numerTrackingu, value, StringComparison.Ordinal))
				{
					return;
				}
				numerTrackingu = value;
				OnPropertyChanged(EventArgsCache.NumerTrackingu);
			}
		}
		public NadawcaPostInt Nadawca
		{
			get { return nadawca; }
			set
			{
				// Static object.Equals accepts null on either side; NadawcaPostInt does not
				// override Equals, so this is a reference check, and edits made inside the current
				// sender object raise only the sender's own PropertyChanged, not this one.
				if (Equals(nadawca, value))
				{
					return;
				}
				nadawca = value;
				OnPropertyChanged(EventArgsCache.Nadawca);
			}
		}
		public TypDostawyPostInt TypDostawy
		{
			get { return typDostawy; }
			set
			{
				if (typDostawy == value)
				{
					return;
				}
				typDostawy = value;
				OnPropertyChanged(EventArgsCache.TypDostawy);
			}
		}
		public OdbiorcaPostInt Odbiorca
		{
			get { return odbiorca; }
			set
			{
				if (Equals(odbiorca, value))
				{
					return;
				}
				odbiorca = value;
				OnPropertyChanged(EventArgsCache.Odbiorca);
			}
		}
		public string Uwagi
		{
			get { return uwagi; }
			set
			{
				if (string.Equals(uwagi, value, StringComparison.Ordinal))
				{
					return;
				}
				uwagi = value;
				OnPropertyChanged(EventArgsCache.Uwagi);
			}
		}
		public decimal Waga
		{
			get { return waga; }
			set
			{
				// decimal.Equals compares numeric value, so assigning 1.50 over 1.5 counts as no
				// change and raises no event.
				if (decimal.Equals(waga, value))
				{
					return;
				}
				waga = value;
				OnPropertyChanged(EventArgsCache.Waga);
			}
		}
		public int Miejsc
		{
			get { return miejsc; }
			set
			{
				if (miejsc == value)
				{
					return;
				}
				miejsc = value;
				OnPropertyChanged(EventArgsCache.Miejsc);
			}
		}
		public decimal Wartosc
		{
			get { return wartosc; }
			set
			{
				if (decimal.Equals(wartosc, value))
				{
					return;
				}
				wartosc = value;
				OnPropertyChanged(EventArgsCache.Wartosc);
			}
		}
		public string WartoscWaluta
		{
			get { return wartoscWaluta; }
			set
			{
				if (string.Equals(wartoscWaluta, value, StringComparison.Ordinal))
				{
					return;
				}
				wartoscWaluta = value;
				OnPropertyChanged(EventArgsCache.WartoscWaluta);
			}
		}
		public decimal KwotaPobrania
		{
			get { return kwotaPobrania; }
			set
			{
				if (decimal.Equals(kwotaPobrania, value))
				{
					return;
				}
				kwotaPobrania = value;
				OnPropertyChanged(EventArgsCache.KwotaPobrania);
			}
		}
		public string WalutaPobrania
		{
			get { return walutaPobrania; }
			set
			{
				if (string.Equals(walutaPobrania, value, StringComparison.Ordinal))
				{
					return;
				}
				walutaPobrania = value;
				OnPropertyChanged(EventArgsCache.WalutaPobrania);
			}
		}
		public TypZwrotuPostInt TypZwrotu
		{
			get { return typZwrotu; }
			set
			{
				if (typZwrotu == value)
				{
					return;
				}
				typZwrotu = value;
				OnPropertyChanged(EventArgsCache.TypZwrotu);
			}
		}
		public RodzajDoreczeniaPostInt RodzajDoreczenia
		{
			get { return rodzajDoreczenia; }
			set
			{
				if (rodzajDoreczenia == value)
				{
					return;
				}
				rodzajDoreczenia = value;
				OnPropertyChanged(EventArgsCache.RodzajDoreczenia);
			}
		}

		public string DispatchId
		{
			get { return dispatchId; }
			set
			{
				if (string.Equals(dispatchId, value, StringComparison.Ordinal))
				{
					return;
				}
				dispatchId = value;
				OnPropertyChanged(EventArgsCache.DispatchId);
			}
		}

		public string DispatchNumer
		{
			get { return dispatchNumer; }
			set
			{
				if (string.Equals(dispatchNumer, value, StringComparison.Ordinal))
				{
					return;
				}
				dispatchNumer = value;
				OnPropertyChanged(EventArgsCache.DispatchNumer);
			}
		}

		public string RegisterNumer
		{
			get { return registerNumer; }
			set
			{
				if (string.Equals(registerNumer, value, StringComparison.Ordinal))
				{
					return;
				}
				registerNumer = value;
				OnPropertyChanged(EventArgsCache.RegisterNumer);
			}
		}

		public List<PozycjaPostInt> Pozycje
		{
			get { return pozycje; }
			set
			{
				// List equality is by reference: adding or removing items in the existing list
				// raises nothing here, only assigning a different list instance does.
				if (Equals(pozycje, value))
				{
					return;
				}
				pozycje = value;
				OnPropertyChanged(EventArgsCache.Pozycje);
			}
		}

		/// <summary>
		/// Builds a multi-statement SQL script: one INSERT into POST_INT_LIST whose values must
		/// follow the column list in exactly the same order, then one INSERT into POST_INT_TOWAR
		/// per item. The caller's id becomes both the list row's ID and every item's ID_LIST, which
		/// links the rows. Adding a column means adding its value line at the matching position,
		/// since values are matched only by position.
		/// </summary>
		public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
		{
			StringBuilder bl = new StringBuilder();
			bl.AppendLine(
				"INSERT INTO POST_INT_LIST (ID, NUMER_ZAMOWIENIA, NUMER_PACZKI, NUMER_TRACKINGU, NAD_NAZWA, NAD_REF, NAD_TELEFON, NAD_EMAIL, NAD_KRAJ, NAD_OBSZAR_ID, NAD_OBSZAR, NAD_DYSTRYKT, NAD_MIASTO_ID, NAD_MIASTO, NAD_ULICA_ID, NAD_ULICA, NAD_ULICA_TYP, NAD_NUMER_DOMU, NAD_NUMER_LOKALU, NAD_KOD_POCZTOWY, NAD_ODDZIAL_ID, NAD_ODDZIAL, NAD_ODDZIAL_NUMER, ODB_NAZWA, ODB_TYP, ODB_TELEFON, ODB_EMAIL, ODB_KRAJ, ODB_OBSZAR_ID, ODB_OBSZAR, ODB_DYSTRYKT, ODB_MIASTO_ID, ODB_MIASTO, ODB_ULICA_ID, ODB_ULICA, ODB_ULICA_TYP, ODB_NUMER_DOMU, ODB_NUMER_LOKALU, ODB_KOD_POCZTOWY, ODB_ODDZIAL_ID, ODB_ODDZIAL, ODB_ODDZIAL_NUMER, TYP_DOSTAWY, UWAGI, WAGA, MIEJSC, WARTOSC, WARTOSC_WALUTA, COD, COD_WALUTA, TYP_ZWROTU, RODZ_DOR) \n            VALUES ( ");
			// The id is written as a bare number without quotes, unlike the text columns that
			// follow.
			bl.AppendLine(string.Format("{0},", id));

			// Each text value goes through the inherited Escape together with a per-field length
			// limit, is wrapped in single quotes and is followed by a comma.
			bl.AppendLine("'" + Escape(NumerZamowienia , 255 )+ "',");
			bl.AppendLine("'" + Escape(NumerPaczkiKlienta , 255 )+ "',");
			bl.AppendLine("'" + Escape(NumerTrackingu , 255 )+ "',");

			bl.AppendLine("'" + Escape(Nadawca.Nazwa , 255 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.NumerReferencyjny , 100 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Telefon,50 )+"',");
			bl.AppendLine("'" + Escape(Nadawca.Email , 255 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.KodKraju , 5 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.ObszarId , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.Obszar , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.Dystrykt , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.MiastoId , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.Miasto , 200 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.UlicaId , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.Ulica , 255 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.TypUlicy , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.NumerDomu , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.NumerLokalu , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.KodPocztowy , 20 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.OoddzialId , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.Oddzial , 50 )+ "',");
			bl.AppendLine("'" + Escape(Nadawca.Adres.OddzialNumer , 50 )+ "',");

			bl.AppendLine("'" + Escape(Odbiorca.Nazwa , 255 )+ "',");
			// Enum values are written unquoted as their short numeric code; for example, a member
			// whose value is 2 is written as 2, in this line.
			bl.AppendLine(string.Format("{0},", (short) Odbiorca.Typ));
			bl.AppendLine("'" + Escape(Odbiorca.Telefon , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Email , 255 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.KodKraju , 5 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.ObszarId , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.Obszar , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.Dystrykt , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.MiastoId , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.Miasto , 200 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.UlicaId , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.Ulica , 255 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.TypUlicy , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.NumerDomu , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.NumerLokalu , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.KodPocztowy , 20 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.OoddzialId , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.Oddzial , 50 )+ "',");
			bl.AppendLine("'" + Escape(Odbiorca.Adres.OddzialNumer , 50 )+ "',");

			bl.AppendLine(string.Format("{0},", (short) TypDostawy));

			bl.AppendLine("'" + Escape(Uwagi , 255 )+ "',");
			// Decimals are formatted with exactly two decimals using kultura; for example, with
			// the invariant culture a Waga of 2.5 is written as 2.50, and 3.456 as 3.46, while the
			// decimal separator comes from kultura.
			bl.AppendLine(string.Format(kultura, "{0:0.00},", Waga));
			bl.AppendLine(string.Format("{0},", Miejsc));
			bl.AppendLine(string.Format(kultura, "{0:0.00},", Wartosc));
			bl.AppendLine("'" + Escape(WartoscWaluta, 3) + "',");
			bl.AppendLine(string.Format(kultura, "{0:0.00},", KwotaPobrania));
			bl.AppendLine("'" + Escape(WalutaPobrania, 3) + "',");
			bl.AppendLine(string.Format("{0},", (short)TypZwrotu));
			// The last value closes the statement with );, so each item insert appended after it
			// stands as a separate statement in the same text.
			bl.AppendLine(string.Format("{0} );", (short)RodzajDoreczenia));


			// With an empty Pozycje the script holds only the list insert; if Pozycje was set to
			// null, the loop throws here.
			foreach (PozycjaPostInt pozycja in Pozycje)
			{
				bl.AppendLine(
					" INSERT INTO POST_INT_TOWAR (ID, ID_LIST, NAZWA, MARKA, UWAGI, WARTOSC, WARTOSC_WALUTA, WAGA, LICZBA) \n                     VALUES (");
				// The item's own ID comes from the database generator GEN_POST_INT_TOWAR_ID,
				// advanced by 1 for each row (Firebird gen_id syntax), while ID_LIST repeats the
				// caller's id.
				bl.AppendLine("gen_id(GEN_POST_INT_TOWAR_ID, 1),");
				bl.AppendLine(string.Format("{0},", id));
				bl.AppendLine("'" + Escape(pozycja.Nazwa ,255 )+ "',");
				bl.AppendLine("'" + Escape(pozycja.Marka , 255 )+ "',");
				bl.AppendLine("'" + Escape(pozycja.Uwagi , 255 )+ "',");
				bl.AppendLine(string.Format(kultura, "{0:0.00},", pozycja.Wartosc));
				bl.AppendLine("'" + Escape(pozycja.WartoscWaluta , 3 )+ "',");
				bl.AppendLine(string.Format(kultura, "{0:0.00},", pozycja.Waga));
				bl.AppendLine(string.Format("{0} );", pozycja.Liczba));
			}

			return bl.ToString();
		}

		public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
		{
			// Returns an empty string, so no sub-package SQL is produced.
			return string.Empty;
		}

		/// <summary>
		/// Copies shipment and recipient data into a new history record after
		/// ZapiszDaneZrodla(this) stores the source data. Fields with no counterpart in this class
		/// (insurance amount, content description, tax number, first and last name) are set to 0 or
		/// empty, and CzyFirma is false whatever Odbiorca.Typ holds.
		/// </summary>
		public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
		{
			RekordHistorii rekord = new RekordHistorii();
			rekord.ZapiszDaneZrodla(this);
			rekord.CzyIgnorowany = false;
			rekord.KwotaPobrania = KwotaPobrania;
			rekord.KwotaUbezpieczenia = 0;
			rekord.OpisZawartosci = string.Empty;
			rekord.Uwagi = Uwagi;
			rekord.LiczbaPaczek = Miejsc;
			rekord.WagaPaczek = Waga;
			rekord.NazwaOdbiorcy = Odbiorca.Nazwa;
			rekord.NumerNIPOdbiorcy = string.Empty;
			rekord.ImieOdbiorcy = string.Empty;
			rekord.NazwiskoOdbiorcy = string.Empty;
			rekord.KodKrajuOdbiorcy = Odbiorca.Adres.KodKraju;
			// The country name comes from sloKraje, looked up by the recipient's country code, so
			// sloKraje must not be null.
			rekord.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.Adres.KodKraju);
			rekord.KodPocztowyOdbiorcy = Odbiorca.Adres.KodPocztowy;
			rekord.MiastoOdbiorcy = Odbiorca.Adres.Miasto;
			rekord.UlicaOdbiorcy = Odbiorca.Adres.Ulica;
			rekord.NumerDomuOdbiorcy = Odbiorca.Adres.NumerDomu;
			rekord.NumerLokaluOdbiorcy = Odbiorca.Adres.NumerLokalu;
			rekord.EmailOdbiorcy = Odbiorca.Email;
			rekord.TelefonOdbiorcy = Odbiorca.Telefon;
			rekord.CzyFirma = false;
			return rekord;
		}

		public int GetLiczbaPodpaczek()
		{
			// Zero, which matches the empty list from GetPodpaczkaHistorii.
			return 0;
		}

		public void ZapiszIdPodpaczek(List<long> identyfikatory)
		{
		}

		public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
		{
			// A new empty list is built on each call, so a caller may change it without affecting
			// later calls.
			return new List<PodpaczkaHistorii>();
		}

		public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
		{
		}
	}
}
