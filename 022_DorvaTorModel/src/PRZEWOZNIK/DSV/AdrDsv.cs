using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{

	/// <summary>
	///   Klasa reprezentuje dane materialu niebezpiecznego (ADR) w przesylce.
	/// <para>
	/// http://www.dsv.com/pl-pl/rozwiazania/narzedzia-systemowe/web-ship-web-track
	/// </para>
	///  </summary>
	[System.Serializable()]
	public class AdrDsv : INotifyPropertyChanged
	{
		/// <summary>
		///   Nazwy przklasy materialu. Lista rozwijana Klasa materiału niebezpiecznego. UNF 1.1
		/// </summary>
		private string _klasa;

		/// <summary>
		///   Waga brutto całej przesyłki (razem z materiałem i opakowaniem).
		/// </summary>
		private decimal _wagaBrutto;

		/// <summary>
		///   Jednostka miary dla wagi brutto materiału. Lista rozwijana
		/// </summary>
		private WagaAdrJmDsv _wagaBruttoJednostka;

		/// <summary>
		///   Waga netto materiału.
		/// </summary>
		private decimal _wagaNetto;

		/// <summary>
		///   Jednostka miary dla wagi netto materiału
		/// </summary>
		private WagaAdrJmDsv _wagaNettoJednostka;

		/// <summary>
		///   Liczba paczek materiału. Tu okresla cala walke, bo jeden material ADR, ale w paczka 57 sztuk matrycy do drukowania, czyli ilsoc paczek bedzie wynosic 57
		/// </summary>
		private int _liczbaPaczek;

		/// <summary>
		///   W przypadku czesci rodzajow materialu niebezpiecznego wymagane jest wskazanie grupy opakowan, w ktorych jest transportowany material (jesli fizycznie nie w kluczu tabeli ADR nie zostala podana grupa opakowan).  Pole pojawia sie automatycznie na web ship po wybraniu odpowiedniej Klasy materialu niebezpiecznego. Pole wymagane.
		/// </summary>
		private string _grupaOpakowan;

		/// <summary>
		///   Rodzaj paczki ADR. Dodatkowy opis paczki. Lista rozwijana
		/// </summary>
		private RodzajPaczkiAdrDsvEnum _rodzajPaczki;

		/// <summary>
		///   Nazwa przewozowa materialu. UNF 1.1
		/// </summary>
		private string _nazwaPrzewozowa;

		/// <summary>
		///   Kod ryzyka. UNF 1.1
		/// </summary>
		private string _ryzyko;

		/// <summary>
		///   Nazwa techniczna. UNF 1.1  Zawiera informacje o 1 temperaturze materiału.
		/// </summary>
		private string _nazwaTechniczna;

		/// <summary>
		///   Temperatura materiału w °C. Pole wymagane w przypadku wybrania materiału olej bitumiczny o temperaturze >=100°C. Pole jest aktywne w przypadku gdy w ADRze jest pole [T] i taką temperaturę należy tutaj (i tak samo w innych polach) zwracać.
		/// </summary>
		private decimal _temperaturaOd;

		/// <summary>
		///   Temperatura materiału w °C do. UNF 1.1 UN 1.1 To staje sie polem aktywnym od wersji 3.2.5
		/// </summary>
		private decimal _temperaturaDo;

		/// <summary>
		///   Typ materiału ADR. Lista rozwijana. Pole wymagane dla części rodzajów materiału niebezpiecznego. Pole pojawia się automatycznie na web ship po wybraniu odpowiedniej Klasy materiału niebezpiecznego. pole Dostępne od wersji 3.2.5
		/// </summary>
		private TypAdrDsvEnum _typ;

		/// <summary>
		///   Kod UN . Pole parametryzowane w zależności od wybranej Klasy materiału niebezpiecznego. Pole wymagane. Pole dostępne od wersji 3.2.5.
		/// </summary>
		private int _kodUn;

		/// <summary>
		///   Czy jest to limitowana ilość ADR. To staje sie polem aktywnym od wersji 3.2.5
		/// </summary>
		private bool _limitIlosci;

		/// <summary>
		///   Podaj czy jest to towar oznaczony jako „marine pollutant“  Towary medyczne są wyłączone z tego typu materiałów.  Dostępne od wersji 3.2.5.
		/// </summary>
		private bool _zanieczyszczeniaMorskie;

		/// <summary>
		///   Temperatura zapłonu. To staje się polem aktywnym od wersji 3.2.5
		/// </summary>
		private decimal _temperaturaZaplonu;

		/// <summary>
		///   Kod tunelu. Dodatkowy opis. To staje się polem aktywnym od wersji 3.2.5
		/// </summary>
		private string _kodTunelu;

		/// <summary>
		///   Konstrktor
		/// </summary>
		public AdrDsv()
		{
			// Defaults go through the setters, but no handler can be attached yet, so no event
			// reaches anyone. New objects start in kilograms, BAG and ADR, while strings stay
			// null, numbers 0 and flags false.
			WagaBruttoJednostka = WagaAdrJmDsv.KG;
			WagaNettoJednostka = WagaAdrJmDsv.KG;
			RodzajPaczki = RodzajPaczkiAdrDsvEnum.BAG;
			Typ = TypAdrDsvEnum.ADR;
		}

		/// <summary>
		///   Nazwy przklasy materialu. Lista rozwijana Klasa materiału niebezpiecznego. UNF 1.1
		/// </summary>
		public string Klasa
		{
			get
			{
				return _klasa;
			}
			set
			{
				// Ordinal comparison: a different letter case counts as a change, while null
				// replaced by null does not. Null and an empty string differ.
				if (string.Equals(_klasa, value, StringComparison.Ordinal))
					return;
				_klasa = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.Klasa.ToString()));
			}
		}

		/// <summary>
		///   Waga brutto całej przesyłki (razem z materiałem i opakowaniem).
		/// </summary>
		public decimal WagaBrutto
		{
			get
			{
				return _wagaBrutto;
			}
			set
			{
				// decimal.Equals ignores scale, so 12.0 replacing 12 raises no event.
				if (decimal.Equals(_wagaBrutto, value))
					return;
				// Weights carry no unit of their own. WagaBruttoJednostka and WagaNettoJednostka
				// are set separately, so comparing gross and net needs both units. Nothing here
				// checks that net stays below gross.
				_wagaBrutto = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.WagaBrutto.ToString()));
			}
		}

		/// <summary>
		///   Jednostka miary dla wagi brutto materiału. Lista rozwijana
		/// </summary>
		public WagaAdrJmDsv WagaBruttoJednostka
		{
			get
			{
				return _wagaBruttoJednostka;
			}
			set
			{
				// Enum comparison by value: the constructor's KG assignment raises nothing when KG
				// is already the enum's zero value.
				if (_wagaBruttoJednostka == value)
					return;
				_wagaBruttoJednostka = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.WagaBruttoJednostka.ToString()));
			}
		}

		/// <summary>
		///   Waga netto materiału.
		/// </summary>
		public decimal WagaNetto
		{
			get
			{
				return _wagaNetto;
			}
			set
			{
				if (decimal.Equals(_wagaNetto, value))
					return;
				_wagaNetto = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.WagaNetto.ToString()));
			}
		}

		/// <summary>
		///   Jednostka miary dla wagi netto materiału
		/// </summary>
		public WagaAdrJmDsv WagaNettoJednostka
		{
			get
			{
				return _wagaNettoJednostka;
			}
			set
			{
				if (_wagaNettoJednostka == value)
					return;
				_wagaNettoJednostka = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.WagaNettoJednostka.ToString()));
			}
		}

		/// <summary>
		///   Liczba paczek materiału. Tu okresla cala walke, bo jeden material ADR, ale w paczka 57 sztuk matrycy do drukowania, czyli ilsoc paczek bedzie wynosic 57
		/// </summary>
		public int LiczbaPaczek
		{
			get
			{
				return _liczbaPaczek;
			}
			set
			{
				if (_liczbaPaczek == value)
					return;
				_liczbaPaczek = value;
				// Any int is stored, zero and negatives included.
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.LiczbaPaczek.ToString()));
			}
		}

		/// <summary>
		///   W przypadku czesci rodzajow materialu niebezpiecznego wymagane jest wskazanie grupy opakowan, w ktorych jest transportowany material (jesli fizycznie nie w kluczu tabeli ADR nie zostala podana grupa opakowan).  Pole pojawia sie automatycznie na web ship po wybraniu odpowiedniej Klasy materialu niebezpiecznego. Pole wymagane.
		/// </summary>
		public string GrupaOpakowan
		{
			get
			{
				return _grupaOpakowan;
			}
			set
			{
				if (string.Equals(_grupaOpakowan, value, StringComparison.Ordinal))
					return;
				_grupaOpakowan = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.GrupaOpakowan.ToString()));
			}
		}

		/// <summary>
		///   Rodzaj paczki ADR. Dodatkowy opis paczki. Lista rozwijana
		/// </summary>
		public RodzajPaczkiAdrDsvEnum RodzajPaczki
		{
			get
			{
				return _rodzajPaczki;
			}
			set
			{
				if (_rodzajPaczki == value)
					return;
				_rodzajPaczki = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.RodzajPaczki.ToString()));
			}
		}

		/// <summary>
		///   Nazwa przewozowa materialu. UNF 1.1
		/// </summary>
		public string NazwaPrzewozowa
		{
			get
			{
				return _nazwaPrzewozowa;
			}
			set
			{
				if (string.Equals(_nazwaPrzewozowa, value, StringComparison.Ordinal))
					return;
				_nazwaPrzewozowa = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.NazwaPrzewozowa.ToString()));
			}
		}

		/// <summary>
		///   Kod ryzyka. UNF 1.1
		/// </summary>
		public string Ryzyko
		{
			get
			{
				return _ryzyko;
			}
			set
			{
				if (string.Equals(_ryzyko, value, StringComparison.Ordinal))
					return;
				_ryzyko = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.Ryzyko.ToString()));
			}
		}

		/// <summary>
		///   Nazwa techniczna. UNF 1.1  Zawiera informacje o 1 temperaturze materiału.
		/// </summary>
		public string NazwaTechniczna
		{
			get
			{
				return _nazwaTechniczna;
			}
			set
			{
				if (string.Equals(_nazwaTechniczna, value, StringComparison.Ordinal))
					return;
				_nazwaTechniczna = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.NazwaTechniczna.ToString()));
			}
		}

		/// <summary>
		///   Temperatura materiału w °C. Pole wymagane w przypadku wybrania materiału olej bitumiczny o temperaturze >=100°C. Pole jest aktywne w przypadku gdy w ADRze jest pole [T] i taką temperaturę należy tutaj (i tak samo w innych polach) zwracać.
		/// </summary>
		public decimal TemperaturaOd
		{
			get
			{
				return _temperaturaOd;
			}
			set
			{
				if (decimal.Equals(_temperaturaOd, value))
					return;
				// Not nullable: a new object holds 0 here, the same as an entered 0 °C, so the
				// model cannot tell an unset temperature from zero.
				_temperaturaOd = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.TemperaturaOd.ToString()));
			}
		}

		/// <summary>
		///   Temperatura materiału w °C do. UNF 1.1 UN 1.1 To staje sie polem aktywnym od wersji 3.2.5
		/// </summary>
		public decimal TemperaturaDo
		{
			get
			{
				return _temperaturaDo;
			}
			set
			{
				if (decimal.Equals(_temperaturaDo, value))
					return;
				// No ordering is enforced against TemperaturaOd; a TemperaturaDo lower than
				// TemperaturaOd is stored as given.
				_temperaturaDo = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.TemperaturaDo.ToString()));
			}
		}

		/// <summary>
		///   Typ materiału ADR. Lista rozwijana. Pole wymagane dla części rodzajów materiału niebezpiecznego. Pole pojawia się automatycznie na web ship po wybraniu odpowiedniej Klasy materiału niebezpiecznego. pole Dostępne od wersji 3.2.5
		/// </summary>
		public TypAdrDsvEnum Typ
		{
			get
			{
				return _typ;
			}
			set
			{
				if (_typ == value)
					return;
				_typ = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.Typ.ToString()));
			}
		}

		/// <summary>
		///   Kod UN . Pole parametryzowane w zależności od wybranej Klasy materiału niebezpiecznego. Pole wymagane. Pole dostępne od wersji 3.2.5.
		/// </summary>
		public int KodUn
		{
			get
			{
				return _kodUn;
			}
			set
			{
				if (_kodUn == value)
					return;
				// Held as int, so leading zeros are not kept: an entered 0004 is stored as 4, and
				// any four-digit form has to be rebuilt when the code is written out.
				_kodUn = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.KodUn.ToString()));
			}
		}

		/// <summary>
		///   Czy jest to limitowana ilość ADR. To staje sie polem aktywnym od wersji 3.2.5
		/// </summary>
		public bool LimitIlosci
		{
			get
			{
				return _limitIlosci;
			}
			set
			{
				if (_limitIlosci == value)
					return;
				_limitIlosci = value;
				// Defaults to false, so a new object is not marked as limited quantity until set.
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.LimitIlosci.ToString()));
			}
		}

		/// <summary>
		///   Podaj czy jest to towar oznaczony jako „marine pollutant“  Towary medyczne są wyłączone z tego typu materiałów.  Dostępne od wersji 3.2.5.
		/// </summary>
		public bool ZanieczyszczeniaMorskie
		{
			get
			{
				return _zanieczyszczeniaMorskie;
			}
			set
			{
				if (_zanieczyszczeniaMorskie == value)
					return;
				_zanieczyszczeniaMorskie = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.ZanieczyszczeniaMorskie.ToString()));
			}
		}

		/// <summary>
		///   Temperatura zapłonu. To staje się polem aktywnym od wersji 3.2.5
		/// </summary>
		public decimal TemperaturaZaplonu
		{
			get
			{
				return _temperaturaZaplonu;
			}
			set
			{
				if (decimal.Equals(_temperaturaZaplonu, value))
					return;
				_temperaturaZaplonu = value;
				// As with the other temperatures, 0 is both the starting value and a valid
				// reading.
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.TemperaturaZaplonu.ToString()));
			}
		}

		/// <summary>
		///   Kod tunelu. Dodatkowy opis. To staje się polem aktywnym od wersji 3.2.5
		/// </summary>
		public string KodTunelu
		{
			get
			{
				return _kodTunelu;
			}
			set
			{
				if (string.Equals(_kodTunelu, value, StringComparison.Ordinal))
					return;
				_kodTunelu = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowDsv.KodTunelu.ToString()));
			}
		}


		/// <summary>
		/// Handlers are left out of serialization, so a restored object announces nothing until
		/// screens subscribe again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged with the name from NazwyParametrowDsv. That enum member's name is
		/// what bindings match, so it must stay spelled like the property.
		/// </summary>
		protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the delegate first means a handler removed on another thread after the check
			// cannot cause a null call.
			PropertyChangedEventHandler handler = this.PropertyChanged;

			if (handler != null)
				handler(this, eventArgs);
		}
	}

}
