/*
 * Holds serializable settings: bool flags, one enum choice, a list, and nested settings objects.
 * The second class, a text prefix plus four bool flags, is used three separate times by the first.
 * Both classes raise change notifications the same way: a setter compares the new value with the
 * stored one, returns early when they are equal, and otherwise stores it and raises
 * PropertyChanged with the property's name. The outer class never subscribes to its nested
 * objects, so a change made inside one of them is reported only by that nested object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;

using DorvaTor.WFMAG.MODEL.POLA;
using DorvaTor.WFMAG.ENUMS;





namespace DorvaTor.WFMAG.MODEL.KOMPLETACJA
{
	/// <summary>
	/// The event field is marked NonSerialized further down, so binary serialization stores only
	/// the setting values and never the subscribers.
	/// </summary>
	[Serializable]
	public class UstawieniaKompletacjiWfMag : INotifyPropertyChanged
	{


		private bool _uruchamiajPrzedEksportem ;

		private AkcjaPoZakonczeniuKompletacji _domyslnaAkcjaPoKompletacji;

		private bool _automatycznieZamykajOkno;

		private bool _pobierajMiniaturki;

		private List<RodzajTowaruWfMag> _rodzajeTowarowDoKompletacji;

		private WidocznoscDanychKompletowanegoDokumentu _widocznoscDanychDokumentu;

		private UstawieniaKodowAkcjiKompletacji _kodyAkcji;

		private bool _zapiszStanKompletacjiWUwagach;

		private UstawieniaZapisuDanychKompletacjiWfMag _zapisywaneInformacjeWUwagach;

		private bool _zapiszRozpoczecieWPolu;

		private UstawieniaPolDodatkowychWfMag _zapiszRozpoczecieWPoluPola;

		private UstawieniaZapisuDanychKompletacjiWfMag _zapiszRozpoczecieWPoluInformacje;

		private bool _zapiszZakonczenieWPolu;

		private UstawieniaPolDodatkowychWfMag _zapiszZakonczenieWPoluPolau;

		private UstawieniaZapisuDanychKompletacjiWfMag _zapiszZakonczenieWPoluInformacje;


		/// <summary>
		/// Assignments go through the setters, but no handler can be attached yet, so none of them
		/// raises an event. Each reference-typed property gets its own new instance, so a freshly
		/// built object has no null members. Settings edited through one of these properties stay
		/// independent of the others.
		/// </summary>
		public UstawieniaKompletacjiWfMag()
		{
			this.DomyslnaAkcjaPoKompletacji = AkcjaPoZakonczeniuKompletacji.NieNieRob;
			// Adding or removing items on this list raises no event here; only replacing the whole
			// list through the setter does.
			this.RodzajeTowarowDoKompletacji = new List<RodzajTowaruWfMag>();

			this.WidocznoscDanychDokumentu = new WidocznoscDanychKompletowanegoDokumentu();

			this.KodyAkcji = new UstawieniaKodowAkcjiKompletacji();
			this.ZapisywaneInformacjeWUwagach = new UstawieniaZapisuDanychKompletacjiWfMag();
			this.ZapiszRozpoczecieWPoluInformacje = new UstawieniaZapisuDanychKompletacjiWfMag();
			this.ZapiszRozpoczecieWPoluPola = new UstawieniaPolDodatkowychWfMag();
			this.ZapiszZakonczenieWPoluInformacje = new UstawieniaZapisuDanychKompletacjiWfMag();
			this.ZapiszZakonczenieWPoluPolau = new UstawieniaPolDodatkowychWfMag();
		}

		public bool UruchamiajPrzedEksportem 
		{ 
			get => _uruchamiajPrzedEksportem; 
			set
			{
				if (_uruchamiajPrzedEksportem == value)
					return;
				_uruchamiajPrzedEksportem = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchamiajPrzedEksportem)));
			}
		}

		public AkcjaPoZakonczeniuKompletacji DomyslnaAkcjaPoKompletacji 
		{ 
			get => _domyslnaAkcjaPoKompletacji; 
			set
			{
				if (_domyslnaAkcjaPoKompletacji == value)
					return;
				_domyslnaAkcjaPoKompletacji = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaAkcjaPoKompletacji)));
			}
		}

		public bool AutomatycznieZamykajOkno 
		{ 
			get => _automatycznieZamykajOkno; 
			set
			{
				if (_automatycznieZamykajOkno == value)
					return;
				_automatycznieZamykajOkno = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(AutomatycznieZamykajOkno)));
			}
		}

		public bool PobierajMiniaturki
		{
			get => _pobierajMiniaturki;
			set
			{
				if (_pobierajMiniaturki == value)
					return;
				_pobierajMiniaturki = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierajMiniaturki)));
			}
		}

		public List<RodzajTowaruWfMag> RodzajeTowarowDoKompletacji 
		{ 
			get => _rodzajeTowarowDoKompletacji; 
			set
			{
				// The static object.Equals treats two nulls as equal and the same instance as
				// equal, so assigning the current list again raises nothing.
				if (Equals(_rodzajeTowarowDoKompletacji, value))
					return;
				_rodzajeTowarowDoKompletacji = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeTowarowDoKompletacji)));
			}
		}

		public WidocznoscDanychKompletowanegoDokumentu WidocznoscDanychDokumentu 
		{ 
			get => _widocznoscDanychDokumentu; 
			set
			{
				if (Equals(_widocznoscDanychDokumentu, value))
					return;
				_widocznoscDanychDokumentu = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WidocznoscDanychDokumentu)));
			}
		}

		public UstawieniaKodowAkcjiKompletacji KodyAkcji 
		{ 
			get => _kodyAkcji; 
			set
			{
				if (Equals(_kodyAkcji, value))
					return;
				_kodyAkcji = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodyAkcji)));
			}
		}


		public bool ZapiszStanKompletacjiWUwagach 
		{ 
			get => _zapiszStanKompletacjiWUwagach; 
			set 
			{
				if (_zapiszStanKompletacjiWUwagach == value)
					return;
				_zapiszStanKompletacjiWUwagach = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszStanKompletacjiWUwagach)));
			}
		}
		/// <summary>
		/// This object and the two ...Informacje objects below are distinct instances of the same
		/// type, so their prefixes and flags can differ.
		/// </summary>
		public UstawieniaZapisuDanychKompletacjiWfMag ZapisywaneInformacjeWUwagach 
		{ 
			get => _zapisywaneInformacjeWUwagach; 
			set
			{
				if (Equals(_zapisywaneInformacjeWUwagach, value))
					return;
				_zapisywaneInformacjeWUwagach = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisywaneInformacjeWUwagach)));
			}
		}


		public bool ZapiszRozpoczecieWPolu
		{ 
			get => _zapiszRozpoczecieWPolu; 
			set
			{
				if (_zapiszRozpoczecieWPolu == value)
					return;
				_zapiszRozpoczecieWPolu = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszRozpoczecieWPolu)));
			}
		}

		/// <summary>
		/// Changing a member of this nested object does not call this setter, so listeners on the
		/// outer object hear nothing; they must subscribe to the nested instance itself.
		/// </summary>
		public UstawieniaPolDodatkowychWfMag ZapiszRozpoczecieWPoluPola
		{ 
			get => _zapiszRozpoczecieWPoluPola; 
			set 
			{
				if (Equals(_zapiszRozpoczecieWPoluPola, value))
					return;
				_zapiszRozpoczecieWPoluPola = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszRozpoczecieWPoluPola)));
			}
		}

		public UstawieniaZapisuDanychKompletacjiWfMag ZapiszRozpoczecieWPoluInformacje
		{ 
			get => _zapiszRozpoczecieWPoluInformacje; 
			set
			{
				if (Equals(_zapiszRozpoczecieWPoluInformacje, value))
					return;
				_zapiszRozpoczecieWPoluInformacje = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszRozpoczecieWPoluInformacje)));
			}
		}

		public bool ZapiszZakonczenieWPolu 
		{ 
			get => _zapiszZakonczenieWPolu; 
			set
			{
				if (_zapiszZakonczenieWPolu == value)
					return;
				_zapiszZakonczenieWPolu = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszZakonczenieWPolu)));
			}
		}

		public UstawieniaPolDodatkowychWfMag ZapiszZakonczenieWPoluPolau
		{ 
			get => _zapiszZakonczenieWPoluPolau; 
			set 
			{
				if (Equals(_zapiszZakonczenieWPoluPolau, value))
					return;
				_zapiszZakonczenieWPoluPolau = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszZakonczenieWPoluPolau)));
			}
		}

		public UstawieniaZapisuDanychKompletacjiWfMag ZapiszZakonczenieWPoluInformacje
		{ 
			get => _zapiszZakonczenieWPoluInformacje; 
			set
			{
				if (Equals(_zapiszZakonczenieWPoluInformacje, value))
					return;
				_zapiszZakonczenieWPoluInformacje = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszZakonczenieWPoluInformacje)));
			}
		}

		#region INotifyPropertyChanged
		/// <summary>
		/// "field:" applies NonSerialized to the hidden delegate field behind the event. Without
		/// it, serializing would try to include every subscriber and fail if any of them is not
		/// serializable. After deserialization the event is null until handlers are attached again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the delegate into a local means it cannot turn null between the check and
			// the call if the last subscriber detaches on another thread. The ?. skips the call
			// when nobody listens.
			var handler = PropertyChanged;
			handler?.Invoke(this, eventArgs);
		}
		#endregion INotifyPropertyChanged
	}

	/// <summary>
	/// The outer class uses one instance of this for remarks, one for the start field and one for
	/// the end field.
	/// </summary>
	[Serializable]
	public class UstawieniaZapisuDanychKompletacjiWfMag : INotifyPropertyChanged
	{
		private string _prefix;

		private bool _zapiszCzas;
		private bool _zapiszDateRozpoczecia;
		private bool _zapiszUzytkownika;
		private bool _zapiszStanowiskoPracy;

		/// <summary>
		/// Components such as a property grid read DisplayName and Description to label the
		/// property; editing them changes only the shown text.
		/// </summary>
		[DisplayName("Prefiks")]
		[Description("Wartość wstawiana przed pozostałymi informacjami")]
		public string Prefix 
		{ 
			get => _prefix; 
			set
			{
				// The comparison is ordinal, so null and "" count as different, as do values that
				// differ only in letter case. For example, setting "" over the initial null raises
				// an event.
				if (string.Equals(_prefix, value, StringComparison.Ordinal))
					return;
				_prefix = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Prefix)));
			}
		}

		/// <summary>
		/// Each flag starts false, so a new instance selects none of them and Prefix stays null
		/// until it is set.
		/// </summary>
		[DisplayName("Czas")]
		public bool ZapiszCzas 
		{ 
			get => _zapiszCzas; 
			set
			{
				if (_zapiszCzas == value)
					return;
				_zapiszCzas = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszCzas)));
			} 
		}

		[DisplayName("Data rozpoczęcia")]
		public bool ZapiszDateRozpoczecia
		{ 
			get => _zapiszDateRozpoczecia; 
			set
			{
				if (_zapiszDateRozpoczecia == value)
					return;
				_zapiszDateRozpoczecia = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszDateRozpoczecia)));
			}
		}

		[DisplayName("Użytkownik")]
		public bool ZapiszUzytkownika 
		{ 
			get => _zapiszUzytkownika; 
			set
			{
				if (_zapiszUzytkownika == value)
					return;
				_zapiszUzytkownika = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszUzytkownika)));
			}
		}

		[DisplayName("Stanowisko")]
		public bool ZapiszStanowiskoPracy 
		{ 
			get => _zapiszStanowiskoPracy; 
			set
			{
				if (_zapiszStanowiskoPracy == value)
					return;
				_zapiszStanowiskoPracy = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszStanowiskoPracy)));
			}
		}

		#region INotifyPropertyChanged
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Each instance keeps its own subscriber list; the outer class's handlers are not called
		/// from here.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var handler = PropertyChanged;
			handler?.Invoke(this, eventArgs);
		}
		#endregion INotifyPropertyChanged
	}
};
