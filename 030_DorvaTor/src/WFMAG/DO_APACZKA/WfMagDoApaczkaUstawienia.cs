/*
 * Holds serializable settings for one export, mostly lists of attributes, strings and nested
 * settings objects. Each property setter compares the new value with the stored one and raises
 * PropertyChanged only on a real change, so a bound view is told about edits. The constructor
 * pre-fills every list and nested object, while NazwaPliku is left out of XML and must be set
 * after loading, because GetNazwaPliku refuses a blank name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.Model.APACZKA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD;

namespace DorvaTor.WFMAG.DO_APACZKA
{
	/// <summary>
	/// The event below is marked NonSerialized through its backing field, so subscribers such as
	/// bound views are not pulled into a serialized copy of these settings.
	/// </summary>
	[Serializable]
	public class WfMagDoApaczkaUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
	{

		//--------------------------------    INotifyPropertyChanged    --------------------------------
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the delegate to a local first means an unsubscribe on another thread between
			// the null check and the call cannot cause a NullReferenceException.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
				handler(this, eventArgs);
		}






		/// <summary>
		/// Lists and nested objects start empty rather than null, so callers can add items at once,
		/// and the package type starts as Paleta; the string and bool settings keep their null and
		/// false defaults.
		/// </summary>
		public WfMagDoApaczkaUstawienia()
		{
			PunktOdbioru = new List<AtrybutWfMagBase>();
			NumerReferencyjny = new List<AtrybutWfMagBase>();
			OpisZawartosci = new List<AtrybutWfMagBase>();
			DataOdbioru = new WyznaczenieDatyUstawienia();
			Uslugi = new UslugiZamowieniaApaczkaUstawienia();
			Waga = new List<AtrybutWfMagBase>();
			DomyslnyTypPaczki = TypPaczkiApaczka.Paleta;
			Wymiary = new Wymiary();
			Wartosc = new List<AtrybutWfMagBase>();
		}

		/// <summary>
		/// The enum member's name is inserted as text, so a member named Foo gives "wfmag_Foo.xml".
		/// </summary>
		public static string UstalNazwaPliku(MetodaEksportuEnum metoda)
		{
			return String.Format(@"wfmag_{0}.xml", metoda.ToString());
		}
		/// <summary>
		/// XmlSerializer skips this property, so after loading from XML it stays null until code
		/// sets it, and GetNazwaPliku throws until then.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string NazwaPliku
		{
			get { return _NazwaPliku; }
			// The static string.Equals accepts null on either side, so assigning the same text
			// twice, or null over null, raises no event.
			set { if (string.Equals(_NazwaPliku, value)) { return; } _NazwaPliku = value; OnPropertyChanged(PropertyChangedArgsCache.NazwaPliku); }
		}
		private string _NazwaPliku;
		public string PunktNadania
		{
			get { return _PunktNadania; }
			set { if (string.Equals(_PunktNadania, value)) { return; } _PunktNadania = value; OnPropertyChanged(PropertyChangedArgsCache.PunktNadania); }
		}
		private string _PunktNadania;
		public List<AtrybutWfMagBase> PunktOdbioru
		{
			get { return _PunktOdbioru; }
			// List does not override Equals, so this is a reference check: adding or removing
			// items in the current list raises no event, and only assigning a different list
			// instance does.
			set { if (object.Equals(_PunktOdbioru, value)) { return; } _PunktOdbioru = value; OnPropertyChanged(PropertyChangedArgsCache.PunktOdbioru); }
		}
		private List<AtrybutWfMagBase> _PunktOdbioru;
		public string DomyslnaOsobaKontaktowa
		{
			get { return _DomyslnaOsobaKontaktowa; }
			set { if (string.Equals(_DomyslnaOsobaKontaktowa, value)) { return; } _DomyslnaOsobaKontaktowa = value; OnPropertyChanged(PropertyChangedArgsCache.DomyslnaOsobaKontaktowa); }
		}
		private string _DomyslnaOsobaKontaktowa;
		public string NumerRachunkuBankowego
		{
			get { return _NumerRachunkuBankowego; }
			set { if (string.Equals(_NumerRachunkuBankowego, value)) { return; } _NumerRachunkuBankowego = value; OnPropertyChanged(PropertyChangedArgsCache.NumerRachunkuBankowego); }
		}
		private string _NumerRachunkuBankowego;
		public List<AtrybutWfMagBase> NumerReferencyjny
		{
			get { return _NumerReferencyjny; }
			set { if (object.Equals(_NumerReferencyjny, value)) { return; } _NumerReferencyjny = value; OnPropertyChanged(PropertyChangedArgsCache.NumerReferencyjny); }
		}
		private List<AtrybutWfMagBase> _NumerReferencyjny;
		public List<AtrybutWfMagBase> OpisZawartosci
		{
			get { return _OpisZawartosci; }
			set { if (object.Equals(_OpisZawartosci, value)) { return; } _OpisZawartosci = value; OnPropertyChanged(PropertyChangedArgsCache.OpisZawartosci); }
		}
		private List<AtrybutWfMagBase> _OpisZawartosci;
		public WyznaczenieDatyUstawienia DataOdbioru
		{
			get { return _DataOdbioru; }
			set { if (object.Equals(_DataOdbioru, value)) { return; } _DataOdbioru = value; OnPropertyChanged(PropertyChangedArgsCache.DataOdbioru); }
		}
		private WyznaczenieDatyUstawienia _DataOdbioru;
		public string GodzinaOdbioruOd
		{
			get { return _GodzinaOdbioruOd; }
			set { if (string.Equals(_GodzinaOdbioruOd, value)) { return; } _GodzinaOdbioruOd = value; OnPropertyChanged(PropertyChangedArgsCache.GodzinaOdbioruOd); }
		}
		private string _GodzinaOdbioruOd;
		public string GodzinaOdbioruDo
		{
			get { return _GodzinaOdbioruDo; }
			set { if (string.Equals(_GodzinaOdbioruDo, value)) { return; } _GodzinaOdbioruDo = value; OnPropertyChanged(PropertyChangedArgsCache.GodzinaOdbioruDo); }
		}
		private string _GodzinaOdbioruDo;
		public UslugiZamowieniaApaczkaUstawienia Uslugi
		{
			get { return _Uslugi; }
			set { if (object.Equals(_Uslugi, value)) { return; } _Uslugi = value; OnPropertyChanged(PropertyChangedArgsCache.Uslugi); }
		}
		private UslugiZamowieniaApaczkaUstawienia _Uslugi;
		public List<AtrybutWfMagBase> Wartosc
		{
			get { return _Wartosc; }
			set { if (object.Equals(_Wartosc, value)) { return; } _Wartosc = value; OnPropertyChanged(PropertyChangedArgsCache.Wartosc); }
		}
		private List<AtrybutWfMagBase> _Wartosc;
		public List<AtrybutWfMagBase> Waga
		{
			get { return _Waga; }
			set { if (object.Equals(_Waga, value)) { return; } _Waga = value; OnPropertyChanged(PropertyChangedArgsCache.Waga); }
		}
		private List<AtrybutWfMagBase> _Waga;
		public TypPaczkiApaczka DomyslnyTypPaczki
		{
			get { return _DomyslnyTypPaczki; }
			// Enum values are compared directly, so reassigning the current package type does
			// nothing.
			set { if (_DomyslnyTypPaczki == value) { return; } _DomyslnyTypPaczki = value; OnPropertyChanged(PropertyChangedArgsCache.DomyslnyTypPaczki); }
		}
		private TypPaczkiApaczka _DomyslnyTypPaczki;
		public Wymiary Wymiary
		{
			get { return _Wymiary; }
			set { if (object.Equals(_Wymiary, value)) { return; } _Wymiary = value; OnPropertyChanged(PropertyChangedArgsCache.Wymiary); }
		}
		private Wymiary _Wymiary;
		public bool ZaznaczDuzaPaczka
		{
			get { return _ZaznaczDuzaPaczka; }
			set { if (_ZaznaczDuzaPaczka == value) { return; } _ZaznaczDuzaPaczka = value; OnPropertyChanged(PropertyChangedArgsCache.ZaznaczDuzaPaczka); }
		}
		private bool _ZaznaczDuzaPaczka;
		public bool ZaznaczNietypowaPaczka
		{
			get { return _ZaznaczNietypowaPaczka; }
			set { if (_ZaznaczNietypowaPaczka == value) { return; } _ZaznaczNietypowaPaczka = value; OnPropertyChanged(PropertyChangedArgsCache.ZaznaczNietypowaPaczka); }
		}
		private bool _ZaznaczNietypowaPaczka;



		/// <summary>
		/// Null, empty and whitespace-only names all throw, so "  " fails, while any other value is
		/// returned exactly as stored, without trimming.
		/// </summary>
		public string GetNazwaPliku()
		{
			if (String.IsNullOrWhiteSpace(NazwaPliku))
				throw new Exception("Brak uzupelnionej nazwy pliku");
			return NazwaPliku;
		}
	}
}
