/*
 * Holds the settings that shape shipments created for the Patron carrier service from Sello data,
 * such as insurance, weight, parcel size and contents-description options. Each value lives in a
 * private field behind a property whose setter raises PropertyChanged only when the value really
 * changes, so a bound view stays in step. Odczytaj loads a stored instance through Serializacja,
 * or builds one with the constructor's defaults, and Zapisz writes the current instance back under
 * the same file name and location.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.DO_PATRON
{
	/// <summary>
	/// Serializable marks every instance field below for serializers that honor the attribute; only
	/// the event's delegate field is excluded, through its own attribute.
	/// </summary>
	[Serializable]
	public class SelloDoPatronUstawienia : INotifyPropertyChanged
	{
		/// <summary>
		/// Zapisz and Odczytaj share this name with MiejsceZapisu.Ustawienia, so changing it makes
		/// Odczytaj look for a different file than the one earlier Zapisz calls wrote.
		/// </summary>
		private const string NAZWA_PLIKU = "sello_patron_ustawienia.xml";

		/// <summary>
		/// Each field backs exactly one public property below; fields the constructor does not set
		/// start at their type defaults: false, 0m, null, or the enum's zero value.
		/// </summary>
		private bool ubezpieczenieZSello;

		private bool domyslneUbezpieczenie;

		/// <summary>
		/// Any decimal is accepted here, including zero or a negative amount, because the setter
		/// only checks for equality.
		/// </summary>
		private decimal domyslnaKwotaUbezpieczenia;

		private bool zwiekszajUbezpieczenieDoWartosciPobrania;

		private bool zaznaczZwrotDokumentow;

		private bool zaznaczDoreczenieWSobote;

		private bool zaznaczSerwisEmail;

		private bool zaznaczSerwisSMS;

		private bool pobierajWageZSello;

		private bool wstawiajDomyslnaWage;

		private decimal domyslnaWagaPaczki;

		private RodzajPaczkiPatron domyslnyRodzajPaczki;

		private decimal domyslnaWysokosc;

		private decimal domyslnaDlugosc;

		private decimal domyslnaSzerokosc;

		private bool domyslnyNiestandard;

		private bool dodajNumerPaczkiDoNumeruZewnetrznego;

		private bool dodajNumerPaczkiDoOpisuZawartosci;

		private bool dodajNickDoOpisuZawartosci;

		private bool dodajNumerParagonuDoOpisuZawartosci;

		private bool dodajNumerAukcjiDoOpisuZawartosci;

		private bool dodajTytulAukcjiDoOpisuZawartosc;

		/// <summary>
		/// This field and the two string fields after it start as null, and null is a value the
		/// setters accept and store.
		/// </summary>
		private string stalyOpisZawartosci;

		private string mpk;

		private string numerRachunkuBankowego;

		private FormatEtykietyPatron formatEtykiety;

		private SerwisPatron domyslnySerwis;

		/// <summary>
		/// The attribute targets the compiler-generated delegate field, so subscribed listeners are
		/// kept out of the serialized data for serializers that honor NonSerialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The constructor assigns through the properties, but no handler can be attached yet, so
		/// no event fires; Odczytaj returns these values when no stored instance comes back.
		/// </summary>
		public SelloDoPatronUstawienia()
		{
			PobierajWageZSello = true;
			DomyslnyRodzajPaczki = RodzajPaczkiPatron.Paczka;
			FormatEtykiety = FormatEtykietyPatron.PDF;
			DodajNumerPaczkiDoNumeruZewnetrznego = true;
			DodajNumerPaczkiDoOpisuZawartosci = true;
		}

		/// <summary>
		/// Every property follows one pattern: the setter returns early when the new value equals
		/// the stored one, so writing back an unchanged value notifies no listener.
		/// </summary>
		public bool UbezpieczenieZSello
		{
			get
			{
				return ubezpieczenieZSello;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (ubezpieczenieZSello == value)
				{
					return;
				}
				ubezpieczenieZSello = value;
				// The event is raised only after the field is assigned, so a handler reading the
				// property sees the new value; nameof keeps the event text equal to the property
				// name.
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZSello)));
			}
		}

		public bool DomyslneUbezpieczenie
		{
			get
			{
				return domyslneUbezpieczenie;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (domyslneUbezpieczenie == value)
				{
					return;
				}
				domyslneUbezpieczenie = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneUbezpieczenie)));
			}
		}

		/// <summary>
		/// Decimal equality ignores scale, so 5.0m and 5.00m compare equal: setting 5.00m over 5.0m
		/// returns early, raises nothing and keeps the stored 5.0m.
		/// </summary>
		public decimal DomyslnaKwotaUbezpieczenia
		{
			get
			{
				return domyslnaKwotaUbezpieczenia;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (domyslnaKwotaUbezpieczenia == value)
				{
					return;
				}
				domyslnaKwotaUbezpieczenia = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
			}
		}

		public bool ZwiekszajUbezpieczenieDoWartosciPobrania
		{
			get
			{
				return zwiekszajUbezpieczenieDoWartosciPobrania;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (zwiekszajUbezpieczenieDoWartosciPobrania == value)
				{
					return;
				}
				zwiekszajUbezpieczenieDoWartosciPobrania = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoWartosciPobrania)));
			}
		}

		public bool ZaznaczZwrotDokumentow
		{
			get
			{
				return zaznaczZwrotDokumentow;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (zaznaczZwrotDokumentow == value)
				{
					return;
				}
				zaznaczZwrotDokumentow = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczZwrotDokumentow)));
			}
		}

		public bool ZaznaczDoreczenieWSobote
		{
			get
			{
				return zaznaczDoreczenieWSobote;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (zaznaczDoreczenieWSobote == value)
				{
					return;
				}
				zaznaczDoreczenieWSobote = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczDoreczenieWSobote)));
			}
		}

		public bool ZaznaczSerwisEmail
		{
			get
			{
				return zaznaczSerwisEmail;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (zaznaczSerwisEmail == value)
				{
					return;
				}
				zaznaczSerwisEmail = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczSerwisEmail)));
			}
		}

		public bool ZaznaczSerwisSMS
		{
			get
			{
				return zaznaczSerwisSMS;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (zaznaczSerwisSMS == value)
				{
					return;
				}
				zaznaczSerwisSMS = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczSerwisSMS)));
			}
		}

		/// <summary>
		/// True from the constructor, so a fresh instance starts with this option on while
		/// WstawiajDomyslnaWage starts off.
		/// </summary>
		public bool PobierajWageZSello
		{
			get
			{
				return pobierajWageZSello;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (pobierajWageZSello == value)
				{
					return;
				}
				pobierajWageZSello = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierajWageZSello)));
			}
		}

		public bool WstawiajDomyslnaWage
		{
			get
			{
				return wstawiajDomyslnaWage;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (wstawiajDomyslnaWage == value)
				{
					return;
				}
				wstawiajDomyslnaWage = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslnaWage)));
			}
		}

		/// <summary>
		/// Equality by value here too, so 2m written over 2.000m keeps the stored scale and raises
		/// no event.
		/// </summary>
		public decimal DomyslnaWagaPaczki
		{
			get
			{
				return domyslnaWagaPaczki;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (domyslnaWagaPaczki == value)
				{
					return;
				}
				domyslnaWagaPaczki = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWagaPaczki)));
			}
		}

		/// <summary>
		/// Enum values compare by underlying number; the constructor sets Paczka instead of leaving
		/// the zero value.
		/// </summary>
		public RodzajPaczkiPatron DomyslnyRodzajPaczki
		{
			get
			{
				return domyslnyRodzajPaczki;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (domyslnyRodzajPaczki == value)
				{
					return;
				}
				domyslnyRodzajPaczki = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyRodzajPaczki)));
			}
		}

		/// <summary>
		/// Height, length and width below are separate values with no check between them or against
		/// DomyslnyNiestandard.
		/// </summary>
		public decimal DomyslnaWysokosc
		{
			get
			{
				return domyslnaWysokosc;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (domyslnaWysokosc == value)
				{
					return;
				}
				domyslnaWysokosc = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
			}
		}

		public decimal DomyslnaDlugosc
		{
			get
			{
				return domyslnaDlugosc;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (domyslnaDlugosc == value)
				{
					return;
				}
				domyslnaDlugosc = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
			}
		}

		public decimal DomyslnaSzerokosc
		{
			get
			{
				return domyslnaSzerokosc;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (domyslnaSzerokosc == value)
				{
					return;
				}
				domyslnaSzerokosc = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
			}
		}

		public bool DomyslnyNiestandard
		{
			get
			{
				return domyslnyNiestandard;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (domyslnyNiestandard == value)
				{
					return;
				}
				domyslnyNiestandard = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyNiestandard)));
			}
		}

		/// <summary>
		/// Both this flag and the next one are set to true by the constructor, unlike the other
		/// description flags, which start false.
		/// </summary>
		public bool DodajNumerPaczkiDoNumeruZewnetrznego
		{
			get
			{
				return dodajNumerPaczkiDoNumeruZewnetrznego;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (dodajNumerPaczkiDoNumeruZewnetrznego == value)
				{
					return;
				}
				dodajNumerPaczkiDoNumeruZewnetrznego = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerPaczkiDoNumeruZewnetrznego)));
			}
		}

		public bool DodajNumerPaczkiDoOpisuZawartosci
		{
			get
			{
				return dodajNumerPaczkiDoOpisuZawartosci;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (dodajNumerPaczkiDoOpisuZawartosci == value)
				{
					return;
				}
				dodajNumerPaczkiDoOpisuZawartosci = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerPaczkiDoOpisuZawartosci)));
			}
		}

		public bool DodajNickDoOpisuZawartosci
		{
			get
			{
				return dodajNickDoOpisuZawartosci;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (dodajNickDoOpisuZawartosci == value)
				{
					return;
				}
				dodajNickDoOpisuZawartosci = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickDoOpisuZawartosci)));
			}
		}

		public bool DodajNumerParagonuDoOpisuZawartosci
		{
			get
			{
				return dodajNumerParagonuDoOpisuZawartosci;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (dodajNumerParagonuDoOpisuZawartosci == value)
				{
					return;
				}
				dodajNumerParagonuDoOpisuZawartosci = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerParagonuDoOpisuZawartosci)));
			}
		}

		public bool DodajNumerAukcjiDoOpisuZawartosci
		{
			get
			{
				return dodajNumerAukcjiDoOpisuZawartosci;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (dodajNumerAukcjiDoOpisuZawartosci == value)
				{
					return;
				}
				dodajNumerAukcjiDoOpisuZawartosci = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoOpisuZawartosci)));
			}
		}

		/// <summary>
		/// The event carries this exact property name, ending in Zawartosc, so listeners that
		/// filter by name must use that spelling.
		/// </summary>
		public bool DodajTytulAukcjiDoOpisuZawartosc
		{
			get
			{
				return dodajTytulAukcjiDoOpisuZawartosc;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (dodajTytulAukcjiDoOpisuZawartosc == value)
				{
					return;
				}
				dodajTytulAukcjiDoOpisuZawartosc = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoOpisuZawartosc)));
			}
		}

		public string StalyOpisZawartosci
		{
			get
			{
				return stalyOpisZawartosci;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				// Ordinal comparison is case-sensitive: changing "abc" to "ABC" raises the event,
				// two nulls are equal, and null versus "" counts as a change.
				if (string.Equals(stalyOpisZawartosci, value, StringComparison.Ordinal))
				{
					return;
				}
				stalyOpisZawartosci = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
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
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				// The same ordinal rules as StalyOpisZawartosci: any difference in case or
				// whitespace counts as a change.
				if (string.Equals(mpk, value, StringComparison.Ordinal))
				{
					return;
				}
				mpk = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mpk)));
			}
		}

		public string NumerRachunkuBankowego
		{
			get
			{
				return numerRachunkuBankowego;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				// The string == operator also compares values ordinally, so this setter treats
				// null, "" and case exactly as the two ordinal setters above do.
				if (numerRachunkuBankowego == value)
				{
					return;
				}
				numerRachunkuBankowego = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerRachunkuBankowego)));
			}
		}

		public FormatEtykietyPatron FormatEtykiety
		{
			get
			{
				return formatEtykiety;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				if (formatEtykiety == value)
				{
					return;
				}
				formatEtykiety = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatEtykiety)));
			}
		}

		public SerwisPatron DomyslnySerwis
		{
			get
			{
				return domyslnySerwis;
			}
			set
			{
				SelloDoPatronUstawienia selloDoPatronUstawienia = this;
				// object.Equals treats two nulls as equal and otherwise calls Equals on the stored
				// value; if SerwisPatron is a class without an Equals override, an equal-looking
				// copy still counts as a change.
				if (object.Equals(domyslnySerwis, value))
				{
					return;
				}
				domyslnySerwis = value;
				selloDoPatronUstawienia.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySerwis)));
			}
		}

		/// <summary>
		/// Writes this instance with its current values; it raises no PropertyChanged event.
		/// </summary>
		public void Zapisz()
		{
			Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
		}

		/// <summary>
		/// The ?? fallback means this method never returns null: a null result from the
		/// deserializer yields a new instance with the constructor defaults.
		/// </summary>
		public static SelloDoPatronUstawienia Odczytaj()
		{
			return Serializacja.DeSerializeObject<SelloDoPatronUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SelloDoPatronUstawienia();
		}

		/// <summary>
		/// The null-conditional call reads the delegate once and does nothing when no handler is
		/// attached; it is protected so derived types can raise the event too.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
