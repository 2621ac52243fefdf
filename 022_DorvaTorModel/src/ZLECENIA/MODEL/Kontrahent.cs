/*
 * Holds a business contractor's identity, contact data and registered address as a bindable
 * object. Each setter stores a value and raises PropertyChanged only when the value differs, and
 * setters of fields used by the computed Nazwa and DaneAdresowe also raise notifications for
 * those. Konwertuj builds an instance from a DataRow, resolving dictionary and country IDs against
 * lists the caller passes in. KontrahentPelny adds lists of alternative addresses and contact
 * persons, and keeps each child's IdKontrahenta in step with its own ID through DodajAdres,
 * DodajOsobe and UzupelnijId.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.ZLECENIA.MODEL
{
	[global::System.Serializable]
public class Kontrahent : IAudytowalny, INotifyPropertyChanged
	{
		private int __Backing__ID;
		private DaneAudytowe __Backing__Audyt;
		private bool __Backing__CzyJednorazowy;
		private WartoscSlownika __Backing__Rodzaj;
		private string __Backing__Symbol;
		private string __Backing__NazwaFirmy;
		private string __Backing__NazwaFirmyPelna;
		private string __Backing__Nazwisko;
		private string __Backing__Imie;
		private string __Backing__NIP;
		private Adres __Backing__AdresSiedziby;
		private string __Backing__Email;
		private string __Backing__Telefon;
		private string __Backing__Uwagi;
		/// <summary>
		/// NonSerialized keeps subscribers out of runtime serialization, so a serialized copy
		/// carries the data but no PropertyChanged handlers; the field is changed only through the
		/// compare-and-swap loops in the event accessors.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler __Backing__PropertyChanged;

		/// <summary>
		/// Gives Audyt, Rodzaj and AdresSiedziby non-null starting objects, so DaneAdresowe and
		/// GetAdres, which dereference AdresSiedziby, work on a new instance; the string fields
		/// start as null.
		/// </summary>
		public Kontrahent()
		{
			Audyt = new DaneAudytowe(0);
			Rodzaj = new WartoscSlownika();
			AdresSiedziby = new Adres();
		}

		public int ID
		{
			get
			{
				return this.__Backing__ID;
			}
			set
			{
				// Only a real change stores the value and notifies, so assigning the same ID again
				// raises nothing; the other setters use the same guard.
				if (this.__Backing__ID != value)
				{
					this.__Backing__ID = value;
					RaisePropertyChanged(jq.ID);
				}
			}
		}
		public DaneAudytowe Audyt
		{
			get
			{
				return this.__Backing__Audyt;
			}
			set
			{
				// object.Equals is true for two nulls and otherwise defers to the instance's
				// Equals, so without an override a different but equal-looking DaneAudytowe still
				// counts as a change.
				if (!object.Equals(this.__Backing__Audyt, value))
				{
					this.__Backing__Audyt = value;
					RaisePropertyChanged(jq.Audyt);
				}
			}
		}
		public bool CzyJednorazowy
		{
			get
			{
				return this.__Backing__CzyJednorazowy;
			}
			set
			{
				if (this.__Backing__CzyJednorazowy != value)
				{
					this.__Backing__CzyJednorazowy = value;
					RaisePropertyChanged(jq.CzyJednorazowy);
				}
			}
		}
		public WartoscSlownika Rodzaj
		{
			get
			{
				return this.__Backing__Rodzaj;
			}
			set
			{
				if (!object.Equals(this.__Backing__Rodzaj, value))
				{
					this.__Backing__Rodzaj = value;
					RaisePropertyChanged(jq.Rodzaj);
				}
			}
		}
		public string Symbol
		{
			get
			{
				return this.__Backing__Symbol;
			}
			set
			{
				// string.Equals here is ordinal and case-sensitive, and null differs from an empty
				// string, so changing null to "" raises a notification.
				if (!string.Equals(this.__Backing__Symbol, value))
				{
					this.__Backing__Symbol = value;
					RaisePropertyChanged(jq.Symbol);
				}
			}
		}
		public string NazwaFirmy
		{
			get
			{
				return this.__Backing__NazwaFirmy;
			}
			set
			{
				if (!string.Equals(this.__Backing__NazwaFirmy, value))
				{
					this.__Backing__NazwaFirmy = value;
					// Nazwa and DaneAdresowe are computed from this field, so bindings on them are
					// told to re-read before NazwaFirmy's own notification is raised.
					RaisePropertyChanged(jq.Nazwa);
					RaisePropertyChanged(jq.DaneAdresowe);
					RaisePropertyChanged(jq.NazwaFirmy);
				}
			}
		}
		public string NazwaFirmyPelna
		{
			get
			{
				return this.__Backing__NazwaFirmyPelna;
			}
			set
			{
				if (!string.Equals(this.__Backing__NazwaFirmyPelna, value))
				{
					this.__Backing__NazwaFirmyPelna = value;
					RaisePropertyChanged(jq.NazwaFirmyPelna);
				}
			}
		}
		public string Nazwisko
		{
			get
			{
				return this.__Backing__Nazwisko;
			}
			set
			{
				if (!string.Equals(this.__Backing__Nazwisko, value))
				{
					this.__Backing__Nazwisko = value;
					RaisePropertyChanged(jq.Nazwa);
					RaisePropertyChanged(jq.DaneAdresowe);
					RaisePropertyChanged(jq.Nazwisko);
				}
			}
		}
		public string Imie
		{
			get
			{
				return this.__Backing__Imie;
			}
			set
			{
				if (!string.Equals(this.__Backing__Imie, value))
				{
					this.__Backing__Imie = value;
					// Imie feeds Nazwa whenever NazwaFirmy is blank, but appears in DaneAdresowe
					// only when Nazwisko is non-blank.
					RaisePropertyChanged(jq.Nazwa);
					RaisePropertyChanged(jq.DaneAdresowe);
					RaisePropertyChanged(jq.Imie);
				}
			}
		}
		/// <summary>
		/// Read-only display name with no backing field; its notifications come from the
		/// NazwaFirmy, Nazwisko and Imie setters.
		/// </summary>
		public string Nazwa
		{
			get
			{
				// A company name that is null, empty or whitespace falls back to surname and first
				// name joined by one space; null parts concatenate as empty, so Nazwisko "X" with
				// Imie null gives "X " and both missing give " ".
				if (string.IsNullOrWhiteSpace(NazwaFirmy))
				{
					return Nazwisko + " " + Imie;
				}
				return NazwaFirmy;
			}
		}
		public string NIP
		{
			get
			{
				return this.__Backing__NIP;
			}
			set
			{
				if (!string.Equals(this.__Backing__NIP, value))
				{
					this.__Backing__NIP = value;
					// NIP is part of DaneAdresowe but not of Nazwa, so only the former is
					// re-announced.
					RaisePropertyChanged(jq.DaneAdresowe);
					RaisePropertyChanged(jq.NIP);
				}
			}
		}
		public Adres AdresSiedziby
		{
			get
			{
				return this.__Backing__AdresSiedziby;
			}
			set
			{
				// Only replacing the Adres reference is detected; editing fields inside the
				// current Adres raises nothing here, so DaneAdresowe bindings are not refreshed by
				// such edits.
				if (!object.Equals(this.__Backing__AdresSiedziby, value))
				{
					this.__Backing__AdresSiedziby = value;
					RaisePropertyChanged(jq.DaneAdresowe);
					RaisePropertyChanged(jq.AdresSiedziby);
				}
			}
		}
		public string Email
		{
			get
			{
				return this.__Backing__Email;
			}
			set
			{
				if (!string.Equals(this.__Backing__Email, value))
				{
					this.__Backing__Email = value;
					RaisePropertyChanged(jq.Email);
				}
			}
		}
		public string Telefon
		{
			get
			{
				return this.__Backing__Telefon;
			}
			set
			{
				if (!string.Equals(this.__Backing__Telefon, value))
				{
					this.__Backing__Telefon = value;
					RaisePropertyChanged(jq.DaneAdresowe);
					RaisePropertyChanged(jq.Telefon);
				}
			}
		}
		public string Uwagi
		{
			get
			{
				return this.__Backing__Uwagi;
			}
			set
			{
				if (!string.Equals(this.__Backing__Uwagi, value))
				{
					this.__Backing__Uwagi = value;
					RaisePropertyChanged(jq.Uwagi);
				}
			}
		}

		/// <summary>
		/// Multi-line postal block rebuilt on every read, each part ending with a line break from
		/// AppendLine; AdresSiedziby must be non-null.
		/// </summary>
		public string DaneAdresowe
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				// The company and person lines are independent, so a contractor with both a
				// company name and a surname gets both lines.
				if (!string.IsNullOrWhiteSpace(NazwaFirmy))
				{
					sb.AppendLine(NazwaFirmy);
				}
				if (!string.IsNullOrWhiteSpace(Nazwisko))
				{
					sb.AppendLine(Nazwisko + " " + Imie);
				}
				// Both address lines are always written, even when empty: Ulica "Polna", NrDomu
				// "5" and an empty NrLokalu give "Polna 5 / ", and an entirely empty address gives
				// "  / " and " ".
				sb.AppendLine(AdresSiedziby.Ulica + " " + AdresSiedziby.NrDomu + " / " + AdresSiedziby.NrLokalu);
				sb.AppendLine(AdresSiedziby.KodPocztowy + " " + AdresSiedziby.Miasto);
				if (!string.IsNullOrWhiteSpace(NIP))
				{
					sb.AppendLine("NIP: " + NIP);
				}
				if (!string.IsNullOrWhiteSpace(Telefon))
				{
					sb.AppendLine("Tel: " + Telefon);
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// Builds a contractor from one row; numeric and date columns other than ID_KRAJ are
		/// converted without a DBNull check, so they must hold values, while DBNull in text columns
		/// becomes an empty string through ToString.
		/// </summary>
		public static Kontrahent Konwertuj(DataRow dr, List<WartoscSlownika> wartosci, List<Kraj> kraje)
		{
			Kontrahent kontrahent = new Kontrahent();
			// ID is set first because the seat address built below copies it into IdKontrahenta.
			kontrahent.ID = Convert.ToInt32(dr["ID"]);
			// A flag is true only when the column's text is exactly "1"; "0", DBNull or any other
			// text gives false.
			kontrahent.CzyJednorazowy = dr["CZY_JEDNORAZOWY"].ToString() == "1";
			// A new DaneAudytowe replaces the one made by the constructor and is filled field by
			// field from the row.
			kontrahent.Audyt = new DaneAudytowe();
			kontrahent.Audyt.DataUtworzenia = Convert.ToDateTime(dr["DATA_UTWORZENIA"]);
			kontrahent.Audyt.DataModyfikacji = Convert.ToDateTime(dr["DATA_MODYFIKACJI"]);
			kontrahent.Audyt.IdUzytkownikaWprowadzajacego = Convert.ToInt32(dr["ID_UZYT_WPR"]);
			kontrahent.Audyt.IdUzytkownikaModyfikujacego = Convert.ToInt32(dr["ID_UZYT_MOD"]);
			int idRodzaju = Convert.ToInt32(dr["ID_RODZAJU"]);
			// The kind is looked up by ID in the supplied list; with no match Rodzaj gets
			// FirstOrDefault's default, and among duplicate IDs the first wins.
			kontrahent.Rodzaj = wartosci.Where(w => w.ID == idRodzaju).FirstOrDefault();
			kontrahent.Symbol = dr["SYMBOL"].ToString();
			kontrahent.NazwaFirmy = dr["NAZWA_FIRMY"].ToString();
			kontrahent.NazwaFirmyPelna = dr["NAZWA_PELNA"].ToString();
			kontrahent.Nazwisko = dr["NAZWISKO"].ToString();
			kontrahent.Imie = dr["IMIE"].ToString();
			kontrahent.NIP = dr["NIP"].ToString();
			kontrahent.Email = dr["EMAIL"].ToString();
			kontrahent.Telefon = dr["TELEFON"].ToString();
			kontrahent.Uwagi = dr["UWAGI"].ToString();
			// The active flag lives in Audyt, so it is set on the DaneAudytowe created above.
			kontrahent.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";

			kontrahent.AdresSiedziby = new Adres();
			kontrahent.AdresSiedziby.IdKontrahenta = kontrahent.ID;
			// A missing country maps to ID 0, which then resolves to whichever Kraj in the list
			// has ID 0, or to the default when none does.
			int idKraju = dr["ID_KRAJ"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ID_KRAJ"]);
			kontrahent.AdresSiedziby.Kraj = kraje.Where(k => k.ID == idKraju).FirstOrDefault();
			kontrahent.AdresSiedziby.Wojewodztwo = dr["WOJEWODZTWO"].ToString();
			kontrahent.AdresSiedziby.KodPocztowy = dr["KOD_POCZTOWY"].ToString();
			kontrahent.AdresSiedziby.Miasto = dr["MIASTO"].ToString();
			kontrahent.AdresSiedziby.Ulica = dr["ULICA"].ToString();
			kontrahent.AdresSiedziby.NrDomu = dr["NR_DOMU"].ToString();
			kontrahent.AdresSiedziby.NrLokalu = dr["NR_LOKALU"].ToString();

			return kontrahent;
		}
		public object Clone()
		{
			return Serializacja.KlonujSerializujac<Kontrahent>(this);
		}
		/// <summary>
		/// Returns the result of AdresSiedziby.Clone stamped with this contractor's company name,
		/// person name, e-mail and phone, so these fields are written to that returned object
		/// rather than to AdresSiedziby directly; AdresSiedziby must be non-null.
		/// </summary>
		public Adres GetAdres()
		{
			var adr = (Adres)(this.AdresSiedziby.Clone());
			adr.NazwaFirmy = NazwaFirmy;
			adr.Nazwisko = Nazwisko;
			adr.Imie = Imie;
			adr.Email = Email;
			adr.Telefon = Telefon;
			return adr;
		}

		/// <summary>
		/// Subscribing is lock-free: each pass combines the handler with a snapshot and publishes
		/// it with CompareExchange, which succeeds only if the field still holds that snapshot; if
		/// another thread changed it meanwhile, the returned value becomes the new snapshot and the
		/// loop retries, so no concurrent change is lost.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged {
		add {
			var oldHandler = this.__Backing__PropertyChanged;
			PropertyChangedEventHandler expectedHandler;
			do
			{
				expectedHandler = oldHandler;
				var newHandler = (PropertyChangedEventHandler)System.Delegate.Combine(expectedHandler, value);
				oldHandler = System.Threading.Interlocked.CompareExchange(ref this.__Backing__PropertyChanged, newHandler, expectedHandler);
			} while((object)oldHandler != (object)expectedHandler);
		}
		remove {
			var oldHandler = this.__Backing__PropertyChanged;
			PropertyChangedEventHandler expectedHandler;
			do
			{
				expectedHandler = oldHandler;
				// Removing a handler that was never added leaves the list unchanged, and removing
				// the last one leaves the field null.
				var newHandler = (PropertyChangedEventHandler)System.Delegate.Remove(expectedHandler, value);
				oldHandler = System.Threading.Interlocked.CompareExchange(ref this.__Backing__PropertyChanged, newHandler, expectedHandler);
			} while((object)oldHandler != (object)expectedHandler);
		}
	}
		/// <summary>
		/// The field is copied to a local first so a concurrent unsubscribe between the null check
		/// and the call cannot leave a null to invoke; with no subscribers nothing happens.
		/// </summary>
		protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var handler = this.__Backing__PropertyChanged;
			if (handler != null)
				handler(this, eventArgs);
		}
	}
	
/// <summary>
/// Its list setters notify only when the list reference changes, so items added through DodajAdres
/// and DodajOsobe raise nothing for the lists.
/// </summary>
public class KontrahentPelny : Kontrahent
{
	private List<Adres> __Backing__Adresy;
	private List<OsobaKontaktowa> __Backing__OsobyKontaktowe;

	/// <summary>
	/// The base constructor has already run; these assignments give Audyt, Rodzaj and AdresSiedziby
	/// new objects again and start both lists empty.
	/// </summary>
	public KontrahentPelny()
	{
		Audyt = new DaneAudytowe(0);
		Rodzaj = new WartoscSlownika();
		AdresSiedziby = new Adres();
		Adresy = new List<Adres>();
		OsobyKontaktowe = new List<OsobaKontaktowa>();
	}
	public KontrahentPelny(Kontrahent koh)
	{
		ID = koh.ID;
		CzyJednorazowy = koh.CzyJednorazowy;
		Symbol = koh.Symbol;
		NazwaFirmyPelna = koh.NazwaFirmyPelna;
		NazwaFirmy = koh.NazwaFirmy;
		Nazwisko = koh.Nazwisko;
		Imie = koh.Imie;
		NIP = koh.NIP;
		Email = koh.Email;
		Telefon = koh.Telefon;
		Uwagi = koh.Uwagi;

		// Audyt and AdresSiedziby are cloned while Rodzaj is shared by reference with koh;
		// koh.Audyt must be non-null.
		Audyt = (DaneAudytowe)(koh.Audyt.Clone());
		Rodzaj = koh.Rodzaj;
		// A null seat address becomes an empty Adres tied to the ID copied above.
		AdresSiedziby = koh.AdresSiedziby == null ? new Adres() { IdKontrahenta = ID } : (Adres)koh.AdresSiedziby.Clone();
		// The lists start empty even when koh is itself a KontrahentPelny, so its addresses and
		// persons are not carried over.
		OsobyKontaktowe = new List<OsobaKontaktowa>();
		Adresy = new List<Adres>();

	}
	public List<Adres> Adresy {
		get {
			return this.__Backing__Adresy;
		}
		set {
			if (!object.Equals(this.__Backing__Adresy, value))
			{
				this.__Backing__Adresy = value;
				RaisePropertyChanged(jq.Adresy);
			}
		}
	}
	
	public List<OsobaKontaktowa> OsobyKontaktowe {
		get {
			return this.__Backing__OsobyKontaktowe;
		}
		set {
			if (!object.Equals(this.__Backing__OsobyKontaktowe, value))
			{
				this.__Backing__OsobyKontaktowe = value;
				RaisePropertyChanged(jq.OsobyKontaktowe);
			}
		}
	}
	/// <summary>
	/// Dodaje adres alternatywny 
	/// </summary>
	/// <param name="nowyAdres">Adres do dodania</param>
	public void DodajAdres(Adres nowyAdres) {
		// Recreates the list if it was set to null, then stamps the address with the current ID;
		// an address added before the ID is known keeps that value until UzupelnijId runs.
		if (Adresy == null) {
			Adresy = new List<Adres>();
		}
		nowyAdres.IdKontrahenta = ID;
			Adresy.Add(nowyAdres);
	}
	/// <summary>
	/// Podmienia liste adresów alternatywnych na gotową - zmiana referencji listy
	/// </summary>
	public void UstawAdresy(List<Adres> listaAdresow) {
		// A new list is built instead of keeping listaAdresow, so later changes to the caller's
		// list do not reach Adresy, and each entry gets this contractor's ID through DodajAdres; a
		// null argument throws in the foreach.
		Adresy = new List<Adres>();
		foreach (var adr in listaAdresow)
		{
			DodajAdres(adr);
		}
	}
	/// <summary>
	/// Dodaje osobe do listy osób kontaktowych
	/// </summary>
	public void DodajOsobe(OsobaKontaktowa nowaOsoba) {
		// Same lazy creation and ID stamping as DodajAdres; setting IdKontrahenta raises that
		// person's own notification when the value differs.
		if (OsobyKontaktowe == null) {
			OsobyKontaktowe = new List<OsobaKontaktowa>();
		}
		nowaOsoba.IdKontrahenta = ID;
		OsobyKontaktowe.Add(nowaOsoba);
	}
	/// <summary>
	/// Podmienia listę osób kontaktowych na nową, wypełnioną osobami z podanej listy
	/// </summary>
	public void UstawOsoby(List<OsobaKontaktowa> osobyKontaktowe) {
		// As in UstawAdresy, entries go into a new list and each is stamped with the current ID.
		OsobyKontaktowe = new List<OsobaKontaktowa>();
		foreach (var osoba in osobyKontaktowe)
		{
			DodajOsobe(osoba);
		}
	}
	/// <summary>
	/// Pushes a newly known ID to the seat address and to every contact person and alternative
	/// address, e.g. UzupelnijId(42) leaves ID and each child's IdKontrahenta at 42; AdresSiedziby
	/// must be non-null, while null lists are skipped.
	/// </summary>
	public void UzupelnijId(int idKoh) {
		ID = idKoh;
		AdresSiedziby.IdKontrahenta = idKoh;
		if (OsobyKontaktowe != null)
		{
			foreach (var os in OsobyKontaktowe) {
				os.IdKontrahenta = idKoh;
			};
		}
		if (Adresy != null)
		{
			foreach (var ak in this.Adresy) {
				ak.IdKontrahenta = idKoh;
			}
		}
	}
}
}
