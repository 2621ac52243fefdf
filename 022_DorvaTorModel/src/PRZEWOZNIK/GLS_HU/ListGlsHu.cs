/*
 * Holds the data of one shipment for the GLS_HU_LIST table: contents, parcel count, reference,
 * cash-on-delivery fields, an optional pickup date, a pickup address, a recipient address and a
 * set of service flags. Each property setter stores a value only when it differs from the current
 * one, and only then raises a change notification through the base class. GetInsertQueryList reads
 * all of these, plus the base class export method, and builds one literal SQL INSERT statement.
 * GetRekordHistorii copies a subset of the same data into a history record. The constructor
 * creates both addresses and the services object first, because the insert builder dereferences
 * all three and the history builder dereferences the recipient without null checks. The members
 * for sub-parcels return zero, an empty string or an empty list, so a record of this type never
 * reports sub-parcels.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    /// <summary>
    /// Shipment record that builds its own database insert and history entry. It joins
    /// RekordNadaniaBase, which supplies Escape, the Formatuj helpers, MetodaEksportu and
    /// OnPropertyChanged, with the history-query and shared-data interfaces.
    /// </summary>
    [Serializable]
	public class ListGlsHu : RekordNadaniaBase, IZapytanieHistorii, IListGlsHuWspolneDane
	{
		private int idGls;

		private string zawartosc;

		private int liczbaPaczek;

		private string numerReferencyjny;

		/// <summary>
		/// Starts at zero and is always written to COD_KWOTA, even when no cash on delivery is
		/// wanted.
		/// </summary>
		private decimal kwotaPobrania = 0m;

		private string walutaPobrania;

		private string referencjaPobrania;

		/// <summary>
		/// Switches the pickup date on or off; while it is false, DATA_PODJECIA is written as SQL
		/// null and dataPodjecia is ignored.
		/// </summary>
		private bool czyDataPodjecia = false;

		/// <summary>
		/// Read by the insert only when czyDataPodjecia is true, so its default DateTime value
		/// never reaches the table.
		/// </summary>
		private DateTime dataPodjecia;

		/// <summary>
		/// Source of every NAD_ column in the insert.
		/// </summary>
		private AdresGlsHu adresPodjecia;

		/// <summary>
		/// Source of the ODB_ columns in the insert and of all recipient data in the history
		/// record.
		/// </summary>
		private AdresGlsHu odbiorca;

		/// <summary>
		/// Source of every USL_ column in the insert, and of the insured amount in the history
		/// record.
		/// </summary>
		private UslugiGlsHu uslugi;

		public int IdGls
		{
			get
			{
				return this.idGls;
			}
			set
			{
				if (this.idGls == value)
				{
					return;
				}
				this.idGls = value;
				this.OnPropertyChanged(ArgumentyZmian.IdGls);
			}
		}

		public string Zawartosc
		{
			get
			{
				return this.zawartosc;
			}
			set
			{
				// The comparison is ordinal, so a change of case alone counts as a change and
				// raises the notification.
				if (string.Equals(this.zawartosc, value, StringComparison.Ordinal))
				{
					return;
				}
				this.zawartosc = value;
				this.OnPropertyChanged(ArgumentyZmian.Zawartosc);
			}
		}

		public int LiczbaPaczek
		{
			get
			{
				return this.liczbaPaczek;
			}
			set
			{
				if (this.liczbaPaczek == value)
				{
					return;
				}
				this.liczbaPaczek = value;
				this.OnPropertyChanged(ArgumentyZmian.LiczbaPaczek);
			}
		}

		public string NumerReferencyjny
		{
			get
			{
				return this.numerReferencyjny;
			}
			set
			{
				if (string.Equals(this.numerReferencyjny, value, StringComparison.Ordinal))
				{
					return;
				}
				this.numerReferencyjny = value;
				this.OnPropertyChanged(ArgumentyZmian.NumerReferencyjny);
			}
		}

		public decimal KwotaPobrania
		{
			get
			{
				return this.kwotaPobrania;
			}
			set
			{
				// decimal.Equals compares numeric value, so 1.0m and 1.00m count as equal and
				// setting one over the other raises no notification.
				if (decimal.Equals(this.kwotaPobrania, value))
				{
					return;
				}
				this.kwotaPobrania = value;
				this.OnPropertyChanged(ArgumentyZmian.KwotaPobrania);
			}
		}

		public string WalutaPobrania
		{
			get
			{
				return this.walutaPobrania;
			}
			set
			{
				if (string.Equals(this.walutaPobrania, value, StringComparison.Ordinal))
				{
					return;
				}
				this.walutaPobrania = value;
				this.OnPropertyChanged(ArgumentyZmian.WalutaPobrania);
			}
		}

		public string ReferencjaPobrania
		{
			get
			{
				return this.referencjaPobrania;
			}
			set
			{
				if (string.Equals(this.referencjaPobrania, value, StringComparison.Ordinal))
				{
					return;
				}
				this.referencjaPobrania = value;
				this.OnPropertyChanged(ArgumentyZmian.ReferencjaPobrania);
			}
		}

		public bool CzyDataPodjecia
		{
			get
			{
				return this.czyDataPodjecia;
			}
			set
			{
				if (this.czyDataPodjecia == value)
				{
					return;
				}
				this.czyDataPodjecia = value;
				this.OnPropertyChanged(ArgumentyZmian.CzyDataPodjecia);
			}
		}

		public DateTime DataPodjecia
		{
			get
			{
				return this.dataPodjecia;
			}
			set
			{
				if (DateTime.Equals(this.dataPodjecia, value))
				{
					return;
				}
				this.dataPodjecia = value;
				this.OnPropertyChanged(ArgumentyZmian.DataPodjecia);
			}
		}

		public AdresGlsHu AdresPodjecia
		{
			get
			{
				return this.adresPodjecia;
			}
			set
			{
				// object.Equals handles null on either side. When both are non-null, whatever
				// equality AdresGlsHu defines decides whether the notification is raised. The same
				// holds for Odbiorca and Uslugi.
				if (object.Equals(this.adresPodjecia, value))
				{
					return;
				}
				this.adresPodjecia = value;
				this.OnPropertyChanged(ArgumentyZmian.AdresPodjecia);
			}
		}

		public AdresGlsHu Odbiorca
		{
			get
			{
				return this.odbiorca;
			}
			set
			{
				if (object.Equals(this.odbiorca, value))
				{
					return;
				}
				this.odbiorca = value;
				this.OnPropertyChanged(ArgumentyZmian.Odbiorca);
			}
		}

		public UslugiGlsHu Uslugi
		{
			get
			{
				return this.uslugi;
			}
			set
			{
				if (object.Equals(this.uslugi, value))
				{
					return;
				}
				this.uslugi = value;
				this.OnPropertyChanged(ArgumentyZmian.Uslugi);
			}
		}

		public ListGlsHu()
		{
			// These go through the setters. Each field starts as null, and object.Equals(null,
			// instance) is false, so three change notifications are raised during construction.
			this.Uslugi = new UslugiGlsHu();
			this.AdresPodjecia = new AdresGlsHu();
			this.Odbiorca = new AdresGlsHu();
		}

		/// <summary>
		/// Builds the whole INSERT as text, one AppendLine per value. The values must stay in
		/// exactly the order of the column list, so adding or moving a column means changing both
		/// places together. Each text value goes through base.Escape with a per-column number and
		/// is wrapped in single quotes. Numbers go through FormatujLiczba with the given culture
		/// and are left unquoted.
		/// </summary>
		public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine("INSERT INTO GLS_HU_LIST (ID, ZAWARTOSC, LI_PACZEK, REFERENCJA, COD_KWOTA, COD_WALUTA, COD_REFERENCJA, CZY_DATA_POD, DATA_PODJECIA, NAD_NAZWA, NAD_OS_KONT, NAD_EMAIL, NAD_TELEFON, NAD_ULICA, NAD_NR_DOM, NAD_NR_DOM_INFO, NAD_MIASTO, NAD_KOD_POCZTOWY, NAD_KOD_KRAJU, ODB_NAZWA, ODB_OS_KONT, ODB_EMAIL, ODB_TELEFON, ODB_ULICA, ODB_NR_DOM, ODB_NR_DOM_INFO, ODB_MIASTO, ODB_KOD_POCZTOWY, ODB_KOD_KRAJU, USL_FDS, USL_FDS_EMAIL, USL_SM2, USL_SM2_TELEFON, USL_24H, USL_AOS, USL_AOS_OSOBA, USL_CS1, USL_CS1_TELEFON, USL_DDS, USL_DDS_DATA, USL_DPV, USL_DPV_KWOTA, USL_FSS, USL_FSS_TELEFON, USL_INS, USL_INS_KWOTA, USL_PSD, USL_PSD_PUNKT, USL_PSS, USL_SAT, USL_SBS, USL_SDS, USL_SDS_FROM, USL_SDS_TO, USL_SM1, USL_SM1_TEXT, USL_SM1_TELEFON, USL_SZL, USL_SZL_NUMER, USL_T09, USL_T10, USL_T12, USL_TGS, USL_XS, KRAJ, ID_GLS)  VALUES (");
			// The caller supplies the row ID; the record's own IdGls goes into the last column,
			// ID_GLS.
			stringBuilder.AppendLine(string.Format("{0} ,", id));
			stringBuilder.AppendLine("'" + base.Escape(this.Zawartosc, 255) + "', ");
			stringBuilder.AppendLine(string.Format("{0}, ", this.LiczbaPaczek));
			stringBuilder.AppendLine("'" + base.Escape(this.NumerReferencyjny, 255) + "', ");
			stringBuilder.AppendLine(base.FormatujLiczba(this.KwotaPobrania, kultura) + ", ");
			// The {0,3} alignment right-pads to width three, so a two-character value such as "EU"
			// is written as ' EU'.
			stringBuilder.AppendLine(string.Format("'{0,3}', ", base.Escape(this.WalutaPobrania, 3)));
			stringBuilder.AppendLine("'" + base.Escape(this.ReferencjaPobrania, 100) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.CzyDataPodjecia) + "', ");
			// The flag itself is written first as CZY_DATA_POD; only a true flag puts a formatted
			// date into DATA_PODJECIA.
			if (this.CzyDataPodjecia)
			{
				stringBuilder.AppendLine("'" + base.FormatujData(this.DataPodjecia, formatDaty, kultura) + "', ");
			}
			else
			{
				stringBuilder.AppendLine("null, ");
			}
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.Nazwa, 255) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.OsobaKontaktowa, 255) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.Email, 255) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.Telefon, 40) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.Ulica, 200) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.NumerDomu, 50) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.NumerDomuInfo, 50) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.Miasto, 200) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.KodPocztowy, 20) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.AdresPodjecia.KodKraju, 2) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.Nazwa, 255) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.OsobaKontaktowa, 255) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.Email, 255) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.Telefon, 40) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.Ulica, 200) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.NumerDomu, 50) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.NumerDomuInfo, 50) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.Miasto, 200) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.KodPocztowy, 20) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Odbiorca.KodKraju, 2) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.FlexDeliveryFds) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Uslugi.FlexDeliveryFdsEmail, 255) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.SmsPreAdviceSm2) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Uslugi.SmsPreAdviceSm2Telefon, 50) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.Gwarancja24H) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.AddresseOnlyAos) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Uslugi.AddresseOnlyAosOsoba, 255) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.ContactCs1) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Uslugi.ContactCs1Telefon, 50) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.DayDeliveryDds) + "', ");
			// Unlike the pickup date and the scheduled-delivery window, this date is formatted
			// whether or not DayDeliveryDds is set.
			stringBuilder.AppendLine("'" + base.FormatujData(this.Uslugi.DayDeliveryDdsData, formatDaty, kultura) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.DeclaredParcelValueDpv) + "', ");
			stringBuilder.AppendLine(base.FormatujLiczba(this.Uslugi.DeclaredParcelValueDpvKwota, kultura) + ", ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.FlexDeliverySmsFss) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Uslugi.FlexDeliverySmsFssTelefon, 50) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.InsuranceIns) + "', ");
			stringBuilder.AppendLine(base.FormatujLiczba(this.Uslugi.InsuranceInsKwota, kultura) + ", ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.ParcelShopDeliveryPsd) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Uslugi.ParcelShopDeliveryPsdKod, 50) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.PickAndShipPss) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.SaturdaySat) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.StandBySbs) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.ScheduledDeliverySds) + "', ");
			// Both the SDS_FROM and SDS_TO columns depend on this one flag, so exactly two values
			// are appended on either branch, which keeps the column count aligned.
			if (this.Uslugi.ScheduledDeliverySds)
			{
				stringBuilder.AppendLine("'" + base.FormatujData(this.Uslugi.ScheduledDeliverySdsFrom, formatDaty, kultura) + "', ");
				stringBuilder.AppendLine("'" + base.FormatujData(this.Uslugi.ScheduledDeliverySdsTo, formatDaty, kultura) + "', ");
			}
			else
			{
				stringBuilder.AppendLine("null, ");
				stringBuilder.AppendLine("null, ");
			}
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.SmsSm1) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Uslugi.SmsSm1Text, 255) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Uslugi.SmsSm1Telefon, 50) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.DocumentReturnSzl) + "', ");
			stringBuilder.AppendLine("'" + base.Escape(this.Uslugi.DocumentReturnSzlNumer, 20) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.ExpressT09) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.ExpressT10) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.ExpressT12) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.ThinkGreenTgs) + "', ");
			stringBuilder.AppendLine("'" + base.FormatujBool(this.Uslugi.ExchangeXs) + "',  ");
			// KRAJ is not taken from any address. It is derived from the base class export method
			// and written as the numeric value of the enum cast to short.
			KrajGlsHu value = KrajGlsHuZMetody.Wyznacz(base.MetodaEksportu);
			stringBuilder.AppendLine(string.Format("{0},", (short)value));
			// Closes the VALUES list and ends the statement with a semicolon.
			stringBuilder.AppendLine(string.Format("{0} );", this.IdGls));
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns no SQL, which matches GetLiczbaPodpaczek returning zero: this record type writes
		/// no sub-parcel rows.
		/// </summary>
		public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
		{
			return string.Empty;
		}

		/// <summary>
		/// Fills a history record from this shipment. ZapiszDaneZrodla runs first with the whole
		/// record, and the explicit assignments that follow set the listed fields. sloKraje must
		/// not be null, because it is used to turn the recipient country code into a name.
		/// </summary>
		public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
		{
			RekordHistorii rekordHistorii = new RekordHistorii();
			RekordHistorii rekordHistorii2 = rekordHistorii;
			rekordHistorii2.ZapiszDaneZrodla(this);
			rekordHistorii.CzyIgnorowany = false;
			rekordHistorii.KwotaPobrania = this.KwotaPobrania;
			// The null-conditional makes a null Uslugi give zero instead of throwing. Odbiorca has
			// no such guard below, so a null recipient throws NullReferenceException.
			rekordHistorii.KwotaUbezpieczenia = (this.Uslugi?.InsuranceInsKwota ?? decimal.Zero);
			rekordHistorii.OpisZawartosci = this.Zawartosc;
			rekordHistorii.Uwagi = string.Empty;
			rekordHistorii.LiczbaPaczek = this.LiczbaPaczek;
			// No weight is kept on this record, so the history always shows zero.
			rekordHistorii.WagaPaczek = decimal.Zero;
			rekordHistorii.NazwaOdbiorcy = this.Odbiorca.Nazwa;
			rekordHistorii.NumerNIPOdbiorcy = string.Empty;
			rekordHistorii.ImieOdbiorcy = string.Empty;
			// The whole contact person string goes into the surname field, and the first-name
			// field is left empty.
			rekordHistorii.NazwiskoOdbiorcy = this.Odbiorca.OsobaKontaktowa;
			rekordHistorii.KodKrajuOdbiorcy = this.Odbiorca.KodKraju;
			rekordHistorii.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(this.Odbiorca.KodKraju);
			rekordHistorii.KodPocztowyOdbiorcy = this.Odbiorca.KodPocztowy;
			rekordHistorii.MiastoOdbiorcy = this.Odbiorca.Miasto;
			rekordHistorii.UlicaOdbiorcy = this.Odbiorca.Ulica;
			// House and flat numbers are set empty rather than taken from Odbiorca.NumerDomu.
			rekordHistorii.NumerDomuOdbiorcy = string.Empty;
			rekordHistorii.NumerLokaluOdbiorcy = string.Empty;
			rekordHistorii.EmailOdbiorcy = this.Odbiorca.Email;
			rekordHistorii.TelefonOdbiorcy = this.Odbiorca.Telefon;
			// Every history entry from this type is marked as not a company.
			rekordHistorii.CzyFirma = false;
			return rekordHistorii;
		}

		public int GetLiczbaPodpaczek()
		{
			return 0;
		}

		public void ZapiszIdPodpaczek(System.Collections.Generic.List<long> identyfikatory)
		{
		}

		/// <summary>
		/// Returns a new empty list on each call, so callers may add to it without affecting later
		/// calls.
		/// </summary>
		public override System.Collections.Generic.List<PodpaczkaHistorii> GetPodpaczkaHistorii()
		{
			return new System.Collections.Generic.List<PodpaczkaHistorii>();
		}

		public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
		{
		}
	}
}
