/*
 * Holds a set of shipment settings (notification flags, times, day count, parcel type and
 * dimensions, bank details, and four lists of AtrybutSubiektGtBase entries) as bindable properties
 * that raise PropertyChanged only when a value really changes. Each setter compares the new value
 * with its backing field, stores it, then passes a ready-made argument object from ArgumentyZmian
 * to OnPropertyChanged, which invokes whatever handlers the lock-free event field holds. The
 * constructor gives each list property an empty list, so a fresh instance has no null lists.
 * GetNazwaPliku reports the file name kept in the static NAZWA_PLIKU.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_JAS
{
	/// <summary>
	/// The event field below is marked [NonSerialized], so subscribers are not carried into the
	/// serialized form of this object.
	/// </summary>
	[Serializable]
	public class SubiektGtDoJasUstawienia : DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
	{
		/// <summary>
		/// Static and not readonly, so one value is shared by every instance, and assigning to it
		/// changes what GetNazwaPliku returns for all of them.
		/// </summary>
		public static         string                           NAZWA_PLIKU                  = "subiekt_gt_jas_ustawienia.xml";
		private               bool                             _awizacjaDostawy;
		private               bool                             _powiadomieniaEmail;
		private               bool                             _powiadomienieSms;
		private               bool                             _zwrotPotwierdzonegoListu;
		private               int                              _liczbaPaletDoZwrotu;
		private               string                           _godzinaNadania;
		private               int                              _dniNaDostawe;
		private               string                           _godzinaDoreczenia;
		/// <summary>
		/// Setters replace whole lists; adding or removing items inside a list raises no
		/// notification.
		/// </summary>
		private               List<AtrybutSubiektGtBase>       _uwagi;
		private               List<AtrybutSubiektGtBase>       _rodzajTowarow;
		private               TypPaczkiJas                     _typPaczki;
		private               List<AtrybutSubiektGtBase>       _liczbaOpakowan;
		private               List<AtrybutSubiektGtBase>       _waga;
		private               int                              _dlugosc;
		private               int                              _szerokosc;
		private               int                              _wysokosc;
		private               string                           _nazwaBanku;
		private               string                           _numerKonta;
		/// <summary>
		/// Each setter returns early on an unchanged value, so setting AwizacjaDostawy = true twice
		/// fires PropertyChanged only the first time.
		/// </summary>
		public                bool                             AwizacjaDostawy              { get => _awizacjaDostawy;  set { if (_awizacjaDostawy == value)                   return; _awizacjaDostawy          = value; OnPropertyChanged(ArgumentyZmian.AwizacjaDostawy); } }
		public                bool                             PowiadomieniaEmail           { get => _powiadomieniaEmail;  set { if (_powiadomieniaEmail == value)             return; _powiadomieniaEmail       = value; OnPropertyChanged(ArgumentyZmian.PowiadomieniaEmail); } }
		public                bool                             PowiadomienieSms             { get => _powiadomienieSms;  set { if (_powiadomienieSms == value)                 return; _powiadomienieSms         = value; OnPropertyChanged(ArgumentyZmian.PowiadomienieSms); } }
		public                bool                             ZwrotPotwierdzonegoListu     { get => _zwrotPotwierdzonegoListu;  set { if (_zwrotPotwierdzonegoListu == value) return; _zwrotPotwierdzonegoListu = value; OnPropertyChanged(ArgumentyZmian.ZwrotPotwierdzonegoListu); } }
		public                int                              LiczbaPaletDoZwrotu          { get => _liczbaPaletDoZwrotu;  set { if (_liczbaPaletDoZwrotu == value)           return; _liczbaPaletDoZwrotu      = value; OnPropertyChanged(ArgumentyZmian.LiczbaPaletDoZwrotu); } }
		/// <summary>
		/// Strings compare ordinally: "abc" and "ABC", or "10:00" and "10:00 ", count as different
		/// and raise the event, two nulls count as equal, and null versus an empty string counts as
		/// a change.
		/// </summary>
		public                string                           GodzinaNadania               { get => _godzinaNadania;  set { if (string.Equals(_godzinaNadania, value, StringComparison.Ordinal)) return; _godzinaNadania  = value; OnPropertyChanged(ArgumentyZmian.GodzinaNadania); } }
		public                int                              DniNaDostawe                 { get => _dniNaDostawe;  set { if (_dniNaDostawe == value)                         return; _dniNaDostawe             = value; OnPropertyChanged(ArgumentyZmian.DniNaDostawe); } }
		public                string                           GodzinaDoreczenia            { get => _godzinaDoreczenia;  set { if (string.Equals(_godzinaDoreczenia, value, StringComparison.Ordinal)) return; _godzinaDoreczenia  = value; OnPropertyChanged(ArgumentyZmian.GodzinaDoreczenia); } }
		/// <summary>
		/// Equals on lists compares references, so assigning a new list with the same items still
		/// raises the event, while assigning the same instance does not.
		/// </summary>
		public                List<AtrybutSubiektGtBase>       Uwagi                        { get => _uwagi; set { if (Equals(_uwagi,         value))                          return; _uwagi                    = value; OnPropertyChanged(ArgumentyZmian.Uwagi); } }
		public                List<AtrybutSubiektGtBase>       RodzajTowarow                { get => _rodzajTowarow; set { if (Equals(_rodzajTowarow,         value))          return; _rodzajTowarow            = value; OnPropertyChanged(ArgumentyZmian.RodzajTowarow); } }
		public                TypPaczkiJas                     TypPaczki                    { get => _typPaczki; set { if (Equals(_typPaczki, value))                          return; _typPaczki                = value; OnPropertyChanged(ArgumentyZmian.TypPaczki); } }
		public                List<AtrybutSubiektGtBase>       LiczbaOpakowan               { get => _liczbaOpakowan; set { if (Equals(_liczbaOpakowan,     value))            return; _liczbaOpakowan           = value; OnPropertyChanged(ArgumentyZmian.LiczbaOpakowan); } }
		public                List<AtrybutSubiektGtBase>       Waga                         { get => _waga; set { if (Equals(_waga,     value))                                return; _waga                     = value; OnPropertyChanged(ArgumentyZmian.Waga); } }
		public                int                              Dlugosc                      { get => _dlugosc; set { if (_dlugosc == value)                                    return; _dlugosc                  = value; OnPropertyChanged(ArgumentyZmian.Dlugosc); } }
		public                int                              Szerokosc                    { get => _szerokosc; set { if (_szerokosc == value)                                return; _szerokosc                = value; OnPropertyChanged(ArgumentyZmian.Szerokosc); } }
		public                int                              Wysokosc                     { get => _wysokosc; set { if (_wysokosc == value)                                  return; _wysokosc                 = value; OnPropertyChanged(ArgumentyZmian.Wysokosc); } }
		public                string                           NazwaBanku                   { get => _nazwaBanku; set { if (string.Equals(_nazwaBanku, value, StringComparison.Ordinal)) return; _nazwaBanku  = value; OnPropertyChanged(ArgumentyZmian.NazwaBanku); } }
		public                string                           NumerKonta                   { get => _numerKonta; set { if (string.Equals(_numerKonta, value, StringComparison.Ordinal)) return; _numerKonta  = value; OnPropertyChanged(ArgumentyZmian.NumerKonta); } }
		[NonSerialized] private       PropertyChangedEventHandler      _propertyChanged;

		/// <summary>
		/// Assigning through the properties raises PropertyChanged, but no handler can be attached
		/// yet, so nothing is notified; other fields keep false, 0 or null.
		/// </summary>
		public SubiektGtDoJasUstawienia()
		{
			Uwagi        = new List<AtrybutSubiektGtBase>();
			RodzajTowarow = new List<AtrybutSubiektGtBase>();
			LiczbaOpakowan = new List<AtrybutSubiektGtBase>();
			Waga           = new List<AtrybutSubiektGtBase>();
		}

		/// <summary>
		/// The accessors update the delegate without a lock: each pass builds a new delegate from
		/// the value it read and publishes it with CompareExchange only if the field still holds
		/// that value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				var handler = _propertyChanged;
				PropertyChangedEventHandler previous;
				do
				{
					previous = handler;
					var newHandler = (PropertyChangedEventHandler) Delegate.Combine(previous, value);
					// If another thread adds handler B between the read and the exchange,
					// CompareExchange returns the delegate holding B, the loop retries with it,
					// and the result keeps both B and the new handler.
					handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, previous);
				} while (handler != previous);
			}
			remove
			{
				var handler = _propertyChanged;
				PropertyChangedEventHandler previous;
				do
				{
					previous = handler;
					// Delegate.Remove returns the list unchanged when the handler is not in it, so
					// the exchange succeeds and the call has no effect.
					var newHandler = (PropertyChangedEventHandler) Delegate.Remove(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, previous);
				} while (handler != previous);
			}
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Reading the field into a local first means a handler removed on another thread after
			// the null check cannot leave a null delegate to invoke.
			var handler = _propertyChanged;
			handler?.Invoke(this, eventArgs);
		}

		/// <summary>
		/// Returns NAZWA_PLIKU as it is at call time, not a value captured when this object was
		/// built.
		/// </summary>
		public string GetNazwaPliku()
		{
			return NAZWA_PLIKU;
		}
	}
}
