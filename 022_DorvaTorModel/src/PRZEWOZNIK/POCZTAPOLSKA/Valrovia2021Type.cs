/*
 * Base type that both Valrovia2021KurierType and Valrovia2021NaDzisType extend. It adds to
 * PrzesylkaRejestrowanaType the nested Pobranie, PotwierdzenieOdbioru, Ubezpieczenie and zawartosc
 * objects, plus int, bool, string and enum fields. Every setter compares with the stored value and
 * returns on a match; otherwise it stores the value and calls the inherited OnPropertyChanged with
 * the matching PropertyChangedArgs entry. The constructor fills the four nested objects so that
 * derived types and callers can read them without a null check.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using ENUMS;
    using System;

	[System.Serializable]
	public class Valrovia2021Type : PrzesylkaRejestrowanaType
	{
		public Valrovia2021Type()
		{
			Pobranie = new Model.PRZEWOZNIK.POCZTAPOLSKA.PobranieType();
			PotwierdzenieOdbioru = new Model.PRZEWOZNIK.POCZTAPOLSKA.PotwierdzenieOdbioruValrovia2021Type();
			Ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType();
			// zawartosc here is the lowercase property, not the field, so this assignment goes
			// through its setter like the three lines above.
			zawartosc = new ZawartoscValrovia2021Type();
		}

        PobranieType pobranie;
		public Model.PRZEWOZNIK.POCZTAPOLSKA.PobranieType Pobranie
		{ 
			get
			{
				return pobranie;
			}
			set
			{
				// Object.Equals on a nested object is a reference check unless its type overrides
				// Equals. Editing a member inside the current Pobranie therefore raises nothing on
				// this shipment.
				if (Object.Equals(pobranie, value)) return;
				pobranie = value;
				this.OnPropertyChanged(PropertyChangedArgs.Pobranie);
			}
		}

        PotwierdzenieOdbioruValrovia2021Type potwierdzenieOdbioru;
        public Model.PRZEWOZNIK.POCZTAPOLSKA.PotwierdzenieOdbioruValrovia2021Type PotwierdzenieOdbioru
		{ 
			get
			{
				return potwierdzenieOdbioru;
			}
			set
			{
				// PotwierdzenieOdbioruValrovia2021Type does not override Equals. Assigning a new
				// instance with the same Ilosc and Sposob still counts as a change and raises the
				// event.
				if (Object.Equals(potwierdzenieOdbioru, value)) return;
				potwierdzenieOdbioru = value;
				this.OnPropertyChanged(PropertyChangedArgs.PotwierdzenieOdbioru);
			}
		}

        UbezpieczenieType ubezpieczenie;
		public Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType Ubezpieczenie
		{ 
			get
			{
				return ubezpieczenie;
			}
			set
			{
				if (Object.Equals(ubezpieczenie, value)) return;
				ubezpieczenie = value;
				this.OnPropertyChanged(PropertyChangedArgs.Ubezpieczenie);
			}
		}

		int masa;
		public int Masa
		{ 
			get
			{
				return masa;
			}
			set
			{
				if (masa == value) return;
				masa = value;
				this.OnPropertyChanged(PropertyChangedArgs.Masa);
			}
		}

		int wartosc;
		public int Wartosc
		{ 
			get
			{
				return wartosc;
			}
			set
			{
				if (wartosc == value) return;
				wartosc = value;
				this.OnPropertyChanged(PropertyChangedArgs.Wartosc);
			}
		}

		bool ostroznie;
		public bool Ostroznie
		{ 
			get
			{
				return ostroznie;
			}
			set
			{
				if (ostroznie == value) return;
				ostroznie = value;
				this.OnPropertyChanged(PropertyChangedArgs.Ostroznie);
			}
		}

		/// <summary>
		/// UzupelnijNaPodstawieUstawien fills this property from the settings' PonadGabaryt; the
		/// two names differ only in capitalisation.
		/// </summary>
		bool ponadgabaryt;
		public bool Ponadgabaryt
		{ 
			get
			{
				return ponadgabaryt;
			}
			set
			{
				if (ponadgabaryt == value) return;
				ponadgabaryt = value;
				this.OnPropertyChanged(PropertyChangedArgs.Ponadgabaryt);
			}
		}

		FormatValrovia2021Type format;
		public FormatValrovia2021Type Format
		{ 
			get
			{
				return format;
			}
			set
			{
				if (format == value) return;
				format = value;
				this.OnPropertyChanged(PropertyChangedArgs.Format);
			}
		}

		string numerPrzesylkiKlienta;
		public string NumerPrzesylkiKlienta
		{ 
			get
			{
				return numerPrzesylkiKlienta;
			}
			set
			{
				// Ordinal comparison is case-sensitive and treats null and the empty string as
				// different. Changing "abc" to "ABC", or null to "", raises the event, while
				// assigning null over null does not.
				if (string.Equals(numerPrzesylkiKlienta, value, System.StringComparison.Ordinal)) return;
				numerPrzesylkiKlienta = value;
				this.OnPropertyChanged(PropertyChangedArgs.NumerPrzesylkiKlienta);
			}
		}

		ZwrotDokumentowValrovia2021Enum zwrotDokumentow;
		public ZwrotDokumentowValrovia2021Enum ZwrotDokumentow
		{ 
			get
			{
				return zwrotDokumentow;
			}
			set
			{
				if (zwrotDokumentow == value) return;
				zwrotDokumentow = value;
				this.OnPropertyChanged(PropertyChangedArgs.ZwrotDokumentow);
			}
		}

		/// <summary>
		/// Defaults to 0 until assigned, and the setter does not check the value against anything.
		/// </summary>
		int idDokumentyZwrotneAdresy;
		public int IdDokumentyZwrotneAdresy
		{ 
			get
			{
				return idDokumentyZwrotneAdresy;
			}
			set
			{
				if (idDokumentyZwrotneAdresy == value) return;
				idDokumentyZwrotneAdresy = value;
				this.OnPropertyChanged(PropertyChangedArgs.IdDokumentyZwrotneAdresy);
			}
		}

		RodzajeEpoPoczty epo;
		public RodzajeEpoPoczty Epo
		{ 
			get
			{
				return epo;
			}
			set
			{
				if (epo == value) return;
				epo = value;
				this.OnPropertyChanged(PropertyChangedArgs.Epo);
			}
		}

		bool odbiorWSobote;
		public bool OdbiorWSobote
		{ 
			get
			{
				return odbiorWSobote;
			}
			set
			{
				if (odbiorWSobote == value) return;
				odbiorWSobote = value;
				this.OnPropertyChanged(PropertyChangedArgs.OdbiorWSobote);
			}
		}

		ZawartoscValrovia2021Type zawartoscPrzesylki;
		public ZawartoscValrovia2021Type zawartosc
		{ 
			get
			{
				return zawartoscPrzesylki;
			}
			set
			{
				if (Object.Equals(zawartoscPrzesylki, value)) return;
				zawartoscPrzesylki = value;
				this.OnPropertyChanged(PropertyChangedArgs.zawartosc);
			}
		}

		bool sprawdzenieZawartosciPrzezOdbiorce;
		public bool SprawdzenieZawartosciPrzezOdbiorce
		{ 
			get
			{
				return sprawdzenieZawartosciPrzezOdbiorce;
			}
			set
			{
				if (sprawdzenieZawartosciPrzezOdbiorce == value) return;
				sprawdzenieZawartosciPrzezOdbiorce = value;
				this.OnPropertyChanged(PropertyChangedArgs.SprawdzenieZawartosciPrzezOdbiorce);
			}
		}

		/// <summary>
		/// Together with Ostroznie and Ponadgabaryt above, this is one of the flags that
		/// UzupelnijNaPodstawieUstawien in the courier type overwrites from shared settings. A
		/// value set here before that call is replaced.
		/// </summary>
		bool doRakWlasnych;
		public bool DoRakWlasnych
		{ 
			get
			{
				return doRakWlasnych;
			}
			set
			{
				if (doRakWlasnych == value) return;
				doRakWlasnych = value;
				this.OnPropertyChanged(PropertyChangedArgs.DoRakWlasnych);
			}
		}
	}
}
