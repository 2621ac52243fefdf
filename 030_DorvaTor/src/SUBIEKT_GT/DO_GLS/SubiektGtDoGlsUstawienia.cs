/*
 * Holds a set of options (flags, text, a default weight and country code, and lists of attribute
 * definitions) as a single object that raises change notifications and can be saved and reloaded.
 * Every property setter follows the same pattern: it compares the new value with the stored field,
 * returns early when they are equal, and otherwise stores it and raises PropertyChanged with the
 * property name. Zapisz writes the whole instance through Serializacja under a fixed file name in
 * the settings location. Odczytaj reads that same file back and falls back to a freshly
 * constructed default instance when nothing is returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_GLS
{
	[Serializable]
	public class SubiektGtDoGlsUstawienia : INotifyPropertyChanged
	{
		/// <summary>
		/// Zapisz and Odczytaj both use this name, so changing it makes previously saved settings
		/// unreachable by Odczytaj.
		/// </summary>
		private const string NAZWA_PLIKU = "subiekt_gt_gls_ustawienia.xml";

		#region pola
		private bool zaznaczajDorDo10;
		private bool zaznaczajDorDo12;
		private bool zaznaczajDostWSobote;
		private bool zaznaczajPickAndReturn;
		private BoolWarunkowySubiektGtUstawienia zaznaczajPickAndReturnWarunkowo;
		private BoolWarunkowySubiektGtUstawienia zaznaczajExchangeWarunkowo;
		private string staleUwagi;
		private bool dodajNumerDokumentuDoUwag;
		private bool dodajNumerFunalnyDoUwag;
		private bool dodajNumerZrodlowyDoUwag;
		private bool dodajNumerOryginaluDoUwag;
		/// <summary>
		/// Most list fields start as empty lists so callers can add to them without a null check;
		/// liczbaPaczek gets its empty list in the constructor instead.
		/// </summary>
		private List<AtrybutSubiektGtBase> atrybutyUwag = new List<AtrybutSubiektGtBase>();
		private List<AtrybutSubiektGtBase> liczbaPaczek;
		private List<AtrybutSubiektGtBase> referencjaPaczki = new List<AtrybutSubiektGtBase>();
		private bool wagaZDokumentu;
		private bool wstawiajDomyslnaWage;
		private decimal domyslnaWaga;
		private string domyslnyKodKraju;
		private List<AtrybutSubiektGtBase> atrybutyMpk = new List<AtrybutSubiektGtBase>();
		private bool dodajNumerDokumentuDoNrRef;
		private bool dodajTytulDokumentuDoNrRef;
		private string dodajTytulDokumentuDoNrRefRegex;
		private List<AtrybutSubiektGtBase> atrybutyNrRef = new List<AtrybutSubiektGtBase>();
		#endregion

		/// <summary>
		/// Defaults: the document number goes into the remarks and into the reference number,
		/// weight comes from the document, and every other flag stays false. The setters raise
		/// PropertyChanged here, but no handler can be attached yet, so nothing is notified.
		/// </summary>
		public SubiektGtDoGlsUstawienia()
		{
			DodajNumerDokumentuDoUwag = true;
			LiczbaPaczek = new List<AtrybutSubiektGtBase>();
			WagaZDokumentu = true;
			DodajNumerDokumentuDoNrRef = true;

			// Both conditional settings are created up front so code reading them after
			// construction finds an object rather than null.
			ZaznaczajPickAndReturnWarunkowo = new BoolWarunkowySubiektGtUstawienia();
			ZaznaczajExchangeWarunkowo = new BoolWarunkowySubiektGtUstawienia();
		}

		public bool ZaznaczajDorDo10
		{
			get { return zaznaczajDorDo10; }
			set
			{
				// Raising the event only on a real change stops bound listeners from reacting to a
				// value being reassigned to itself.
				if (zaznaczajDorDo10 == value) return;
				zaznaczajDorDo10 = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDorDo10)));
			}
		}

		public bool ZaznaczajDorDo12
		{
			get { return zaznaczajDorDo12; }
			set
			{
				if (zaznaczajDorDo12 == value) return;
				zaznaczajDorDo12 = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDorDo12)));
			}
		}

		public bool ZaznaczajDostWSobote
		{
			get { return zaznaczajDostWSobote; }
			set
			{
				if (zaznaczajDostWSobote == value) return;
				zaznaczajDostWSobote = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDostWSobote)));
			}
		}

		public bool ZaznaczajPickAndReturn
		{
			get { return zaznaczajPickAndReturn; }
			set
			{
				if (zaznaczajPickAndReturn == value) return;
				zaznaczajPickAndReturn = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajPickAndReturn)));
			}
		}

		public BoolWarunkowySubiektGtUstawienia ZaznaczajPickAndReturnWarunkowo
		{
			get { return zaznaczajPickAndReturnWarunkowo; }
			set
			{
				if (Equals(zaznaczajPickAndReturnWarunkowo, value)) return;
				zaznaczajPickAndReturnWarunkowo = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajPickAndReturnWarunkowo)));
			}
		}

		public BoolWarunkowySubiektGtUstawienia ZaznaczajExchangeWarunkowo
		{
			get { return zaznaczajExchangeWarunkowo; }
			set
			{
				if (Equals(zaznaczajExchangeWarunkowo, value)) return;
				zaznaczajExchangeWarunkowo = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajExchangeWarunkowo)));
			}
		}

		public string StaleUwagi
		{
			get { return staleUwagi; }
			set
			{
				// Ordinal comparison is case-sensitive, so changing "abc" to "ABC" still stores
				// the value and raises the event.
				if (string.Equals(staleUwagi, value, StringComparison.Ordinal)) return;
				staleUwagi = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(StaleUwagi)));
			}
		}

		public bool DodajNumerDokumentuDoUwag
		{
			get { return dodajNumerDokumentuDoUwag; }
			set
			{
				if (dodajNumerDokumentuDoUwag == value) return;
				dodajNumerDokumentuDoUwag = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoUwag)));
			}
		}

		public bool DodajNumerFunalnyDoUwag
		{
			get { return dodajNumerFunalnyDoUwag; }
			set
			{
				if (dodajNumerFunalnyDoUwag == value) return;
				dodajNumerFunalnyDoUwag = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerFunalnyDoUwag)));
			}
		}

		public bool DodajNumerZrodlowyDoUwag
		{
			get { return dodajNumerZrodlowyDoUwag; }
			set
			{
				if (dodajNumerZrodlowyDoUwag == value) return;
				dodajNumerZrodlowyDoUwag = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoUwag)));
			}
		}

		public bool DodajNumerOryginaluDoUwag
		{
			get { return dodajNumerOryginaluDoUwag; }
			set
			{
				if (dodajNumerOryginaluDoUwag == value) return;
				dodajNumerOryginaluDoUwag = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoUwag)));
			}
		}

		public List<AtrybutSubiektGtBase> AtrybutyUwag
		{
			get { return atrybutyUwag; }
			set
			{
				// List<T> does not override Equals, so this is a reference check. Assigning a
				// different list with the same items still raises the event, while adding to or
				// removing from the current list raises nothing.
				if (Equals(atrybutyUwag, value)) return;
				atrybutyUwag = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(AtrybutyUwag)));
			}
		}

		public List<AtrybutSubiektGtBase> LiczbaPaczek
		{
			get { return liczbaPaczek; }
			set
			{
				if (Equals(liczbaPaczek, value)) return;
				liczbaPaczek = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
			}
		}

		public List<AtrybutSubiektGtBase> ReferencjaPaczki
		{
			get { return referencjaPaczki; }
			set
			{
				if (Equals(referencjaPaczki, value)) return;
				referencjaPaczki = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ReferencjaPaczki)));
			}
		}

		public bool WagaZDokumentu
		{
			get { return wagaZDokumentu; }
			set
			{
				if (wagaZDokumentu == value) return;
				wagaZDokumentu = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZDokumentu)));
			}
		}

		public bool WstawiajDomyslnaWage
		{
			get { return wstawiajDomyslnaWage; }
			set
			{
				if (wstawiajDomyslnaWage == value) return;
				wstawiajDomyslnaWage = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslnaWage)));
			}
		}

		public decimal DomyslnaWaga
		{
			get { return domyslnaWaga; }
			set
			{
				// Equals on boxed decimals compares numeric value, so setting 2.50m when 2.5m is
				// stored returns early and keeps the old scale.
				if (Equals(domyslnaWaga, value)) return;
				domyslnaWaga = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
			}
		}

		public string DomyslnyKodKraju
		{
			get { return domyslnyKodKraju; }
			set
			{
				if (string.Equals(domyslnyKodKraju, value, StringComparison.Ordinal)) return;
				domyslnyKodKraju = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodKraju)));
			}
		}

		public List<AtrybutSubiektGtBase> AtrybutyMpk
		{
			get { return atrybutyMpk; }
			set
			{
				if (Equals(atrybutyMpk, value)) return;
				atrybutyMpk = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(AtrybutyMpk)));
			}
		}

		public bool DodajNumerDokumentuDoNrRef
		{
			get { return dodajNumerDokumentuDoNrRef; }
			set
			{
				if (dodajNumerDokumentuDoNrRef == value) return;
				dodajNumerDokumentuDoNrRef = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoNrRef)));
			}
		}

		/// <summary>
		/// Dodaje tytuł do nr ref
		/// </summary>
		public bool DodajTytulDokumentuDoNrRef
		{
			get { return dodajTytulDokumentuDoNrRef; }
			set
			{
				if (dodajTytulDokumentuDoNrRef == value) return;
				dodajTytulDokumentuDoNrRef = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulDokumentuDoNrRef)));
			}
		}

		public string DodajTytulDokumentuDoNrRefRegex
		{
			get { return dodajTytulDokumentuDoNrRefRegex; }
			set
			{
				// The text is stored as given. Nothing here checks that it is a valid pattern, so
				// a bad pattern only shows up where it is used.
				if (string.Equals(dodajTytulDokumentuDoNrRefRegex, value, StringComparison.Ordinal)) return;
				dodajTytulDokumentuDoNrRefRegex = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulDokumentuDoNrRefRegex)));
			}
		}

		public List<AtrybutSubiektGtBase> AtrybutyNrRef
		{
			get { return atrybutyNrRef; }
			set
			{
				if (Equals(atrybutyNrRef, value)) return;
				atrybutyNrRef = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(AtrybutyNrRef)));
			}
		}

		/// <summary>
		/// The whole object, lists included, is handed to Serializacja. The change handlers are
		/// excluded through the NonSerialized event field below.
		/// </summary>
		public void Zapisz()
		{
			Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
		}

		public static SubiektGtDoGlsUstawienia Odczytaj()
		{
			var odczyt = Serializacja.DeSerializeObject<SubiektGtDoGlsUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
			// A null result from the read is replaced by a new default instance, so callers always
			// get an object with the constructor defaults rather than null.
			return odczyt ?? new SubiektGtDoGlsUstawienia();
		}

		/// <summary>
		/// The attribute targets the compiler-generated delegate field, which keeps subscribers out
		/// of serializers that honour NonSerialized. Without it, those serializers would try to
		/// write every attached listener along with the settings.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the delegate to a local first means an unsubscribe on another thread between
			// the null check and the call cannot leave a null to invoke.
			var handler = PropertyChanged;
			handler?.Invoke(this, eventArgs);
		}
	}
}
