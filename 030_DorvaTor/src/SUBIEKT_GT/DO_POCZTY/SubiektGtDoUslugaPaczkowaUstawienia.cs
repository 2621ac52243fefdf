/*
 * Holds a serializable set of flags, amounts, texts and an insurance kind, and persists it to a
 * file in the MiejsceZapisu.Ustawienia location through Serializacja. Odczytaj loads a saved
 * instance or falls back to a fresh one that carries the constructor defaults. Zapisz writes the
 * current state back under the same file name, so the two stay a matching pair. Every property
 * setter compares the new value with its backing field. Only when they differ does it store the
 * value and raise PropertyChanged through OnPropertyChanged, so bound views refresh without
 * redundant notifications.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
	/// <summary>
	/// Marked serializable so the whole instance can be stored; the PropertyChanged event below is
	/// kept out of that through its field attribute.
	/// </summary>
	[Serializable]
	public class SubiektGtDoUslugaPaczkowaUstawienia : INotifyPropertyChanged
	{
		/// <summary>
		/// Holds the same file name that Odczytaj and Zapisz pass to Serializacja as a literal.
		/// </summary>
		private const string NAZWA_PLIKU = "subiekt_gt_poczta_usluga_pocztowa_ustawienia.xml";
			/// <summary>
			/// Sets the defaults that a new or fallback instance starts with: five flags set to
			/// true and RodzajUbezpieczenia set to STANDARD. Every other bool stays false,
			/// DomyslnaWaga and both decimal amounts stay 0, and the three strings stay null. The
			/// assignments go through the setters, but no handler can be attached yet, so no event
			/// reaches anyone.
			/// </summary>
			public SubiektGtDoUslugaPaczkowaUstawienia()
		{
			this.WstawiajWageZDokumentu = true;
			this.RodzajUbezpieczenia = RodzajUbezpieczeniaType.STANDARD;
			this.WartoscDomyslna = true;
			this.UbezpieczenieDomyslne = true;
			this.DodajNumerDokumentuDoZawartosci = true;
			this.DodajNumerDokumentuDoTytulu = true;
		}

		/// <summary>
		/// Pattern shared by every property here: the guard returns early on an equal value, so
		/// setting the same value twice raises PropertyChanged at most once. The name string passed
		/// to the event must match the property name exactly or bindings will not refresh.
		/// </summary>
		public bool WstawiajWageZDokumentu
		{
			get
			{
				return this.wstawiajWageZDokumentu;
			}
			set
			{
				if (this.wstawiajWageZDokumentu == value)
				{
					return;
				}
				this.wstawiajWageZDokumentu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("WstawiajWageZDokumentu"));
			}
		}

		public bool UstawiajWageDomyslna
		{
			get
			{
				return this.ustawiajWageDomyslna;
			}
			set
			{
				if (this.ustawiajWageDomyslna == value)
				{
					return;
				}
				this.ustawiajWageDomyslna = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("UstawiajWageDomyslna"));
			}
		}

		/// <summary>
		/// Plain int with no range check, so zero or negative values are stored as given.
		/// </summary>
		public int DomyslnaWaga
		{
			get
			{
				return this.domyslnaWaga;
			}
			set
			{
				if (this.domyslnaWaga == value)
				{
					return;
				}
				this.domyslnaWaga = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DomyslnaWaga"));
			}
		}

		/// <summary>
		/// Ordinal comparison is case-sensitive, so changing "ab" to "AB" raises the event, while
		/// null to null returns early; an empty string and null count as different.
		/// </summary>
		public string NumerKontaBankowego
		{
			get
			{
				return this.numerKontaBankowego;
			}
			set
			{
				if (string.Equals(this.numerKontaBankowego, value, StringComparison.Ordinal))
				{
					return;
				}
				this.numerKontaBankowego = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("NumerKontaBankowego"));
			}
		}

		public bool SprawdzanieZawartosciPrzezOdbiorce
		{
			get
			{
				return this.sprawdzanieZawartosciPrzezOdbiorce;
			}
			set
			{
				if (this.sprawdzanieZawartosciPrzezOdbiorce == value)
				{
					return;
				}
				this.sprawdzanieZawartosciPrzezOdbiorce = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("SprawdzanieZawartosciPrzezOdbiorce"));
			}
		}

		/// <summary>
		/// Enum compared by value; STANDARD from the constructor is what a fallback instance from
		/// Odczytaj carries.
		/// </summary>
		public RodzajUbezpieczeniaType RodzajUbezpieczenia
		{
			get
			{
				return this.rodzajUbezpieczenia;
			}
			set
			{
				if (this.rodzajUbezpieczenia == value)
				{
					return;
				}
				this.rodzajUbezpieczenia = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("RodzajUbezpieczenia"));
			}
		}

		public bool WartoscZWartosciDokumentu
		{
			get
			{
				return this.wartoscZWartosciDokumentu;
			}
			set
			{
				if (this.wartoscZWartosciDokumentu == value)
				{
					return;
				}
				this.wartoscZWartosciDokumentu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("WartoscZWartosciDokumentu"));
			}
		}

		public bool WartoscDomyslna
		{
			get
			{
				return this.wartoscDomyslna;
			}
			set
			{
				if (this.wartoscDomyslna == value)
				{
					return;
				}
				this.wartoscDomyslna = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("WartoscDomyslna"));
			}
		}

		/// <summary>
		/// decimal.Equals compares numeric value, not scale: changing 1.0m to 1.00m returns early
		/// and raises nothing, and the stored value keeps its 1.0m scale.
		/// </summary>
		public decimal DomyslnaKwotaWartosci
		{
			get
			{
				return this.domyslnaKwotaWartosci;
			}
			set
			{
				if (decimal.Equals(this.domyslnaKwotaWartosci, value))
				{
					return;
				}
				this.domyslnaKwotaWartosci = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DomyslnaKwotaWartosci"));
			}
		}

		public bool ZwiekszajWartoscDoKwotyPobrania
		{
			get
			{
				return this.zwiekszajWartoscDoKwotyPobrania;
			}
			set
			{
				if (this.zwiekszajWartoscDoKwotyPobrania == value)
				{
					return;
				}
				this.zwiekszajWartoscDoKwotyPobrania = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ZwiekszajWartoscDoKwotyPobrania"));
			}
		}

		public bool UbezpieczenieZWartosci
		{
			get
			{
				return this.ubezpieczenieZWartosci;
			}
			set
			{
				if (this.ubezpieczenieZWartosci == value)
				{
					return;
				}
				this.ubezpieczenieZWartosci = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("UbezpieczenieZWartosci"));
			}
		}

		public bool UbezpieczenieDomyslne
		{
			get
			{
				return this.ubezpieczenieDomyslne;
			}
			set
			{
				if (this.ubezpieczenieDomyslne == value)
				{
					return;
				}
				this.ubezpieczenieDomyslne = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("UbezpieczenieDomyslne"));
			}
		}

		public decimal DomyslnaKwotaUbezpieczenia
		{
			get
			{
				return this.domyslnaKwotaUbezpieczenia;
			}
			set
			{
				if (decimal.Equals(this.domyslnaKwotaUbezpieczenia, value))
				{
					return;
				}
				this.domyslnaKwotaUbezpieczenia = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenia"));
			}
		}

		public bool ZwiekszajUbezpieczenieDoKwotyPobrania
		{
			get
			{
				return this.zwiekszajUbezpieczenieDoKwotyPobrania;
			}
			set
			{
				if (this.zwiekszajUbezpieczenieDoKwotyPobrania == value)
				{
					return;
				}
				this.zwiekszajUbezpieczenieDoKwotyPobrania = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoKwotyPobrania"));
			}
		}

		/// <summary>
		/// Like the other two string settings, it stays null unless a saved file or a caller
		/// supplies a value, so readers must be ready for null.
		/// </summary>
		public string StalyTekstTytulu
		{
			get
			{
				return this.stalyTekstTytulu;
			}
			set
			{
				if (string.Equals(this.stalyTekstTytulu, value, StringComparison.Ordinal))
				{
					return;
				}
				this.stalyTekstTytulu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("StalyTekstTytulu"));
			}
		}

		public bool DodajNumerDokumentuDoTytulu
		{
			get
			{
				return this.dodajNumerDokumentuDoTytulu;
			}
			set
			{
				if (this.dodajNumerDokumentuDoTytulu == value)
				{
					return;
				}
				this.dodajNumerDokumentuDoTytulu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNumerDokumentuDoTytulu"));
			}
		}

		public string StalyOpisZawartosci
		{
			get
			{
				return this.stalyOpisZawartosci;
			}
			set
			{
				if (string.Equals(this.stalyOpisZawartosci, value, StringComparison.Ordinal))
				{
					return;
				}
				this.stalyOpisZawartosci = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("StalyOpisZawartosci"));
			}
		}

		public bool DodajNumerDokumentuDoZawartosci
		{
			get
			{
				return this.dodajNumerDokumentuDoZawartosci;
			}
			set
			{
				if (this.dodajNumerDokumentuDoZawartosci == value)
				{
					return;
				}
				this.dodajNumerDokumentuDoZawartosci = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNumerDokumentuDoZawartosci"));
			}
		}

		public bool DodajNumerZrodlowyDoZawartosci
		{
			get
			{
				return this.dodajNumerZrodlowyDoZawartosci;
			}
			set
			{
				if (this.dodajNumerZrodlowyDoZawartosci == value)
				{
					return;
				}
				this.dodajNumerZrodlowyDoZawartosci = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNumerZrodlowyDoZawartosci"));
			}
		}

		public bool DodajNumerKoncowyDoZawartosci
		{
			get
			{
				return this.dodajNumerKoncowyDoZawartosci;
			}
			set
			{
				if (this.dodajNumerKoncowyDoZawartosci == value)
				{
					return;
				}
				this.dodajNumerKoncowyDoZawartosci = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNumerKoncowyDoZawartosci"));
			}
		}

		public bool DodajNumerOryginalnyDoZawartosci
		{
			get
			{
				return this.dodajNumerOryginalnyDoZawartosci;
			}
			set
			{
				if (this.dodajNumerOryginalnyDoZawartosci == value)
				{
					return;
				}
				this.dodajNumerOryginalnyDoZawartosci = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNumerOryginalnyDoZawartosci"));
			}
		}

		/// <summary>
		/// The ?? fallback means this never returns null: whenever DeSerializeObject yields null, a
		/// new instance with the constructor defaults is returned instead, and nothing is written
		/// to disk until Zapisz is called on it.
		/// </summary>
		public static SubiektGtDoUslugaPaczkowaUstawienia Odczytaj()
		{
			return Serializacja.DeSerializeObject<SubiektGtDoUslugaPaczkowaUstawienia>("subiekt_gt_poczta_usluga_pocztowa_ustawienia.xml", MiejsceZapisu.Ustawienia) ?? new SubiektGtDoUslugaPaczkowaUstawienia();
		}

		/// <summary>
		/// Writes this instance under the same file name and location that Odczytaj reads from.
		/// </summary>
		public void Zapisz()
		{
			Serializacja.SerializeObject<SubiektGtDoUslugaPaczkowaUstawienia>(this, "subiekt_gt_poczta_usluga_pocztowa_ustawienia.xml", MiejsceZapisu.Ustawienia);
		}

		/// <summary>
		/// NonSerialized on the backing field keeps subscribed handlers out of the stored state.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Shared by all setters; it does nothing when no handler is attached.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the delegate to a local first means that a handler removed on another thread
			// between the null check and the call cannot turn the call into a null dereference.
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged == null)
			{
				return;
			}
			propertyChanged(this, eventArgs);
		}

		/// <summary>
		/// Backing fields that this class reads and writes only through the properties above;
		/// assigning them directly would skip the change notification.
		/// </summary>
		private bool wstawiajWageZDokumentu;

		private bool ustawiajWageDomyslna;

		private int domyslnaWaga;

		private string numerKontaBankowego;

		private bool sprawdzanieZawartosciPrzezOdbiorce;

		private RodzajUbezpieczeniaType rodzajUbezpieczenia;

		private bool wartoscZWartosciDokumentu;

		private bool wartoscDomyslna;

		private decimal domyslnaKwotaWartosci;

		private bool zwiekszajWartoscDoKwotyPobrania;

		private bool ubezpieczenieZWartosci;

		private bool ubezpieczenieDomyslne;

		private decimal domyslnaKwotaUbezpieczenia;

		private bool zwiekszajUbezpieczenieDoKwotyPobrania;

		private string stalyTekstTytulu;

		private bool dodajNumerDokumentuDoTytulu;

		private string stalyOpisZawartosci;

		private bool dodajNumerDokumentuDoZawartosci;

		private bool dodajNumerZrodlowyDoZawartosci;

		private bool dodajNumerKoncowyDoZawartosci;

		private bool dodajNumerOryginalnyDoZawartosci;
	}
}
