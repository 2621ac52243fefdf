/*
 * A serializable settings object whose property setters each compare the incoming value with the
 * stored one and return early when they match. Otherwise the setter stores the value and raises
 * PropertyChanged through one shared helper, so listeners hear only about real changes. The
 * constructor seeds the list-valued and conditional settings with fresh instances and switches
 * WagaZDokumentu on. GetNazwaPliku serves the file-name contract of IUstawienieZapisywalneDoPliku
 * by returning a static field. The event's backing field is kept out of field-based serialization,
 * so subscribers never travel with the stored state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    /// <summary>
    /// Serializable enables field-based serialization of every instance field below; only the
    /// PropertyChanged delegate field is opted out, further down.
    /// </summary>
    [Serializable]
    public class SubiektGTDoDPDUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Public, static and not readonly, so any code can reassign it, and the new name then
        /// applies to every instance through GetNazwaPliku at once.
        /// </summary>
        public static String NAZWA_PLIKU = "subiekt_gt_dpd_ustawienia.xml";


/// <summary>
/// Single raise point for all setters; each setter passes nameof of its own property, so renaming a
/// property keeps the event name in step automatically.
/// </summary>
protected void NotifyAboutPropertyChange(PropertyChangedEventArgs eventArgs)
{ 
	// Copying the delegate into a local before the null check means a handler removed on another
	// thread between the check and the call cannot leave a null delegate to be invoked.
	var handler = PropertyChanged;
	if(handler != null)
	{
		handler(this,eventArgs);
	}
} 

private OdbiorWlasny odbiorWlasny;
/// <summary>
/// Every property below repeats one pattern: an equality guard, then the assignment, then the
/// notification, in that order, so a handler reading the property always sees the new value.
/// </summary>
public OdbiorWlasny OdbiorWlasny
{ 
    get {return odbiorWlasny;} 
	 set
    {
		// Compared with the == operator of OdbiorWlasny; setting the same value twice returns here
		// and raises nothing.
		if (odbiorWlasny == value) return;
		odbiorWlasny = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(OdbiorWlasny)));
    } 
}
private Boolean doRakWlasnych;
public Boolean DoRakWlasnych
{ 
    get {return doRakWlasnych;} 
	 set
    {
		if (doRakWlasnych == value) return;
		doRakWlasnych = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DoRakWlasnych)));
    } 
}
private Boolean zwrotDokumentow;
public Boolean ZwrotDokumentow
{ 
    get {return zwrotDokumentow;} 
	 set
    {
		if (zwrotDokumentow == value) return;
		zwrotDokumentow = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(ZwrotDokumentow)));
    } 
}
private Boolean doreczenieDoOsobyFizycznej;
public Boolean DoreczenieDoOsobyFizycznej
{ 
    get {return doreczenieDoOsobyFizycznej;} 
	 set
    {
		if (doreczenieDoOsobyFizycznej == value) return;
		doreczenieDoOsobyFizycznej = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DoreczenieDoOsobyFizycznej)));
    } 
}
private Boolean paczkaDox;
public Boolean PaczkaDox
{ 
    get {return paczkaDox;} 
	 set
    {
		if (paczkaDox == value) return;
		paczkaDox = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(PaczkaDox)));
    } 
}
private Boolean uslugaWniesienia;
public Boolean UslugaWniesienia
{ 
    get {return uslugaWniesienia;} 
	 set
    {
		if (uslugaWniesienia == value) return;
		uslugaWniesienia = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(UslugaWniesienia)));
    } 
}
private Boolean przesylkaZwrotna;
public Boolean PrzesylkaZwrotna
{ 
    get {return przesylkaZwrotna;} 
	 set
    {
		if (przesylkaZwrotna == value) return;
		przesylkaZwrotna = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(PrzesylkaZwrotna)));
    } 
}
/// <summary>
/// Conditional variant paired with the plain PrzesylkaZwrotna flag; both are stored independently
/// and nothing here ties one to the other.
/// </summary>
private BoolWarunkowySubiektGtUstawienia przesylkaZwrotnaWarunkowo;
public BoolWarunkowySubiektGtUstawienia PrzesylkaZwrotnaWarunkowo
{ 
    get {return przesylkaZwrotnaWarunkowo;} 
	 set
    {
		// object.Equals treats two nulls as equal and a null against an instance as different; for
		// two instances it defers to the type's own Equals override, if there is one.
		if (object.Equals(przesylkaZwrotnaWarunkowo,value)) return;
		przesylkaZwrotnaWarunkowo = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(PrzesylkaZwrotnaWarunkowo)));
    } 
}
private Boolean doreczenieWSobote;
public Boolean DoreczenieWSobote
{ 
    get {return doreczenieWSobote;} 
	 set
    {
		if (doreczenieWSobote == value) return;
		doreczenieWSobote = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DoreczenieWSobote)));
    } 
}
private BoolWarunkowySubiektGtUstawienia doreczenieWSoboteWarunkowo;
public BoolWarunkowySubiektGtUstawienia DoreczenieWSoboteWarunkowo
{ 
    get {return doreczenieWSoboteWarunkowo;} 
	 set
    {
		if (object.Equals(doreczenieWSoboteWarunkowo,value)) return;
		doreczenieWSoboteWarunkowo = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DoreczenieWSoboteWarunkowo)));
    } 
}
private Boolean paczkiZDefinicji;
public Boolean PaczkiZDefinicji
{ 
    get {return paczkiZDefinicji;} 
	 set
    {
		if (paczkiZDefinicji == value) return;
		paczkiZDefinicji = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(PaczkiZDefinicji)));
    } 
}
/// <summary>
/// Lists are compared with object.Equals, which for List&lt;T&gt; is reference equality. Adding or
/// removing items in place therefore raises no event, while assigning a new list with identical
/// contents does raise one.
/// </summary>
private List<AtrybutSubiektGtBase> liczbaPaczek;
public List<AtrybutSubiektGtBase> LiczbaPaczek
{ 
    get {return liczbaPaczek;} 
	 set
    {
		if (object.Equals(liczbaPaczek,value)) return;
		liczbaPaczek = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
    } 
}
/// <summary>
/// No range check on the default dimensions: zero, negative or any other Int32 is stored and
/// announced as given.
/// </summary>
private Int32 domyslnaDlugosc;
public Int32 DomyslnaDlugosc
{ 
    get {return domyslnaDlugosc;} 
	 set
    {
		if (domyslnaDlugosc == value) return;
		domyslnaDlugosc = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
    } 
}
private Int32 domyslnaWysokosc;
public Int32 DomyslnaWysokosc
{ 
    get {return domyslnaWysokosc;} 
	 set
    {
		if (domyslnaWysokosc == value) return;
		domyslnaWysokosc = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
    } 
}
private Int32 domyslnaSzerokosc;
public Int32 DomyslnaSzerokosc
{ 
    get {return domyslnaSzerokosc;} 
	 set
    {
		if (domyslnaSzerokosc == value) return;
		domyslnaSzerokosc = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
    } 
}
/// <summary>
/// Decimal setting compared by numeric value rather than representation.
/// </summary>
private Decimal domyslnaWaga;
public Decimal DomyslnaWaga
{ 
    get {return domyslnaWaga;} 
	 set
    {
		// Decimal.Equals ignores scale, so with 1.0m stored, assigning 1.00m returns here and the
		// field keeps 1.0m with its original scale.
		if (Decimal.Equals(domyslnaWaga, value)) return;
		domyslnaWaga = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
    } 
}
/// <summary>
/// The only boolean the constructor turns on; the other flags start false.
/// </summary>
private Boolean wagaZDokumentu;
public Boolean WagaZDokumentu
{ 
    get {return wagaZDokumentu;} 
	 set
    {
		if (wagaZDokumentu == value) return;
		wagaZDokumentu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(WagaZDokumentu)));
    } 
}
/// <summary>
/// Starts as null, because the constructor does not assign it.
/// </summary>
private String domyslnyKodKrajuOdbiorcy;
public String DomyslnyKodKrajuOdbiorcy
{ 
    get {return domyslnyKodKrajuOdbiorcy;} 
	 set
    {
		// Ordinal comparison is case-sensitive: "pl" replacing "PL" counts as a change and raises
		// the event, two nulls count as equal, and null against "" counts as a change.
		if (String.Equals(domyslnyKodKrajuOdbiorcy, value, StringComparison.Ordinal)) return;
		domyslnyKodKrajuOdbiorcy = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnyKodKrajuOdbiorcy)));
    } 
}
private Boolean ubezpieczenieZKwotyDokumentu;
public Boolean UbezpieczenieZKwotyDokumentu
{ 
    get {return ubezpieczenieZKwotyDokumentu;} 
	 set
    {
		if (ubezpieczenieZKwotyDokumentu == value) return;
		ubezpieczenieZKwotyDokumentu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(UbezpieczenieZKwotyDokumentu)));
    } 
}
private Decimal domyslnaKwotaUbezpieczenia;
public Decimal DomyslnaKwotaUbezpieczenia
{ 
    get {return domyslnaKwotaUbezpieczenia;} 
	 set
    {
		if (Decimal.Equals(domyslnaKwotaUbezpieczenia, value)) return;
		domyslnaKwotaUbezpieczenia = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
    } 
}
private Boolean zwiekszajUbezpieczenieDoKwotyPobrania;
public Boolean ZwiekszajUbezpieczenieDoKwotyPobrania
{ 
    get {return zwiekszajUbezpieczenieDoKwotyPobrania;} 
	 set
    {
		if (zwiekszajUbezpieczenieDoKwotyPobrania == value) return;
		zwiekszajUbezpieczenieDoKwotyPobrania = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania)));
    } 
}
/// <summary>
/// The four Dodaj…DoRef flags and the text and attribute lists after them are independent settings;
/// nothing in this class orders or combines them.
/// </summary>
private Boolean dodajNrDokumentuDoRef;
public Boolean DodajNrDokumentuDoRef
{ 
    get {return dodajNrDokumentuDoRef;} 
	 set
    {
		if (dodajNrDokumentuDoRef == value) return;
		dodajNrDokumentuDoRef = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajNrDokumentuDoRef)));
    } 
}
private Boolean dodajNrOryginalnyDoRef;
public Boolean DodajNrOryginalnyDoRef
{ 
    get {return dodajNrOryginalnyDoRef;} 
	 set
    {
		if (dodajNrOryginalnyDoRef == value) return;
		dodajNrOryginalnyDoRef = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajNrOryginalnyDoRef)));
    } 
}
private Boolean dodajNrZrodlowyDoRef;
public Boolean DodajNrZrodlowyDoRef
{ 
    get {return dodajNrZrodlowyDoRef;} 
	 set
    {
		if (dodajNrZrodlowyDoRef == value) return;
		dodajNrZrodlowyDoRef = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajNrZrodlowyDoRef)));
    } 
}
private Boolean dodajNrKoncowyDoRef;
public Boolean DodajNrKoncowyDoRef
{ 
    get {return dodajNrKoncowyDoRef;} 
	 set
    {
		if (dodajNrKoncowyDoRef == value) return;
		dodajNrKoncowyDoRef = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajNrKoncowyDoRef)));
    } 
}
/// <summary>
/// Null until set, like the other string settings, since the constructor leaves it alone.
/// </summary>
private String dodajStalyTekstDoRef;
public String DodajStalyTekstDoRef
{ 
    get {return dodajStalyTekstDoRef;} 
	 set
    {
		if (String.Equals(dodajStalyTekstDoRef, value, StringComparison.Ordinal)) return;
		dodajStalyTekstDoRef = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajStalyTekstDoRef)));
    } 
}
/// <summary>
/// AtrybutyDoRef, AtrybutyDoRef2 and AtrybutyDoRef3 are three separate lists, each replaced by the
/// constructor with its own empty instance, so they never share a list object.
/// </summary>
private List<AtrybutSubiektGtBase> atrybutyDoRef;
public List<AtrybutSubiektGtBase> AtrybutyDoRef
{ 
    get {return atrybutyDoRef;} 
	 set
    {
		if (object.Equals(atrybutyDoRef,value)) return;
		atrybutyDoRef = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(AtrybutyDoRef)));
    } 
}
private List<AtrybutSubiektGtBase> atrybutyDoRef2;
public List<AtrybutSubiektGtBase> AtrybutyDoRef2
{ 
    get {return atrybutyDoRef2;} 
	 set
    {
		if (object.Equals(atrybutyDoRef2,value)) return;
		atrybutyDoRef2 = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(AtrybutyDoRef2)));
    } 
}
private List<AtrybutSubiektGtBase> atrybutyDoRef3;
public List<AtrybutSubiektGtBase> AtrybutyDoRef3
{ 
    get {return atrybutyDoRef3;} 
	 set
    {
		if (object.Equals(atrybutyDoRef3,value)) return;
		atrybutyDoRef3 = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(AtrybutyDoRef3)));
    } 
}
/// <summary>
/// The Opis group mirrors the Ref group flag for flag, plus the own-field switch and list below;
/// the two groups are stored separately.
/// </summary>
private Boolean dodajNrDokumentuDoOpisu;
public Boolean DodajNrDokumentuDoOpisu
{ 
    get {return dodajNrDokumentuDoOpisu;} 
	 set
    {
		if (dodajNrDokumentuDoOpisu == value) return;
		dodajNrDokumentuDoOpisu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajNrDokumentuDoOpisu)));
    } 
}
private Boolean dodajNrOryginalnyDoOpisu;
public Boolean DodajNrOryginalnyDoOpisu
{ 
    get {return dodajNrOryginalnyDoOpisu;} 
	 set
    {
		if (dodajNrOryginalnyDoOpisu == value) return;
		dodajNrOryginalnyDoOpisu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajNrOryginalnyDoOpisu)));
    } 
}
private Boolean dodajNrZrodlowyDoOpisu;
public Boolean DodajNrZrodlowyDoOpisu
{ 
    get {return dodajNrZrodlowyDoOpisu;} 
	 set
    {
		if (dodajNrZrodlowyDoOpisu == value) return;
		dodajNrZrodlowyDoOpisu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajNrZrodlowyDoOpisu)));
    } 
}
private Boolean dodajNrKoncowyDoOpisu;
public Boolean DodajNrKoncowyDoOpisu
{ 
    get {return dodajNrKoncowyDoOpisu;} 
	 set
    {
		if (dodajNrKoncowyDoOpisu == value) return;
		dodajNrKoncowyDoOpisu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajNrKoncowyDoOpisu)));
    } 
}
private String dodajStalyTekstDoOpisu;
public String DodajStalyTekstDoOpisu
{ 
    get {return dodajStalyTekstDoOpisu;} 
	 set
    {
		if (String.Equals(dodajStalyTekstDoOpisu, value, StringComparison.Ordinal)) return;
		dodajStalyTekstDoOpisu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(DodajStalyTekstDoOpisu)));
    } 
}
private Boolean wstawiajZawertoscPolaWlasnegoDoOpisu;
public Boolean WstawiajZawertoscPolaWlasnegoDoOpisu
{ 
    get {return wstawiajZawertoscPolaWlasnegoDoOpisu;} 
	 set
    {
		if (wstawiajZawertoscPolaWlasnegoDoOpisu == value) return;
		wstawiajZawertoscPolaWlasnegoDoOpisu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(WstawiajZawertoscPolaWlasnegoDoOpisu)));
    } 
}
/// <summary>
/// Holds PoleWlasneSubiektGT entries rather than AtrybutSubiektGtBase; like the other lists, it
/// compares by reference in its setter.
/// </summary>
private List<PoleWlasneSubiektGT> polaWlasneWstawianeDoOpisu;
public List<PoleWlasneSubiektGT> PolaWlasneWstawianeDoOpisu
{ 
    get {return polaWlasneWstawianeDoOpisu;} 
	 set
    {
		if (object.Equals(polaWlasneWstawianeDoOpisu,value)) return;
		polaWlasneWstawianeDoOpisu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(PolaWlasneWstawianeDoOpisu)));
    } 
}
private List<AtrybutSubiektGtBase> atrybutyDoOpisu;
public List<AtrybutSubiektGtBase> AtrybutyDoOpisu
{ 
    get {return atrybutyDoOpisu;} 
	 set
    {
		if (object.Equals(atrybutyDoOpisu,value)) return;
		atrybutyDoOpisu = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(AtrybutyDoOpisu)));
    } 
}
/// <summary>
/// Initialised here at declaration, unlike the lists the constructor creates, so a new instance
/// still never exposes a null WalutaUbezpieczenia.
/// </summary>
private List<AtrybutSubiektGtBase> walutaUbezpieczenia = new List<AtrybutSubiektGtBase>();
public List<AtrybutSubiektGtBase> WalutaUbezpieczenia
{ 
    get {return walutaUbezpieczenia;} 
	 set
    {
		if (object.Equals(walutaUbezpieczenia,value)) return;
		walutaUbezpieczenia = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(WalutaUbezpieczenia)));
    } 
}
/// <summary>
/// Also initialised at declaration; the constructor does not touch it.
/// </summary>
private List<AtrybutSubiektGtBase> walutaPobrania = new List<AtrybutSubiektGtBase>();
public List<AtrybutSubiektGtBase> WalutaPobrania
{ 
    get {return walutaPobrania;} 
	 set
    {
		if (object.Equals(walutaPobrania,value)) return;
		walutaPobrania = value;
        NotifyAboutPropertyChange(new PropertyChangedEventArgs(nameof(WalutaPobrania)));
    } 
}
/// <summary>
/// The field: target puts NonSerialized on the compiler-generated delegate field behind the event,
/// because the attribute cannot be applied to the event itself. Without it, serializing would pull
/// every subscriber into the serialized graph.
/// </summary>
[field: NonSerialized]
public event PropertyChangedEventHandler PropertyChanged;
/// <summary>
/// Assigns through the setters, so the equality guards apply. OdbiorWlasny = default returns early,
/// because the field already holds that default, while the list and conditional-object assignments
/// replace null and raise events that, in a constructor, have no subscriber yet.
/// </summary>
public SubiektGTDoDPDUstawienia()
{ 
    // Has no effect beyond the guard's comparison, since the field starts at this same default
    // value.
    OdbiorWlasny  = default(OdbiorWlasny); 
	 LiczbaPaczek = new List<AtrybutSubiektGtBase>(); 
	 WagaZDokumentu  = true; 
	 PolaWlasneWstawianeDoOpisu = new List<PoleWlasneSubiektGT>(); 
	 AtrybutyDoOpisu = new List<AtrybutSubiektGtBase>(); 
	 AtrybutyDoRef = new List<AtrybutSubiektGtBase>(); 
	 AtrybutyDoRef2 = new List<AtrybutSubiektGtBase>(); 
	 AtrybutyDoRef3 = new List<AtrybutSubiektGtBase>(); 
	 // Both conditional settings start as fresh BoolWarunkowySubiektGtUstawienia instances, so the
	 // getters do not return null on a new object.
	 PrzesylkaZwrotnaWarunkowo = new BoolWarunkowySubiektGtUstawienia(); 
	 DoreczenieWSoboteWarunkowo = new BoolWarunkowySubiektGtUstawienia(); 
} 
/// <summary>
/// Reads the static field on each call, so a reassignment of NAZWA_PLIKU shows up in later calls
/// from every instance.
/// </summary>
public String GetNazwaPliku()
{ 
    return NAZWA_PLIKU; 
} 
	}     
}
