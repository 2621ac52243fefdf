/*
 * Holds a set of user-adjustable defaults and flags as a serializable object that raises
 * PropertyChanged whenever a setter stores a different value, so views bound to it can refresh.
 * Each public property wraps one private field. Its setter compares the old and new value,
 * assigns, then notifies with an event-args object taken from PropertyChangedArgsCache. The
 * constructor gives a few properties non-default starting values through those same setters.
 * Zapisz hands the whole instance to Serializacja under a fixed file name, and the static Odczytaj
 * reads it back from the same name and location, falling back to a freshly constructed instance
 * when the read yields null.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_DHL
{
	/// <summary>
	/// [Serializable] marks the instance, including every private backing field below, as eligible
	/// for formatter-based serialization; the event's delegate field is excluded separately further
	/// down.
	/// </summary>
	[Serializable]
	public class SelloDoDhlUstawienia : INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by Zapisz and Odczytaj so both address the same stored file; changing it means
		/// settings written under the old name are no longer read by Odczytaj.
		/// </summary>
		private const string NAZWA_PLIKU = "sello_dhl_ustawienia.xml";

		/// <summary>
		/// Backing fields are read and written only through their matching properties, so a change
		/// made through a property raises PropertyChanged, while a direct assignment to a field
		/// would not. Fields the constructor does not set start at false, 0 or null.
		/// </summary>
		private string domyslnyKodKraju;

		private bool ubezpieczenieZSello;

		private bool wstawiajUbezpieczenieDomyslne;

		/// <summary>
		/// The only decimal setting; its setter compares with decimal.Equals, so values that differ
		/// only in scale count as equal (see the setter).
		/// </summary>
		private decimal domyslnaKwotaUbezpieczenia;

		private bool zwiekszajUbezpieczenieDoKwotyPobrania;

		private TypUslugiDhl24 domyslnyTypUslugi;

		private bool potwierdzeniePrzyDoreczeniu;

		private bool informacjaPrzedDoreczeniem;

		private bool preawizacja;

		private TypPaczkiDhl24 domyslnyTypPaczki;

		private bool wagaZSello;

		private bool wstawiajWageDomyslna;

		/// <summary>
		/// The weight, dimensions and package count are plain ints with no range check anywhere in
		/// this class, so zero or negative values are stored exactly as given.
		/// </summary>
		private int domyslnaWagaPaczki;

		private int domyslnaDlugosc;

		private int domyslnaSzerokosc;

		private int domyslnaWysokosc;

		private bool domyslnyNiestandard;

		private int domyslnaLiczbaOpakowan;

		/// <summary>
		/// The description, comment, Mpk and reference groups each have their own independent set
		/// of flags; nothing in this class links one group to another or checks combinations.
		/// </summary>
		private string stalyOpisZawartosci;

		private bool dodajNumerPaczkiDoOpisuZawartosci;

		private bool dodajNumerParagonuDoOpisuZawartosci;

		private bool dodajNickDoOpisuZawartosci;

		private bool dodajNumerAukcjiDoOpisuZawartosci;

		private bool dodajTytulAukcjiDoOpisuZawartosc;

		private bool dodajSymboleTowarowDoOpisu;

		private string stalyKomentarz;

		private bool dodajNumerPaczkiDoKomentarza;

		private bool dodajNumerParagonuDoKomentarza;

		private bool dodajNickDoKomentarza;

		private bool dodajNumerAukcjiDoKomentarza;

		private bool dodajTytulAukcjiDoKomentarza;

		private bool dodajSymboleTowarowDoKomentarza;

		private bool dodajNumerPaczkiDoMpk;

		private bool dodajNumerParagonuDoMpk;

		private bool dodajNickDoMpk;

		private bool danePodpaczekZDefinicji;

		private bool dodajNumerPaczkiDoReferencji;

		private bool dodajNumerParagonuDoReferencji;

		private bool dodajNickDoMpkReferencji;

		/// <summary>
		/// The two range bounds are kept as raw strings with no parsing, format or ordering check
		/// in this class, so a start later than the end is accepted as is.
		/// </summary>
		private string poczatekZakresuOdbioru;

		private string koniecZakresuOdbioru;

		/// <summary>
		/// The field: target puts NonSerialized on the compiler-generated delegate field behind the
		/// event, so a formatter honouring [Serializable] does not try to persist the subscribers
		/// along with the settings.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public string DomyslnyKodKraju
		{
			get
			{
				return domyslnyKodKraju;
			}
			set
			{
				// Ordinal comparison treats null and the empty string as different, and strings
				// that differ only in case as different too, so setting "pl" over "PL" stores it
				// and raises the event. Skipping equal values means no notification is sent when
				// nothing changed.
				if (!string.Equals(domyslnyKodKraju, value, StringComparison.Ordinal))
				{
					domyslnyKodKraju = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnyKodKraju);
				}
			}
		}

		/// <summary>
		/// Every setter follows the same order: the field is assigned before the event fires, so a
		/// handler reading the property inside its callback already sees the new value.
		/// </summary>
		public bool UbezpieczenieZSello
		{
			get
			{
				return ubezpieczenieZSello;
			}
			set
			{
				if (ubezpieczenieZSello != value)
				{
					ubezpieczenieZSello = value;
					OnPropertyChanged(PropertyChangedArgsCache.UbezpieczenieZSello);
				}
			}
		}

		public bool WstawiajUbezpieczenieDomyslne
		{
			get
			{
				return wstawiajUbezpieczenieDomyslne;
			}
			set
			{
				if (wstawiajUbezpieczenieDomyslne != value)
				{
					wstawiajUbezpieczenieDomyslne = value;
					OnPropertyChanged(PropertyChangedArgsCache.WstawiajUbezpieczenieDomyslne);
				}
			}
		}

		public decimal DomyslnaKwotaUbezpieczenia
		{
			get
			{
				return domyslnaKwotaUbezpieczenia;
			}
			set
			{
				// decimal.Equals compares numeric value, not scale: with the field at 100.0,
				// setting 100.00 compares as equal here, so the field keeps 100.0 and no event is
				// raised.
				if (!decimal.Equals(domyslnaKwotaUbezpieczenia, value))
				{
					domyslnaKwotaUbezpieczenia = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnaKwotaUbezpieczenia);
				}
			}
		}

		public bool ZwiekszajUbezpieczenieDoKwotyPobrania
		{
			get
			{
				return zwiekszajUbezpieczenieDoKwotyPobrania;
			}
			set
			{
				if (zwiekszajUbezpieczenieDoKwotyPobrania != value)
				{
					zwiekszajUbezpieczenieDoKwotyPobrania = value;
					OnPropertyChanged(PropertyChangedArgsCache.ZwiekszajUbezpieczenieDoKwotyPobrania);
				}
			}
		}

		public TypUslugiDhl24 DomyslnyTypUslugi
		{
			get
			{
				return domyslnyTypUslugi;
			}
			set
			{
				// Enum values compare by their underlying number, so any value cast from an
				// integer, whether or not it is a defined member, is stored and reported when it
				// differs.
				if (domyslnyTypUslugi != value)
				{
					domyslnyTypUslugi = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnyTypUslugi);
				}
			}
		}

		public bool PotwierdzeniePrzyDoreczeniu
		{
			get
			{
				return potwierdzeniePrzyDoreczeniu;
			}
			set
			{
				if (potwierdzeniePrzyDoreczeniu != value)
				{
					potwierdzeniePrzyDoreczeniu = value;
					OnPropertyChanged(PropertyChangedArgsCache.PotwierdzeniePrzyDoreczeniu);
				}
			}
		}

		public bool InformacjaPrzedDoreczeniem
		{
			get
			{
				return informacjaPrzedDoreczeniem;
			}
			set
			{
				if (informacjaPrzedDoreczeniem != value)
				{
					informacjaPrzedDoreczeniem = value;
					OnPropertyChanged(PropertyChangedArgsCache.InformacjaPrzedDoreczeniem);
				}
			}
		}

		public bool Preawizacja
		{
			get
			{
				return preawizacja;
			}
			set
			{
				if (preawizacja != value)
				{
					preawizacja = value;
					OnPropertyChanged(PropertyChangedArgsCache.Preawizacja);
				}
			}
		}

		public TypPaczkiDhl24 DomyslnyTypPaczki
		{
			get
			{
				return domyslnyTypPaczki;
			}
			set
			{
				if (domyslnyTypPaczki != value)
				{
					domyslnyTypPaczki = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnyTypPaczki);
				}
			}
		}

		public bool WagaZSello
		{
			get
			{
				return wagaZSello;
			}
			set
			{
				if (wagaZSello != value)
				{
					wagaZSello = value;
					OnPropertyChanged(PropertyChangedArgsCache.WagaZSello);
				}
			}
		}

		public bool WstawiajWageDomyslna
		{
			get
			{
				return wstawiajWageDomyslna;
			}
			set
			{
				if (wstawiajWageDomyslna != value)
				{
					wstawiajWageDomyslna = value;
					OnPropertyChanged(PropertyChangedArgsCache.WstawiajWageDomyslna);
				}
			}
		}

		public int DomyslnaWagaPaczki
		{
			get
			{
				return domyslnaWagaPaczki;
			}
			set
			{
				// No validation happens here: the value is stored as given, including zero or
				// negatives, and only a real change notifies.
				if (domyslnaWagaPaczki != value)
				{
					domyslnaWagaPaczki = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnaWagaPaczki);
				}
			}
		}

		public int DomyslnaDlugosc
		{
			get
			{
				return domyslnaDlugosc;
			}
			set
			{
				if (domyslnaDlugosc != value)
				{
					domyslnaDlugosc = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnaDlugosc);
				}
			}
		}

		public int DomyslnaSzerokosc
		{
			get
			{
				return domyslnaSzerokosc;
			}
			set
			{
				if (domyslnaSzerokosc != value)
				{
					domyslnaSzerokosc = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnaSzerokosc);
				}
			}
		}

		public int DomyslnaWysokosc
		{
			get
			{
				return domyslnaWysokosc;
			}
			set
			{
				if (domyslnaWysokosc != value)
				{
					domyslnaWysokosc = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnaWysokosc);
				}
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
				if (domyslnyNiestandard != value)
				{
					domyslnyNiestandard = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnyNiestandard);
				}
			}
		}

		public int DomyslnaLiczbaOpakowan
		{
			get
			{
				return domyslnaLiczbaOpakowan;
			}
			set
			{
				if (domyslnaLiczbaOpakowan != value)
				{
					domyslnaLiczbaOpakowan = value;
					OnPropertyChanged(PropertyChangedArgsCache.DomyslnaLiczbaOpakowan);
				}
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
				if (!string.Equals(stalyOpisZawartosci, value, StringComparison.Ordinal))
				{
					stalyOpisZawartosci = value;
					OnPropertyChanged(PropertyChangedArgsCache.StalyOpisZawartosci);
				}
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
				if (dodajNumerPaczkiDoOpisuZawartosci != value)
				{
					dodajNumerPaczkiDoOpisuZawartosci = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerPaczkiDoOpisuZawartosci);
				}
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
				if (dodajNumerParagonuDoOpisuZawartosci != value)
				{
					dodajNumerParagonuDoOpisuZawartosci = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerParagonuDoOpisuZawartosci);
				}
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
				if (dodajNickDoOpisuZawartosci != value)
				{
					dodajNickDoOpisuZawartosci = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNickDoOpisuZawartosci);
				}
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
				if (dodajNumerAukcjiDoOpisuZawartosci != value)
				{
					dodajNumerAukcjiDoOpisuZawartosci = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoOpisuZawartosci);
				}
			}
		}

		public bool DodajTytulAukcjiDoOpisuZawartosc
		{
			get
			{
				return dodajTytulAukcjiDoOpisuZawartosc;
			}
			set
			{
				if (dodajTytulAukcjiDoOpisuZawartosc != value)
				{
					dodajTytulAukcjiDoOpisuZawartosc = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoOpisuZawartosc);
				}
			}
		}

		public bool DodajSymboleTowarowDoOpisu
		{
			get
			{
				return dodajSymboleTowarowDoOpisu;
			}
			set
			{
				if (dodajSymboleTowarowDoOpisu != value)
				{
					dodajSymboleTowarowDoOpisu = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajSymboleTowarowDoOpisu);
				}
			}
		}

		public string StalyKomentarz
		{
			get
			{
				return stalyKomentarz;
			}
			set
			{
				// Same ordinal rule as DomyslnyKodKraju, so a change of letter case alone is
				// stored and notified.
				if (!string.Equals(stalyKomentarz, value, StringComparison.Ordinal))
				{
					stalyKomentarz = value;
					OnPropertyChanged(PropertyChangedArgsCache.StalyKomentarz);
				}
			}
		}

		public bool DodajNumerPaczkiDoKomentarza
		{
			get
			{
				return dodajNumerPaczkiDoKomentarza;
			}
			set
			{
				if (dodajNumerPaczkiDoKomentarza != value)
				{
					dodajNumerPaczkiDoKomentarza = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerPaczkiDoKomentarza);
				}
			}
		}

		public bool DodajNumerParagonuDoKomentarza
		{
			get
			{
				return dodajNumerParagonuDoKomentarza;
			}
			set
			{
				if (dodajNumerParagonuDoKomentarza != value)
				{
					dodajNumerParagonuDoKomentarza = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerParagonuDoKomentarza);
				}
			}
		}

		public bool DodajNickDoKomentarza
		{
			get
			{
				return dodajNickDoKomentarza;
			}
			set
			{
				if (dodajNickDoKomentarza != value)
				{
					dodajNickDoKomentarza = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNickDoKomentarza);
				}
			}
		}

		public bool DodajNumerAukcjiDoKomentarza
		{
			get
			{
				return dodajNumerAukcjiDoKomentarza;
			}
			set
			{
				if (dodajNumerAukcjiDoKomentarza != value)
				{
					dodajNumerAukcjiDoKomentarza = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoKomentarza);
				}
			}
		}

		public bool DodajTytulAukcjiDoKomentarza
		{
			get
			{
				return dodajTytulAukcjiDoKomentarza;
			}
			set
			{
				if (dodajTytulAukcjiDoKomentarza != value)
				{
					dodajTytulAukcjiDoKomentarza = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoKomentarza);
				}
			}
		}

		public bool DodajSymboleTowarowDoKomentarza
		{
			get
			{
				return dodajSymboleTowarowDoKomentarza;
			}
			set
			{
				if (dodajSymboleTowarowDoKomentarza != value)
				{
					dodajSymboleTowarowDoKomentarza = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajSymboleTowarowDoKomentarza);
				}
			}
		}

		public bool DodajNumerPaczkiDoMpk
		{
			get
			{
				return dodajNumerPaczkiDoMpk;
			}
			set
			{
				if (dodajNumerPaczkiDoMpk != value)
				{
					dodajNumerPaczkiDoMpk = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerPaczkiDoMpk);
				}
			}
		}

		public bool DodajNumerParagonuDoMpk
		{
			get
			{
				return dodajNumerParagonuDoMpk;
			}
			set
			{
				if (dodajNumerParagonuDoMpk != value)
				{
					dodajNumerParagonuDoMpk = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerParagonuDoMpk);
				}
			}
		}

		public bool DodajNickDoMpk
		{
			get
			{
				return dodajNickDoMpk;
			}
			set
			{
				if (dodajNickDoMpk != value)
				{
					dodajNickDoMpk = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNickDoMpk);
				}
			}
		}

		public bool DanePodpaczekZDefinicji
		{
			get
			{
				return danePodpaczekZDefinicji;
			}
			set
			{
				if (danePodpaczekZDefinicji != value)
				{
					danePodpaczekZDefinicji = value;
					OnPropertyChanged(PropertyChangedArgsCache.DanePodpaczekZDefinicji);
				}
			}
		}

		public bool DodajNumerPaczkiDoReferencji
		{
			get
			{
				return dodajNumerPaczkiDoReferencji;
			}
			set
			{
				if (dodajNumerPaczkiDoReferencji != value)
				{
					dodajNumerPaczkiDoReferencji = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerPaczkiDoReferencji);
				}
			}
		}

		public bool DodajNumerParagonuDoReferencji
		{
			get
			{
				return dodajNumerParagonuDoReferencji;
			}
			set
			{
				if (dodajNumerParagonuDoReferencji != value)
				{
					dodajNumerParagonuDoReferencji = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNumerParagonuDoReferencji);
				}
			}
		}

		public bool DodajNickDoMpkReferencji
		{
			get
			{
				return dodajNickDoMpkReferencji;
			}
			set
			{
				if (dodajNickDoMpkReferencji != value)
				{
					dodajNickDoMpkReferencji = value;
					OnPropertyChanged(PropertyChangedArgsCache.DodajNickDoMpkReferencji);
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
				// As with the other string settings, changing from null to empty or the reverse
				// counts as a change and raises the event.
				if (!string.Equals(poczatekZakresuOdbioru, value, StringComparison.Ordinal))
				{
					poczatekZakresuOdbioru = value;
					OnPropertyChanged(PropertyChangedArgsCache.PoczatekZakresuOdbioru);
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
					OnPropertyChanged(PropertyChangedArgsCache.KoniecZakresuOdbioru);
				}
			}
		}

		/// <summary>
		/// This runs before any handler can subscribe, so the setter calls here assign values
		/// without notifying anyone. Only five settings get non-default starting values; everything
		/// else stays false, zero or null. If a value assigned here equals the type default, for
		/// example an enum member whose number is zero, the setter's comparison skips it, which
		/// leaves the same value in place anyway.
		/// </summary>
		public SelloDoDhlUstawienia()
		{
			WstawiajUbezpieczenieDomyslne = true;
			DomyslnyTypUslugi = TypUslugiDhl24.Krajowa;
			DomyslnyTypPaczki = TypPaczkiDhl24.Paczka;
			WagaZSello = true;
			DodajNumerPaczkiDoOpisuZawartosci = true;
		}

		/// <summary>
		/// Writes the current state of this instance under NAZWA_PLIKU in the
		/// MiejsceZapisu.Ustawienia location; it neither changes any field nor raises
		/// PropertyChanged.
		/// </summary>
		public void Zapisz()
		{
			Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
		}

		public static SelloDoDhlUstawienia Odczytaj()
		{
			// The ?? fallback means a null result from the deserializer yields a fresh instance
			// carrying the constructor defaults, so callers never receive null from this method.
			// Each call returns a new object, so handlers subscribed to an earlier instance are
			// not attached to the one returned.
			return Serializacja.DeSerializeObject<SelloDoDhlUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SelloDoDhlUstawienia();
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the delegate into a local first means a handler removed on another thread
			// between the null check and the call cannot leave a null to invoke; with no
			// subscribers the method does nothing. It is protected, so derived types can raise
			// notifications with their own args.
			PropertyChangedEventHandler propertyChangedEventHandler = PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, eventArgs);
			}
		}
	}
}
