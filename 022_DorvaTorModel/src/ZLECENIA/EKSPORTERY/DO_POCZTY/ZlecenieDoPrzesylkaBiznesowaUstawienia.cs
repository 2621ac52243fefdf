/*
 * Keeps the business-parcel export options as a serializable object that raises PropertyChanged
 * whenever a property really changes. Odczytaj loads the saved copy from the settings location
 * under a fixed file name. When deserialization yields null, it returns a fresh instance with the
 * constructor defaults instead. Zapisz writes the current state back under the same name. Paired
 * options, such as weight from items versus a default weight, are independent flags, and nothing
 * here keeps them mutually exclusive.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
[Serializable]
public class ZlecenieDoPrzesylkaBiznesowaUstawienia : INotifyPropertyChanged
{
/// <summary>
/// Odczytaj and Zapisz share this file name, so renaming it means settings stored under the old
/// name are no longer the ones read back.
/// </summary>
private const string NAZWA_PLIKU = "zlecenia_poczta_biznesowa_ustawienia.xml"; private GabarytBiznesowaType __DomyslnyGabaryt;
private Boolean __UstawiajGabaryt;
private Boolean __WstawiajWageZPozycji;
private Int32 __DomyslnaWaga;
private Boolean __UstawiajWageDomyslna;
private Boolean __ZaznaczOstroznie;
private String __NumerKontaBankowego;
private Boolean __SprawdzanieZawartosciPrzezOdbiorce;
private String __StalyTekstTytulu;
private Boolean __DodajNrPelnyDoTytulu;
private RodzajUbezpieczeniaType __RodzajUbezpieczenia;
private Boolean __UbezpieczenieZWartosci;
private Boolean __UbezpieczenieDomyslne;
private Decimal __DomyslnaKwotaUbezpieczenia;
private Boolean __ZwiekszajUbezpieczenieDoKwotyPobrania;
private Boolean __WartoscZWartosci;
private Decimal __DomyslnaWartoscPaczki;
private Boolean __WartoscDomyslna;
private Boolean __ZwiekszajWartoscDoKwotyPobrania;
private Boolean __DodajNrPelnyDoOpisu;
private Boolean __DodajNrZewnetrznyDoOpisu;
private String __StalyOpisZawartosci;

/// <summary>
/// Only these four properties get non-default values; every other flag starts false, numbers at
/// zero and strings null. The setters run here, but no handler can be attached yet, so no
/// PropertyChanged is raised.
/// </summary>
public ZlecenieDoPrzesylkaBiznesowaUstawienia()
{ 	DomyslnyGabaryt = GabarytBiznesowaType.XL;
	UstawiajGabaryt = true;
	DodajNrPelnyDoTytulu = true;
	RodzajUbezpieczenia = RodzajUbezpieczeniaType.STANDARD;
}

#region "Pola"
public GabarytBiznesowaType DomyslnyGabaryt
{
get { return __DomyslnyGabaryt; }
// Returning early on an equal value stops the event from firing when nothing changed; every setter
// below uses the same guard.
set { if (__DomyslnyGabaryt == value) return; __DomyslnyGabaryt = value; 
OnPropertyChanged(jq.DomyslnyGabaryt); }
}

public Boolean UstawiajGabaryt
{
get { return __UstawiajGabaryt; }
set { if (__UstawiajGabaryt == value) return; __UstawiajGabaryt = value; 
OnPropertyChanged(jq.UstawiajGabaryt); }
}

/// <summary>
/// This is independent of UstawiajWageDomyslna: both may be true at once, and which one wins is up
/// to whatever reads them.
/// </summary>
public Boolean WstawiajWageZPozycji
{
get { return __WstawiajWageZPozycji; }
set { if (__WstawiajWageZPozycji == value) return; __WstawiajWageZPozycji = value; 
OnPropertyChanged(jq.WstawiajWageZPozycji); }
}

public Int32 DomyslnaWaga
{
get { return __DomyslnaWaga; }
set { if (__DomyslnaWaga == value) return; __DomyslnaWaga = value; 
OnPropertyChanged(jq.DomyslnaWaga); }
}

public Boolean UstawiajWageDomyslna
{
get { return __UstawiajWageDomyslna; }
set { if (__UstawiajWageDomyslna == value) return; __UstawiajWageDomyslna = value; 
OnPropertyChanged(jq.UstawiajWageDomyslna); }
}

public Boolean ZaznaczOstroznie
{
get { return __ZaznaczOstroznie; }
set { if (__ZaznaczOstroznie == value) return; __ZaznaczOstroznie = value; 
OnPropertyChanged(jq.ZaznaczOstroznie); }
}

public String NumerKontaBankowego
{
get { return __NumerKontaBankowego; }
// String == compares content, so assigning equal text held in a different instance raises no
// event.
set { if (__NumerKontaBankowego == value) return; __NumerKontaBankowego = value; 
OnPropertyChanged(jq.NumerKontaBankowego); }
}

public Boolean SprawdzanieZawartosciPrzezOdbiorce
{
get { return __SprawdzanieZawartosciPrzezOdbiorce; }
set { if (__SprawdzanieZawartosciPrzezOdbiorce == value) return; __SprawdzanieZawartosciPrzezOdbiorce = value; 
OnPropertyChanged(jq.SprawdzanieZawartosciPrzezOdbiorce); }
}

public String StalyTekstTytulu
{
get { return __StalyTekstTytulu; }
set { if (__StalyTekstTytulu == value) return; __StalyTekstTytulu = value; 
OnPropertyChanged(jq.StalyTekstTytulu); }
}

public Boolean DodajNrPelnyDoTytulu
{
get { return __DodajNrPelnyDoTytulu; }
set { if (__DodajNrPelnyDoTytulu == value) return; __DodajNrPelnyDoTytulu = value; 
OnPropertyChanged(jq.DodajNrPelnyDoTytulu); }
}


public RodzajUbezpieczeniaType RodzajUbezpieczenia
{
get { return __RodzajUbezpieczenia; }
set { if (__RodzajUbezpieczenia == value) return; __RodzajUbezpieczenia = value; 
OnPropertyChanged(jq.RodzajUbezpieczenia); }
}

/// <summary>
/// UbezpieczenieZWartosci, UbezpieczenieDomyslne and the two Wartosc flags below are separate
/// booleans with no cross-checks, so any combination can be saved.
/// </summary>
public Boolean UbezpieczenieZWartosci
{
get { return __UbezpieczenieZWartosci; }
set { if (__UbezpieczenieZWartosci == value) return; __UbezpieczenieZWartosci = value; 
OnPropertyChanged(jq.UbezpieczenieZWartosci); }
}

public Boolean UbezpieczenieDomyslne
{
get { return __UbezpieczenieDomyslne; }
set { if (__UbezpieczenieDomyslne == value) return; __UbezpieczenieDomyslne = value; 
OnPropertyChanged(jq.UbezpieczenieDomyslne); }
}

public Decimal DomyslnaKwotaUbezpieczenia
{
get { return __DomyslnaKwotaUbezpieczenia; }
// Decimal equality ignores scale: with 100.0 stored, assigning 100.00 returns early, so the stored
// value keeps its old scale and no event fires.
set { if (__DomyslnaKwotaUbezpieczenia == value) return; __DomyslnaKwotaUbezpieczenia = value; 
OnPropertyChanged(jq.DomyslnaKwotaUbezpieczenia); }
}

public Boolean ZwiekszajUbezpieczenieDoKwotyPobrania
{
get { return __ZwiekszajUbezpieczenieDoKwotyPobrania; }
set { if (__ZwiekszajUbezpieczenieDoKwotyPobrania == value) return; __ZwiekszajUbezpieczenieDoKwotyPobrania = value; 
OnPropertyChanged(jq.ZwiekszajUbezpieczenieDoKwotyPobrania); }
}

public Boolean WartoscZWartosci
{
get { return __WartoscZWartosci; }
set { if (__WartoscZWartosci == value) return; __WartoscZWartosci = value; 
OnPropertyChanged(jq.WartoscZWartosci); }
}

public Decimal DomyslnaWartoscPaczki
{
get { return __DomyslnaWartoscPaczki; }
set { if (__DomyslnaWartoscPaczki == value) return; __DomyslnaWartoscPaczki = value; 
OnPropertyChanged(jq.DomyslnaWartoscPaczki); }
}

public Boolean WartoscDomyslna
{
get { return __WartoscDomyslna; }
set { if (__WartoscDomyslna == value) return; __WartoscDomyslna = value; 
OnPropertyChanged(jq.WartoscDomyslna); }
}

public Boolean ZwiekszajWartoscDoKwotyPobrania
{
get { return __ZwiekszajWartoscDoKwotyPobrania; }
set { if (__ZwiekszajWartoscDoKwotyPobrania == value) return; __ZwiekszajWartoscDoKwotyPobrania = value; 
OnPropertyChanged(jq.ZwiekszajWartoscDoKwotyPobrania); }
}

public Boolean DodajNrPelnyDoOpisu
{
get { return __DodajNrPelnyDoOpisu; }
set { if (__DodajNrPelnyDoOpisu == value) return; __DodajNrPelnyDoOpisu = value; 
OnPropertyChanged(jq.DodajNrPelnyDoOpisu); }
}

public Boolean DodajNrZewnetrznyDoOpisu
{
get { return __DodajNrZewnetrznyDoOpisu; }
set { if (__DodajNrZewnetrznyDoOpisu == value) return; __DodajNrZewnetrznyDoOpisu = value; 
OnPropertyChanged(jq.DodajNrZewnetrznyDoOpisu); }
}

public String StalyOpisZawartosci
{
get { return __StalyOpisZawartosci; }
set { if (__StalyOpisZawartosci == value) return; __StalyOpisZawartosci = value; 
OnPropertyChanged(jq.StalyOpisZawartosci); }
}
#endregion

public static ZlecenieDoPrzesylkaBiznesowaUstawienia Odczytaj()
{
// The null-coalescing fallback means a call that returns always hands back an instance, never
// null.
return Serializacja.DeSerializeObject<ZlecenieDoPrzesylkaBiznesowaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new ZlecenieDoPrzesylkaBiznesowaUstawienia();
}

public void Zapisz()
{
// This uses the same file name and location that Odczytaj reads from; handlers attached to
// PropertyChanged are left out because the event's field is not serialized.
Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
}

#region "PropertyChanged"
/// <summary>
/// NonSerialized is applied to the event's backing field so subscribers are not pulled into
/// serialization.
/// </summary>
[field: NonSerialized]
public event PropertyChangedEventHandler PropertyChanged;

protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
{
// Copying the delegate to a local before the null check stops a handler removed on another thread
// in between from causing a null invocation.
PropertyChangedEventHandler handler = PropertyChanged;
if (handler != null)
    handler(this, eventArgs);
}
#endregion
}
}
