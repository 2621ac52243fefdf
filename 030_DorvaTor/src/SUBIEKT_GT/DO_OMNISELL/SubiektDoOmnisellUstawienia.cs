/*
 * Holds Omnisell parcel defaults (which document numbers to add to the reference, default parcel
 * type, whether weight comes from the document, default weight and dimensions, an oversize flag)
 * and raises PropertyChanged only on real changes. Odczytaj loads a saved instance from the
 * settings location through Serializacja and falls back to a new default object. Zapisz writes the
 * current instance under the same file name, so the two form a round trip. The event accessors
 * update the handler field without locks.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_OMNISELL
{
	[Serializable]
	public class SubiektDoOmnisellUstawienia : INotifyPropertyChanged
	{
		/// <summary>
		/// Private const, so the file name is fixed at compile time and reaches storage only
		/// through Odczytaj and Zapisz.
		/// </summary>
		private const         string NAZWA_PLIKU                                          = "subiekt_gt_omnisell.xml";
		private               bool   _dodajNumerDokumentuDoRef;
		private               bool   _dodajNumerZrodlowyDoRef;
		private               bool   _dodajNumerKoncowyDoRef;
		private               bool   _dodajNumerOryginalnyDoRef;
		private               TypPaczkiOmnisell _domyslnyTypPaczki;
		private               bool   _wagaZDokumentu;
		private               decimal _domyslnaWaga;
		private               decimal _domyslnaDlugosc;
		private               decimal _domyslnaSzerokosc;
		private               decimal _domyslnaWysookosc;
		private               bool   _domysllnieNadgabaryt;
		public                bool   DodajNumerDokumentuDoRef                             { get => _dodajNumerDokumentuDoRef; set { if (_dodajNumerDokumentuDoRef == value)   return; _dodajNumerDokumentuDoRef  = value; OnPropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoRef); } }
		public                bool   DodajNumerZrodlowyDoRef                              { get => _dodajNumerZrodlowyDoRef; set { if (_dodajNumerZrodlowyDoRef == value)     return; _dodajNumerZrodlowyDoRef   = value; OnPropertyChanged(ArgumentyZmian.DodajNumerZrodlowyDoRef); } }
		public                bool   DodajNumerKoncowyDoRef                               { get => _dodajNumerKoncowyDoRef; set { if (_dodajNumerKoncowyDoRef == value)       return; _dodajNumerKoncowyDoRef    = value; OnPropertyChanged(ArgumentyZmian.DodajNumerKoncowyDoRef); } }
		public                bool   DodajNumerOryginalnyDoRef                            { get => _dodajNumerOryginalnyDoRef; set { if (_dodajNumerOryginalnyDoRef == value) return; _dodajNumerOryginalnyDoRef = value; OnPropertyChanged(ArgumentyZmian.DodajNumerOryginalnyDoRef); } }
		public                TypPaczkiOmnisell DomyslnyTypPaczki                         { get => _domyslnyTypPaczki; set { if (_domyslnyTypPaczki == value)                 return; _domyslnyTypPaczki         = value; OnPropertyChanged(ArgumentyZmian.DomyslnyTypPaczki); } }
		public                bool   WagaZDokumentu                                       { get => _wagaZDokumentu; set { if (_wagaZDokumentu == value)                       return; _wagaZDokumentu            = value; OnPropertyChanged(ArgumentyZmian.WagaZDokumentu); } }
		/// <summary>
		/// decimal.Equals compares numeric value, so 1.0m and 1.00m count as equal and raise no
		/// event even though their scale differs.
		/// </summary>
		public                decimal DomyslnaWaga                                        { get => _domyslnaWaga; set { if (decimal.Equals(_domyslnaWaga,       value))      return; _domyslnaWaga              = value; OnPropertyChanged(ArgumentyZmian.DomyslnaWaga); } }
		public                decimal DomyslnaDlugosc                                     { get => _domyslnaDlugosc; set { if (decimal.Equals(_domyslnaDlugosc,    value))   return; _domyslnaDlugosc           = value; OnPropertyChanged(ArgumentyZmian.DomyslnaDlugosc); } }
		public                decimal DomyslnaSzerokosc                                   { get => _domyslnaSzerokosc; set { if (decimal.Equals(_domyslnaSzerokosc,  value)) return; _domyslnaSzerokosc         = value; OnPropertyChanged(ArgumentyZmian.DomyslnaSzerokosc); } }
		public                decimal DomyslnaWysookosc                                   { get => _domyslnaWysookosc; set { if (decimal.Equals(_domyslnaWysookosc,  value)) return; _domyslnaWysookosc         = value; OnPropertyChanged(ArgumentyZmian.DomyslnaWysookosc); } }
		public                bool   DomysllnieNadgabaryt                                 { get => _domysllnieNadgabaryt; set { if (_domysllnieNadgabaryt == value)           return; _domysllnieNadgabaryt      = value; OnPropertyChanged(ArgumentyZmian.DomysllnieNadgabaryt); } }
		/// <summary>
		/// Private and [NonSerialized], so saving writes no subscribers and an object returned by
		/// Odczytaj starts with none attached.
		/// </summary>
		[NonSerialized] private       PropertyChangedEventHandler _propertyChanged;

		/// <summary>
		/// A new object puts the document number into the reference and takes weight from the
		/// document; other flags stay false and the decimals 0.
		/// </summary>
		public                     SubiektDoOmnisellUstawienia()
		{
			DodajNumerDokumentuDoRef = true;
			// The field already holds the default enum value, so this setter returns early without
			// raising the event; the line only makes the default explicit.
			DomyslnyTypPaczki        = default(TypPaczkiOmnisell);
			WagaZDokumentu           = true;
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Retries the CompareExchange until no other thread replaced the delegate between read
			// and write, so concurrent subscriptions are not lost.
			add
			{
				var handler = _propertyChanged;
				PropertyChangedEventHandler previous;
				do
				{
					previous = handler;
					var newHandler = (PropertyChangedEventHandler) Delegate.Combine(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, previous);
				} while (handler != previous);
			}
			// Removing a handler that is not subscribed leaves the delegate as it was.
			remove
			{
				var handler = _propertyChanged;
				PropertyChangedEventHandler previous;
				do
				{
					previous = handler;
					var newHandler = (PropertyChangedEventHandler) Delegate.Remove(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, previous);
				} while (handler != previous);
			}
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// The local copy keeps a concurrent unsubscribe from leaving a null delegate between
			// the check and the call.
			var handler = _propertyChanged;
			handler?.Invoke(this, eventArgs);
		}

		public static SubiektDoOmnisellUstawienia Odczytaj()
		{
			// When DeSerializeObject returns null, a new instance with constructor defaults is
			// returned instead.
			return Serializacja.DeSerializeObject<SubiektDoOmnisellUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia)
			          ?? new SubiektDoOmnisellUstawienia();
		}

		public void Zapisz()
		{
			// Uses the same file name and location that Odczytaj reads from.
			Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
		}
	}
}
