/*
 * Holds the settings for filling JAS shipments from WFMAG data: switches, counts, text fields, the
 * parcel type, and four lists of WFMAG attributes, with GetNazwaPliku giving the file they are
 * saved under. Every setter compares the new value with the stored one and returns early when they
 * match, so PropertyChanged fires only for a real change. Each raise passes a ready-made argument
 * object from PropertyChangedArgsCache rather than building a new one. The lists raise the event
 * only when the whole list is replaced, not when its items change.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;

namespace DorvaTor.WFMAG.DO_JAS_FBG {
	/// <summary>
	/// [Serializable] covers every backing field here except the event's delegate, which is
	/// excluded below, so listeners are never written out with the settings.
	/// </summary>
	[Serializable]
	public class WfMagDoJasUstawienia :
			IUstawienieZapisywalneDoPliku, System.ComponentModel.INotifyPropertyChanged {
		/// <summary>
		/// GetNazwaPliku reads this static field at call time, so every instance reports the same
		/// name and a reassignment affects all of them at once.
		/// </summary>
		public static String NAZWA_PLIKU = "wfmag_jas_ustawienia.xml";

		/// <summary>
		/// The four attribute lists start empty, so a fresh instance has no null lists. Their
		/// setters accept null, so that holds only until a list is replaced.
		/// </summary>
		public WfMagDoJasUstawienia() {
			this.Uwagi = new List<AtrybutWfMagBase>();
			this.RodzajTowarow = new List<AtrybutWfMagBase>();
			this.LiczbaOpakowan = new List<AtrybutWfMagBase>();
			this.Waga = new List<AtrybutWfMagBase>();
		}

		private Boolean _awizacjaDostawy;

		public Boolean AwizacjaDostawy {
			get => this._awizacjaDostawy;
			set {
				if (this._awizacjaDostawy == value) {
					return;
				}

				this._awizacjaDostawy = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.AwizacjaDostawy);
			}
		}

		private Boolean _powiadomieniaEmail;

		public Boolean PowiadomieniaEmail {
			get => this._powiadomieniaEmail;
			set {
				if (this._powiadomieniaEmail == value) {
					return;
				}

				this._powiadomieniaEmail = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.PowiadomieniaEmail);
			}
		}

		private Boolean _powiadomienieSms;

		public Boolean PowiadomienieSms {
			get => this._powiadomienieSms;
			set {
				if (this._powiadomienieSms == value) {
					return;
				}

				this._powiadomienieSms = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.PowiadomienieSms);
			}
		}

		private Boolean _zwrotPotwierdzonegoListu;

		public Boolean ZwrotPotwierdzonegoListu {
			get => this._zwrotPotwierdzonegoListu;
			set {
				if (this._zwrotPotwierdzonegoListu == value) {
					return;
				}

				this._zwrotPotwierdzonegoListu = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.ZwrotPotwierdzonegoListu);
			}
		}

		private Int32 _liczbaPaletDoZwrotu;

		public Int32 LiczbaPaletDoZwrotu {
			get => this._liczbaPaletDoZwrotu;
			set {
				// No range check is made: zero or negative counts are stored and announced like
				// any other value; the same holds for DniNaDostawe and the three dimensions.
				if (this._liczbaPaletDoZwrotu == value) {
					return;
				}

				this._liczbaPaletDoZwrotu = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.LiczbaPaletDoZwrotu);
			}
		}

		private String _godzinaNadania;

		public String GodzinaNadania {
			get => this._godzinaNadania;
			set {
				// The ordinal comparison is case- and whitespace-sensitive, so "8:00" replacing
				// "08:00" raises the event. Null replacing null counts as equal and raises
				// nothing.
				if (String.Equals(this._godzinaNadania, value, StringComparison.Ordinal)) {
					return;
				}

				this._godzinaNadania = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.GodzinaNadania);
			}
		}

		private Int32 _dniNaDostawe;

		public Int32 DniNaDostawe {
			get => this._dniNaDostawe;
			set {
				if (this._dniNaDostawe == value) {
					return;
				}

				this._dniNaDostawe = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.DniNaDostawe);
			}
		}

		private String _godzinaDoreczenia;

		public String GodzinaDoreczenia {
			get => this._godzinaDoreczenia;
			set {
				if (String.Equals(this._godzinaDoreczenia, value, StringComparison.Ordinal)) {
					return;
				}

				this._godzinaDoreczenia = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.GodzinaDoreczenia);
			}
		}

		private List<AtrybutWfMagBase> _uwagi;

		public List<AtrybutWfMagBase> Uwagi {
			get => this._uwagi;
			set {
				// For a List, Equals compares references. Assigning a new list with the same items
				// still raises the event. Calling Add on the current list changes nothing here and
				// raises nothing.
				if (Equals(this._uwagi, value)) {
					return;
				}

				this._uwagi = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.Uwagi);
			}
		}

		private List<AtrybutWfMagBase> _rodzajTowarow;

		public List<AtrybutWfMagBase> RodzajTowarow {
			get => this._rodzajTowarow;
			set {
				if (Equals(this._rodzajTowarow, value)) {
					return;
				}

				this._rodzajTowarow = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.RodzajTowarow);
			}
		}

		private TypPaczkiJas _typPaczki;

		public TypPaczkiJas TypPaczki {
			get => this._typPaczki;
			set {
				// The static Equals handles null on either side and otherwise uses TypPaczkiJas's
				// own equality, which decides whether the event fires.
				if (Equals(this._typPaczki, value)) {
					return;
				}

				this._typPaczki = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.TypPaczki);
			}
		}

		private List<AtrybutWfMagBase> _liczbaOpakowan;

		public List<AtrybutWfMagBase> LiczbaOpakowan {
			get => this._liczbaOpakowan;
			set {
				if (Equals(this._liczbaOpakowan, value)) {
					return;
				}

				this._liczbaOpakowan = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.LiczbaOpakowan);
			}
		}

		private List<AtrybutWfMagBase> _waga;

		public List<AtrybutWfMagBase> Waga {
			get => this._waga;
			set {
				if (Equals(this._waga, value)) {
					return;
				}

				this._waga = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.Waga);
			}
		}

		private Int32 _dlugosc;

		public Int32 Dlugosc {
			get => this._dlugosc;
			set {
				if (this._dlugosc == value) {
					return;
				}

				this._dlugosc = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.Dlugosc);
			}
		}

		private Int32 _szerokosc;

		public Int32 Szerokosc {
			get => this._szerokosc;
			set {
				if (this._szerokosc == value) {
					return;
				}

				this._szerokosc = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.Szerokosc);
			}
		}

		private Int32 _wysokosc;

		public Int32 Wysokosc {
			get => this._wysokosc;
			set {
				if (this._wysokosc == value) {
					return;
				}

				this._wysokosc = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.Wysokosc);
			}
		}

		private String _nazwaBanku;

		public String NazwaBanku {
			get => this._nazwaBanku;
			set {
				if (String.Equals(this._nazwaBanku, value, StringComparison.Ordinal)) {
					return;
				}

				this._nazwaBanku = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.NazwaBanku);
			}
		}

		private String _numerKonta;

		public String NumerKonta {
			get => this._numerKonta;
			set {
				if (String.Equals(this._numerKonta, value, StringComparison.Ordinal)) {
					return;
				}

				this._numerKonta = value;
				this.RaisePropertyChanged(PropertyChangedArgsCache.NumerKonta);
			}
		}
		

		/// <summary>
		/// Returns the shared static file name, not per-instance state, to callers of the
		/// file-saving interface.
		/// </summary>
		public String GetNazwaPliku() => NAZWA_PLIKU;


		/// <summary>
		/// The field: target places NonSerialized on the compiler-generated delegate field behind
		/// the event, since the attribute cannot apply to the event itself.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null-conditional call reads the delegate once, so with no subscribers nothing
		/// happens.
		/// </summary>
		protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
			=> this.PropertyChanged?.Invoke(this, eventArgs);
	}
}
