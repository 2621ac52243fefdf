/*
 * Holds the settings for sending Paczkomaty parcels from Subiekt nexo: parcel type, insurance,
 * content description, where the locker symbol is read from, currency and dispatch method. Each
 * setter stores its value and raises PropertyChanged only when the value differs from the current
 * one, so a bound settings view tracks edits. Odczytaj loads the object through Serializacja from
 * subiekt_nexo_paczkomaty_ustawienia.xml in the settings location, and falls back to the
 * constructor defaults when nothing comes back. Zapisz writes the whole object back to the same
 * file. A caller edits a loaded instance and then calls Zapisz to keep the changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_PACZKOMATY
{
	
	/// <summary>
	/// Marked for runtime serialization; only the field behind the PropertyChanged event is
	/// excluded, further down.
	/// </summary>
	[Serializable()]
	public class SubiektNexoDoPaczkomatyUstawienia : INotifyPropertyChanged
	{
		/// <summary>
		/// This is the same file name that Zapisz and Odczytaj pass as a literal. Renaming the file
		/// means changing both calls too, or settings saved under the old name will no longer be
		/// read.
		/// </summary>
		private const string NAZWA_PLIKU = "subiekt_nexo_paczkomaty_ustawienia.xml";

		/// <summary>
		/// Backing fields for the properties below. Assigning a field directly skips the change
		/// notification, so code that needs the view to update must go through the property.
		/// </summary>
		private bool _autoLabels;

		private bool _wstawiajDomyslnyTypPaczki;

		private TypPaczkiPaczkomat _typPaczki;

		private bool _typPaczkiWpisywanyPrzezOperatora;

		private bool _ubezpieczenieZWartosci;

		private decimal _stalaKwotaUbezpieczenia;

		private bool _ubezpieczenieStale;

		private string _stalyOpisZawartosci;

		private bool _dodajNumerDokumentuDoOpisu;

		private bool _dodajNumerOryginaluDoOpisu;

		private bool _dodajNumerDokumentuDoNrZew;

		private bool _czySymbolPaczkomatuZUwag;

		private bool _czySymbolPaczkomatuZPodtytulu;

		private string _wartoscDoUsunieciaZPodtytulu;

		private string _wartoscDoUsunieciaZUwag;

		private string _symbolPaczkomatuZUwagRegex;

		private bool _symbolPaczkomatuZPolaWlasnego;

		/// <summary>
		/// Both custom-field lists are created empty by the constructor. The view model copies the
		/// first one with GetRange, which needs a non-null list.
		/// </summary>
		private List<PoleWlasneSubiektNexo> _symbolPaczkomatuZPolaWlasnegoPola;

		private bool _symbolPaczkomatuZPolaWlasnego2;

		private List<PoleWlasne2Nexo> _symbolPaczkomatuZPolaWlasnego2Pola;

		private string _domyslnaWaluta;

		private SposobNadaniaPrzesylki _sposobNadania;

		/// <summary>
		/// Every setter here has this shape. Re-assigning the current value returns early and
		/// raises no PropertyChanged.
		/// </summary>
		public bool AutoLabels
		{
			get => _autoLabels;
			set
			{
				if (_autoLabels == value)
				{
					return;
				}
				_autoLabels = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(AutoLabels)));
			}
		}

		public bool WstawiajDomyslnyTypPaczki
		{
			get => _wstawiajDomyslnyTypPaczki;
			set
			{
				if (_wstawiajDomyslnyTypPaczki == value)
				{
					return;
				}
				_wstawiajDomyslnyTypPaczki = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslnyTypPaczki)));
			}
		}

		public TypPaczkiPaczkomat TypPaczki
		{
			get => _typPaczki;
			set
			{
				if (_typPaczki == value)
				{
					return;
				}
				_typPaczki = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczki)));
			}
		}

		public bool TypPaczkiWpisywanyPrzezOperatora
		{
			get => _typPaczkiWpisywanyPrzezOperatora;
			set
			{
				if (_typPaczkiWpisywanyPrzezOperatora == value)
				{
					return;
				}
				_typPaczkiWpisywanyPrzezOperatora = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczkiWpisywanyPrzezOperatora)));
			}
		}

		public bool UbezpieczenieZWartosci
		{
			get => _ubezpieczenieZWartosci;
			set
			{
				if (_ubezpieczenieZWartosci == value)
				{
					return;
				}
				_ubezpieczenieZWartosci = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosci)));
			}
		}

		public decimal StalaKwotaUbezpieczenia
		{
			get => _stalaKwotaUbezpieczenia;
			set
			{
				// Decimal equality ignores scale, so changing 10m to 10.00m counts as equal and
				// raises nothing.
				if (this._stalaKwotaUbezpieczenia == value)
				{
					return;
				}
				_stalaKwotaUbezpieczenia = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalaKwotaUbezpieczenia)));
			}
		}

		public bool UbezpieczenieStale
		{
			get => _ubezpieczenieStale;
			set
			{
				if (_ubezpieczenieStale == value)
				{
					return;
				}
				_ubezpieczenieStale = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieStale)));
			}
		}

		public string StalyOpisZawartosci
		{
			get => _stalyOpisZawartosci;
			set
			{
				// Compares through the getter, which returns the same field. String == compares
				// content, so an equal string raises nothing, while null versus empty counts as a
				// change.
				if (StalyOpisZawartosci == value)
				{
					return;
				}
				_stalyOpisZawartosci = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
			}
		}

		public bool DodajNumerDokumentuDoOpisu
		{
			get => _dodajNumerDokumentuDoOpisu;
			set
			{
				if (_dodajNumerDokumentuDoOpisu == value)
				{
					return;
				}
				_dodajNumerDokumentuDoOpisu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoOpisu)));
			}
		}

		public bool DodajNumerOryginaluDoOpisu
		{
			get => _dodajNumerOryginaluDoOpisu;
			set
			{
				if (_dodajNumerOryginaluDoOpisu == value)
				{
					return;
				}
				_dodajNumerOryginaluDoOpisu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoOpisu)));
			}
		}

		public bool DodajNumerDokumentuDoNrZew
		{
			get => _dodajNumerDokumentuDoNrZew;
			set
			{
				if (_dodajNumerDokumentuDoNrZew == value)
				{
					return;
				}
				_dodajNumerDokumentuDoNrZew = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoNrZew)));
			}
		}

		public bool CzySymbolPaczkomatuZUwag
		{
			get => _czySymbolPaczkomatuZUwag;
			set
			{
				if (_czySymbolPaczkomatuZUwag == value)
				{
					return;
				}
				_czySymbolPaczkomatuZUwag = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzySymbolPaczkomatuZUwag)));
			}
		}

		public bool CzySymbolPaczkomatuZPodtytulu
		{
			get => _czySymbolPaczkomatuZPodtytulu;
			set
			{
				if (_czySymbolPaczkomatuZPodtytulu == value)
				{
					return;
				}
				_czySymbolPaczkomatuZPodtytulu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzySymbolPaczkomatuZPodtytulu)));
			}
		}

		public string WartoscDoUsunieciaZPodtytulu
		{
			get => _wartoscDoUsunieciaZPodtytulu;
			set
			{
				if (this._wartoscDoUsunieciaZPodtytulu == value)
				{
					return;
				}
				_wartoscDoUsunieciaZPodtytulu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscDoUsunieciaZPodtytulu)));
			}
		}

		public string WartoscDoUsunieciaZUwag
		{
			get => _wartoscDoUsunieciaZUwag;
			set
			{
				if (this._wartoscDoUsunieciaZUwag == value)
				{
					return;
				}
				_wartoscDoUsunieciaZUwag = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscDoUsunieciaZUwag)));
			}
		}

		public string SymbolPaczkomatuZUwagRegex
		{
			get => _symbolPaczkomatuZUwagRegex;
			set
			{
				if (this._symbolPaczkomatuZUwagRegex == value)
				{
					return;
				}
				_symbolPaczkomatuZUwagRegex = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SymbolPaczkomatuZUwagRegex)));
			}
		}

		public bool SymbolPaczkomatuZPolaWlasnego
		{
			get => _symbolPaczkomatuZPolaWlasnego;
			set
			{
				if (_symbolPaczkomatuZPolaWlasnego == value)
				{
					return;
				}
				_symbolPaczkomatuZPolaWlasnego = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SymbolPaczkomatuZPolaWlasnego)));
			}
		}

		public List<PoleWlasneSubiektNexo> SymbolPaczkomatuZPolaWlasnegoPola
		{
			get => _symbolPaczkomatuZPolaWlasnegoPola;
			set
			{
				// List == compares references. A new list with the same items still raises
				// PropertyChanged, while adding to or removing from the current list raises
				// nothing.
				if (_symbolPaczkomatuZPolaWlasnegoPola == value)
				{
					return;
				}
				_symbolPaczkomatuZPolaWlasnegoPola = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SymbolPaczkomatuZPolaWlasnegoPola)));
			}
		}

		public bool SymbolPaczkomatuZPolaWlasnego2
		{
			get => _symbolPaczkomatuZPolaWlasnego2;
			set
			{
				if (_symbolPaczkomatuZPolaWlasnego2 == value)
				{
					return;
				}
				_symbolPaczkomatuZPolaWlasnego2 = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SymbolPaczkomatuZPolaWlasnego2)));
			}
		}

		public List<PoleWlasne2Nexo> SymbolPaczkomatuZPolaWlasnego2Pola
		{
			get => _symbolPaczkomatuZPolaWlasnego2Pola;
			set
			{
				if (_symbolPaczkomatuZPolaWlasnego2Pola == value)
				{
					return;
				}
				_symbolPaczkomatuZPolaWlasnego2Pola = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SymbolPaczkomatuZPolaWlasnego2Pola)));
			}
		}

		public string DomyslnaWaluta
		{
			get => _domyslnaWaluta;
			set
			{
				if (DomyslnaWaluta == value)
				{
					return;
				}
				_domyslnaWaluta = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaluta)));
			}
		}

		public SposobNadaniaPrzesylki SposobNadania
		{
			get => _sposobNadania;
			set
			{
				if (_sposobNadania == value)
				{
					return;
				}
				_sposobNadania = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SposobNadania)));
			}
		}

		/// <summary>
		/// Sets the defaults: parcel type A, document number added to the description, currency
		/// "PLN", and two empty field lists. The other flags stay false, the strings stay null and
		/// the insurance amount stays 0. The setters run here, but nothing is subscribed to
		/// PropertyChanged yet.
		/// </summary>
		public SubiektNexoDoPaczkomatyUstawienia()
		{
			AutoLabels = false;
			TypPaczki = TypPaczkiPaczkomat.A;
			DodajNumerDokumentuDoOpisu = true;
			DomyslnaWaluta = "PLN";
			SymbolPaczkomatuZPolaWlasnegoPola = new List<PoleWlasneSubiektNexo>();
			SymbolPaczkomatuZPolaWlasnego2Pola = new List<PoleWlasne2Nexo>();
		}

		public void Zapisz()
		{
			// Writes this instance, both field lists included, to the settings location. Edits
			// exist only in memory until this runs.
			Serializacja.SerializeObject(this, "subiekt_nexo_paczkomaty_ustawienia.xml", MiejsceZapisu.Ustawienia);
		}

		public static SubiektNexoDoPaczkomatyUstawienia Odczytaj()
		{
			SubiektNexoDoPaczkomatyUstawienia subiektNexoDoPaczkomatyUstawienia = Serializacja.DeSerializeObject<SubiektNexoDoPaczkomatyUstawienia>("subiekt_nexo_paczkomaty_ustawienia.xml", MiejsceZapisu.Ustawienia);
			// A null result from DeSerializeObject yields a fresh default instance, so a caller
			// always gets a non-null object.
			return subiektNexoDoPaczkomatyUstawienia ?? new SubiektNexoDoPaczkomatyUstawienia();
		}

		/// <summary>
		/// Applies NonSerialized to the field behind the event, so its subscribers are left out of
		/// formatter serialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// With no subscribers, the null-conditional call simply skips the notification.
			this.PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
