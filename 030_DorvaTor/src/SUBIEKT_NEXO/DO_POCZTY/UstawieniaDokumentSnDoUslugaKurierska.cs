/*
 * Holds one serializable set of settings as flags, texts, numbers, enums and a string list. Each
 * property setter returns early when the new value equals the stored one. Otherwise it stores the
 * value and raises PropertyChanged with the property's name, so bound views see every real change
 * and no repeated one. GetNazwaPliku reports a fixed file name through
 * IUstawienieZapisywalneDoPliku. The constructor sets three defaults, and every other field starts
 * at its type's default value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
	/// <summary>
	/// Serializable marks all the instance fields for runtime serialization. The private fields
	/// below are the state that gets serialized. The properties only guard that state and announce
	/// changes to it.
	/// </summary>
	[System.SerializableAttribute()]
	public class UstawieniaDokumentSnDoUslugaKurierska : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
	{
		/// <summary>
		/// As a const, this value is compiled into any assembly that reads NAZWA_PLIKU directly.
		/// GetNazwaPliku returns the same text at run time.
		/// </summary>
		public const string NAZWA_PLIKU = "subiekt_nexo_poczta_usl_kurierska_ustawienia.xml";

		/// <summary>
		/// Fields not set here start at their defaults: bools false, ints and the decimal 0,
		/// strings null, and enums their zero value. So a new instance has all the mass and value
		/// options switched off.
		/// </summary>
		public UstawieniaDokumentSnDoUslugaKurierska()
		{
			// The default delivery time is the domestic one.
			DomyslnyTermin = TerminKurierskaType.KRAJOWY;
			// Starting with an empty list lets callers add delivery methods or loop over them
			// without a null check. The setter still accepts null, though, so a later assignment
			// can bring null back.
			SposobyDostawyZPunktemOdbioru = new List<string>();
			// This is the only boolean set to true here. The other pick-up point options start
			// false, so a new instance begins with this option selected.
			NieUstawiajPunktuOdbioru = true;
		}

		/// <summary>
		/// Three separate booleans for mass handling. Nothing in this class keeps them mutually
		/// exclusive, so setting one leaves the other two unchanged.
		/// </summary>
		private bool wstawiajMaseZDokumentuField;

		private bool wstawiajMaseDomyslnaField;

		/// <summary>
		/// DomyslnaWaga and DomyslnaWartosc are ints, so they hold whole numbers only. A value such
		/// as 2.5 cannot be stored in them.
		/// </summary>
		private int domyslnaWagaField;

		private bool nieWstawiajMasyField;

		/// <summary>
		/// The string fields start as null, not empty, unless a setter or deserialization assigns
		/// them.
		/// </summary>
		private string numerKontaBankowegoField;

		private bool wstawiajSprawdzenieZawartosciField;

		private string domyslnyTytulPrzelewuField;

		private bool wstawiajNumerDokumentuDoTytulu_Field;

		private bool wstawiajUbezpieczenieZWartosciField;

		private bool wstawiajUbezpieczenieDomyslneField;

		/// <summary>
		/// Decimal is used here, unlike the int defaults for mass and value, so the insurance
		/// amount can carry fractional digits such as 150.50.
		/// </summary>
		private decimal domyslnaKwotaUbezpieczeniaField;

		private bool zwiekszajUbezpieczenieDoPobraniaField;

		private RodzajUbezpieczeniaType domyslnyRodzajUbezpieczeniaField;

		private bool wstawiajWartoscZWartosciField;

		private bool wstawiajDomyslnaField;

		private int domyslnaWartoscField;

		private bool nieWstawiajWartosciField;

		/// <summary>
		/// The delivery and handling flags are independent booleans. Any combination of them can be
		/// true at once.
		/// </summary>
		private bool zaznaczajDoreczenieDoRakWlasnychField;

		private bool zaznaczajDoreczeniePo17Field;

		private bool zaznaczajDoreczenieW90MinutField;

		private bool zaznaczajDoreczeczenieWGodzOd20Do7Field;

		private bool ustawiajOstroznieField;

		private bool zaznaczajPonadgabaryField;

		private string stalyOpisZawartosciField;

		private bool wstawiajNumerDokumentuDoOpisuField;

		private bool wstawiajNumerOryginaluDoOpisu_Field;

		private string stalaZawartoscField;

		private bool wstawiajNumerDokumentuDoZawartosciField;

		private bool dodajNumerOryginaluDoZawartosci_Field;

		/// <summary>
		/// Holds the enum that the constructor sets to TerminKurierskaType.KRAJOWY, replacing the
		/// enum's zero value.
		/// </summary>
		private TerminKurierskaType domyslnyTerminField;

		private bool nieUstawiajPunktuOdbioruField;

		private bool ustawPunktOdbioruDlaSposobuDostawyField;

		/// <summary>
		/// This field is exposed directly through the property getter. Callers can change the list
		/// in place without passing through the setter.
		/// </summary>
		private List<string> sposobyDostawyZPunktemOdbioruField;

		private bool ustawPunktOdbioruDlaZawartosciUwagField;

		private string zawartoscUwagDoUstawianiaPunktuOdbioruField;

		private bool punktOdbioruZAdresuDoWysylkiField;

		private bool adresOdbiorcyZAdresuGlownegoKontrahentaField;

		private bool punktOdbioruZUwagField;

		private string punktOdbioruZUwagRegexField;

		public bool WstawiajMaseZDokumentu
		{
			get
			{
				return this.wstawiajMaseZDokumentuField;
			}
			set
			{
				// Returning early on an equal value means writing the same value raises no event.
				// A two-way binding that writes a value back therefore does not cause another
				// notification.
				if (this.wstawiajMaseZDokumentuField == value)
					return;
				this.wstawiajMaseZDokumentuField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajMaseZDokumentu)));
			}
		}

		public bool WstawiajMaseDomyslna
		{
			get
			{
				return this.wstawiajMaseDomyslnaField;
			}
			set
			{
				if (this.wstawiajMaseDomyslnaField == value)
					return;
				this.wstawiajMaseDomyslnaField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajMaseDomyslna)));
			}
		}

		public int DomyslnaWaga
		{
			get
			{
				return this.domyslnaWagaField;
			}
			set
			{
				if (this.domyslnaWagaField == value)
					return;
				this.domyslnaWagaField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
			}
		}

		/// <summary>
		/// Like the other two mass flags, this setter does not clear WstawiajMaseZDokumentu or
		/// WstawiajMaseDomyslna.
		/// </summary>
		public bool NieWstawiajMasy
		{
			get
			{
				return this.nieWstawiajMasyField;
			}
			set
			{
				if (this.nieWstawiajMasyField == value)
					return;
				this.nieWstawiajMasyField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajMasy)));
			}
		}

		public string NumerKontaBankowego
		{
			get
			{
				return this.numerKontaBankowegoField;
			}
			set
			{
				// String == compares the characters, so assigning an equal text from a different
				// instance raises nothing. Null and "" are different, so changing null to "" does
				// raise the event.
				if (this.numerKontaBankowegoField == value)
					return;
				this.numerKontaBankowegoField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKontaBankowego)));
			}
		}

		public bool WstawiajSprawdzenieZawartosci
		{
			get
			{
				return this.wstawiajSprawdzenieZawartosciField;
			}
			set
			{
				if (this.wstawiajSprawdzenieZawartosciField == value)
					return;
				this.wstawiajSprawdzenieZawartosciField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajSprawdzenieZawartosci)));
			}
		}

		public string DomyslnyTytulPrzelewu
		{
			get
			{
				return this.domyslnyTytulPrzelewuField;
			}
			set
			{
				if (this.domyslnyTytulPrzelewuField == value)
					return;
				this.domyslnyTytulPrzelewuField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTytulPrzelewu)));
			}
		}

		public bool WstawiajNumerDokumentuDoTytulu
		{
			get
			{
				return this.wstawiajNumerDokumentuDoTytulu_Field;
			}
			set
			{
				if (this.wstawiajNumerDokumentuDoTytulu_Field == value)
					return;
				this.wstawiajNumerDokumentuDoTytulu_Field = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNumerDokumentuDoTytulu)));
			}
		}

		public bool WstawiajUbezpieczenieZWartosci
		{
			get
			{
				return this.wstawiajUbezpieczenieZWartosciField;
			}
			set
			{
				if (this.wstawiajUbezpieczenieZWartosciField == value)
					return;
				this.wstawiajUbezpieczenieZWartosciField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajUbezpieczenieZWartosci)));
			}
		}

		public bool WstawiajUbezpieczenieDomyslne
		{
			get
			{
				return this.wstawiajUbezpieczenieDomyslneField;
			}
			set
			{
				if (this.wstawiajUbezpieczenieDomyslneField == value)
					return;
				this.wstawiajUbezpieczenieDomyslneField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajUbezpieczenieDomyslne)));
			}
		}

		public decimal DomyslnaKwotaUbezpieczenia
		{
			get
			{
				return this.domyslnaKwotaUbezpieczeniaField;
			}
			set
			{
				// Decimal == ignores scale: 10.0m == 10.00m is true. Assigning 10.00m over 10.0m
				// therefore raises nothing and keeps the stored 10.0m.
				if (this.domyslnaKwotaUbezpieczeniaField == value)
					return;
				this.domyslnaKwotaUbezpieczeniaField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
			}
		}

		public bool ZwiekszajUbezpieczenieDoPobrania
		{
			get
			{
				return this.zwiekszajUbezpieczenieDoPobraniaField;
			}
			set
			{
				if (this.zwiekszajUbezpieczenieDoPobraniaField == value)
					return;
				this.zwiekszajUbezpieczenieDoPobraniaField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoPobrania)));
			}
		}

		public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
		{
			get
			{
				return this.domyslnyRodzajUbezpieczeniaField;
			}
			set
			{
				if (this.domyslnyRodzajUbezpieczeniaField == value)
					return;
				this.domyslnyRodzajUbezpieczeniaField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyRodzajUbezpieczenia)));
			}
		}

		/// <summary>
		/// WstawiajWartoscZWartosci, WstawiajDomyslna and NieWstawiajWartosci form a trio like the
		/// mass flags. Each is set on its own, with no cross-clearing.
		/// </summary>
		public bool WstawiajWartoscZWartosci
		{
			get
			{
				return this.wstawiajWartoscZWartosciField;
			}
			set
			{
				if (this.wstawiajWartoscZWartosciField == value)
					return;
				this.wstawiajWartoscZWartosciField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWartoscZWartosci)));
			}
		}

		public bool WstawiajDomyslna
		{
			get
			{
				return this.wstawiajDomyslnaField;
			}
			set
			{
				if (this.wstawiajDomyslnaField == value)
					return;
				this.wstawiajDomyslnaField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslna)));
			}
		}

		public int DomyslnaWartosc
		{
			get
			{
				return this.domyslnaWartoscField;
			}
			set
			{
				if (this.domyslnaWartoscField == value)
					return;
				this.domyslnaWartoscField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartosc)));
			}
		}

		public bool NieWstawiajWartosci
		{
			get
			{
				return this.nieWstawiajWartosciField;
			}
			set
			{
				if (this.nieWstawiajWartosciField == value)
					return;
				this.nieWstawiajWartosciField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajWartosci)));
			}
		}

		/// <summary>
		/// Each delivery flag raises its own notification. Turning several on raises one event per
		/// property.
		/// </summary>
		public bool ZaznaczajDoreczenieDoRakWlasnych
		{
			get
			{
				return this.zaznaczajDoreczenieDoRakWlasnychField;
			}
			set
			{
				if (this.zaznaczajDoreczenieDoRakWlasnychField == value)
					return;
				this.zaznaczajDoreczenieDoRakWlasnychField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieDoRakWlasnych)));
			}
		}

		public bool ZaznaczajDoreczeniePo17
		{
			get
			{
				return this.zaznaczajDoreczeniePo17Field;
			}
			set
			{
				if (this.zaznaczajDoreczeniePo17Field == value)
					return;
				this.zaznaczajDoreczeniePo17Field = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczeniePo17)));
			}
		}

		public bool ZaznaczajDoreczenieW90Minut
		{
			get
			{
				return this.zaznaczajDoreczenieW90MinutField;
			}
			set
			{
				if (this.zaznaczajDoreczenieW90MinutField == value)
					return;
				this.zaznaczajDoreczenieW90MinutField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieW90Minut)));
			}
		}

		public bool ZaznaczajDoreczeczenieWGodzOd20Do7
		{
			get
			{
				return this.zaznaczajDoreczeczenieWGodzOd20Do7Field;
			}
			set
			{
				if (this.zaznaczajDoreczeczenieWGodzOd20Do7Field == value)
					return;
				this.zaznaczajDoreczeczenieWGodzOd20Do7Field = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczeczenieWGodzOd20Do7)));
			}
		}

		public bool UstawiajOstroznie
		{
			get
			{
				return this.ustawiajOstroznieField;
			}
			set
			{
				if (this.ustawiajOstroznieField == value)
					return;
				this.ustawiajOstroznieField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajOstroznie)));
			}
		}

		public bool ZaznaczajPonadgabary
		{
			get
			{
				return this.zaznaczajPonadgabaryField;
			}
			set
			{
				if (this.zaznaczajPonadgabaryField == value)
					return;
				this.zaznaczajPonadgabaryField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajPonadgabary)));
			}
		}

		/// <summary>
		/// The content and description texts may be null or empty. Nothing here trims or checks
		/// them before storing.
		/// </summary>
		public string StalyOpisZawartosci
		{
			get
			{
				return this.stalyOpisZawartosciField;
			}
			set
			{
				if (this.stalyOpisZawartosciField == value)
					return;
				this.stalyOpisZawartosciField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
			}
		}

		public bool WstawiajNumerDokumentuDoOpisu
		{
			get
			{
				return this.wstawiajNumerDokumentuDoOpisuField;
			}
			set
			{
				if (this.wstawiajNumerDokumentuDoOpisuField == value)
					return;
				this.wstawiajNumerDokumentuDoOpisuField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNumerDokumentuDoOpisu)));
			}
		}

		public bool WstawiajNumerOryginaluDoOpisu
		{
			get
			{
				return this.wstawiajNumerOryginaluDoOpisu_Field;
			}
			set
			{
				if (this.wstawiajNumerOryginaluDoOpisu_Field == value)
					return;
				this.wstawiajNumerOryginaluDoOpisu_Field = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNumerOryginaluDoOpisu)));
			}
		}

		public string StalaZawartosc
		{
			get
			{
				return this.stalaZawartoscField;
			}
			set
			{
				if (this.stalaZawartoscField == value)
					return;
				this.stalaZawartoscField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalaZawartosc)));
			}
		}

		public bool WstawiajNumerDokumentuDoZawartosci
		{
			get
			{
				return this.wstawiajNumerDokumentuDoZawartosciField;
			}
			set
			{
				if (this.wstawiajNumerDokumentuDoZawartosciField == value)
					return;
				this.wstawiajNumerDokumentuDoZawartosciField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNumerDokumentuDoZawartosci)));
			}
		}

		public bool DodajNumerOryginaluDoZawartosci
		{
			get
			{
				return this.dodajNumerOryginaluDoZawartosci_Field;
			}
			set
			{
				if (this.dodajNumerOryginaluDoZawartosci_Field == value)
					return;
				this.dodajNumerOryginaluDoZawartosci_Field = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoZawartosci)));
			}
		}

		public TerminKurierskaType DomyslnyTermin
		{
			get
			{
				return this.domyslnyTerminField;
			}
			set
			{
				if (this.domyslnyTerminField == value)
					return;
				this.domyslnyTerminField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTermin)));
			}
		}

		/// <summary>
		/// The setter does not clear the other pick-up point options when this one becomes true, so
		/// several of them can be true together.
		/// </summary>
		public bool NieUstawiajPunktuOdbioru
		{
			get
			{
				return this.nieUstawiajPunktuOdbioruField;
			}
			set
			{
				if (this.nieUstawiajPunktuOdbioruField == value)
					return;
				this.nieUstawiajPunktuOdbioruField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieUstawiajPunktuOdbioru)));
			}
		}

		public bool UstawPunktOdbioruDlaSposobuDostawy
		{
			get
			{
				return this.ustawPunktOdbioruDlaSposobuDostawyField;
			}
			set
			{
				if (this.ustawPunktOdbioruDlaSposobuDostawyField == value)
					return;
				this.ustawPunktOdbioruDlaSposobuDostawyField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawPunktOdbioruDlaSposobuDostawy)));
			}
		}

		public List<string> SposobyDostawyZPunktemOdbioru
		{
			get
			{
				return this.sposobyDostawyZPunktemOdbioruField;
			}
			set
			{
				// List<T> does not override Equals, so this compares references. Assigning a new
				// list with the same items raises the event. Calling Add on the current list
				// raises nothing.
				if (Equals(this.sposobyDostawyZPunktemOdbioruField, value))
				{
					return;
				}

				this.sposobyDostawyZPunktemOdbioruField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SposobyDostawyZPunktemOdbioru)));
			}
		}

		public bool UstawPunktOdbioruDlaZawartosciUwag
		{
			get
			{
				return this.ustawPunktOdbioruDlaZawartosciUwagField;
			}
			set
			{
				if (this.ustawPunktOdbioruDlaZawartosciUwagField == value)
					return;
				this.ustawPunktOdbioruDlaZawartosciUwagField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawPunktOdbioruDlaZawartosciUwag)));
			}
		}

		public string ZawartoscUwagDoUstawianiaPunktuOdbioru
		{
			get
			{
				return this.zawartoscUwagDoUstawianiaPunktuOdbioruField;
			}
			set
			{
				if (this.zawartoscUwagDoUstawianiaPunktuOdbioruField == value)
					return;
				this.zawartoscUwagDoUstawianiaPunktuOdbioruField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZawartoscUwagDoUstawianiaPunktuOdbioru)));
			}
		}

		public bool PunktOdbioruZAdresuDoWysylki
		{
			get
			{
				return this.punktOdbioruZAdresuDoWysylkiField;
			}
			set
			{
				if (this.punktOdbioruZAdresuDoWysylkiField == value)
					return;
				this.punktOdbioruZAdresuDoWysylkiField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZAdresuDoWysylki)));
			}
		}

		public bool AdresOdbiorcyZAdresuGlownegoKontrahenta
		{
			get
			{
				return this.adresOdbiorcyZAdresuGlownegoKontrahentaField;
			}
			set
			{
				if (this.adresOdbiorcyZAdresuGlownegoKontrahentaField == value)
					return;
				this.adresOdbiorcyZAdresuGlownegoKontrahentaField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdresOdbiorcyZAdresuGlownegoKontrahenta)));
			}
		}

		public bool PunktOdbioruZUwag
		{
			get
			{
				return this.punktOdbioruZUwagField;
			}
			set
			{
				if (this.punktOdbioruZUwagField == value)
					return;
				this.punktOdbioruZUwagField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwag)));
			}
		}

		public string PunktOdbioruZUwagRegex
		{
			get
			{
				return this.punktOdbioruZUwagRegexField;
			}
			set
			{
				// The pattern is stored as plain text. Nothing here compiles or checks it, so any
				// string is accepted, including null and text that is not a valid pattern.
				if (this.punktOdbioruZUwagRegexField == value)
					return;
				this.punktOdbioruZUwagRegexField = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwagRegex)));
			}
		}

		/// <summary>
		/// Returns the constant, so every instance of this class reports the same file name.
		/// </summary>
		public string GetNazwaPliku()
		{
			return NAZWA_PLIKU;
		}

		/// <summary>
		/// The field: target puts NonSerialized on the event's backing delegate field. Subscribers
		/// such as bound views are therefore left out when the settings are serialized.
		/// </summary>
		[field: System.NonSerializedAttribute()]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// after the check cannot make the call hit null.
			System.ComponentModel.PropertyChangedEventHandler localRefHandler = this.PropertyChanged;
			localRefHandler?.Invoke(this, eventArgs);
		}
	}
}
