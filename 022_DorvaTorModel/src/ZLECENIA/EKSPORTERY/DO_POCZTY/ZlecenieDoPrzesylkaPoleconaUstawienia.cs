/*
 * Keeps the registered-letter export options as a serializable object with change notification,
 * stored under its own fixed file name in the settings location. ZlecenieDoPrzesylkaPolecona.Go
 * and its GetOpis read every option here when building a parcel. Odczytaj and Zapisz load and save
 * the instance, and Odczytaj falls back to the constructor defaults when deserialization yields
 * null.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
[Serializable]
public class ZlecenieDoPrzesylkaPoleconaUstawienia : INotifyPropertyChanged
{
        private const string NAZWA_PLIKU = "zlecenia_poczta_polecona_ustawienia.xml";
        private Boolean __ZaznaczDlaOciemnialych;
private Boolean __ZaznaczEgzemplarzBiblioteczny;
private GabarytType __DomyslnyGabaryt;
private Boolean __WstawiajWageZPozycji;
private Boolean __UstawiajWageDomyslna;
private Int32 __DomyslnaWaga;
private Boolean __DodajNrPelnyDoOpisu;
private Boolean __DodajNrZewnetrznyDoOpisu;
private String __StalyOpisZawartosci;
        /// <summary>
        /// With these defaults, Go takes the weight from item weights and puts both order numbers
        /// into the description. UstawiajWageDomyslna stays false and would have no effect anyway
        /// while WstawiajWageZPozycji is true.
        /// </summary>
        public ZlecenieDoPrzesylkaPoleconaUstawienia()
        {
            DomyslnyGabaryt = GabarytType.GABARYT_A;
WstawiajWageZPozycji = true; 
DodajNrPelnyDoOpisu = true;
DodajNrZewnetrznyDoOpisu = true;
}

#region "Pola"
public Boolean ZaznaczDlaOciemnialych
{
get { return __ZaznaczDlaOciemnialych; }
set { if (__ZaznaczDlaOciemnialych == value) return; __ZaznaczDlaOciemnialych = value; 
OnPropertyChanged(jq.ZaznaczDlaOciemnialych); }
}

public Boolean ZaznaczEgzemplarzBiblioteczny
{
get { return __ZaznaczEgzemplarzBiblioteczny; }
set { if (__ZaznaczEgzemplarzBiblioteczny == value) return; __ZaznaczEgzemplarzBiblioteczny = value; 
OnPropertyChanged(jq.ZaznaczEgzemplarzBiblioteczny); }
}

public GabarytType DomyslnyGabaryt
{
get { return __DomyslnyGabaryt; }
set { if (__DomyslnyGabaryt == value) return; __DomyslnyGabaryt = value; 
OnPropertyChanged(jq.DomyslnyGabaryt); }
}

public Boolean WstawiajWageZPozycji
{
get { return __WstawiajWageZPozycji; }
set { if (__WstawiajWageZPozycji == value) return; __WstawiajWageZPozycji = value; 
OnPropertyChanged(jq.WstawiajWageZPozycji); }
}

public Boolean UstawiajWageDomyslna
{
get { return __UstawiajWageDomyslna; }
set { if (__UstawiajWageDomyslna == value) return; __UstawiajWageDomyslna = value; 
OnPropertyChanged(jq.UstawiajWageDomyslna); }
}

/// <summary>
/// Go copies this straight into masa, without the times-1000 scaling applied to item weights, so it
/// must be given in the scaled unit: to match an item total of 0.5, enter 500.
/// </summary>
public Int32 DomyslnaWaga
{
get { return __DomyslnaWaga; }
set { if (__DomyslnaWaga == value) return; __DomyslnaWaga = value; 
OnPropertyChanged(jq.DomyslnaWaga); }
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

/// <summary>
/// GetOpis ignores this when it is null or whitespace, so blank text adds no part to the
/// description.
/// </summary>
public String StalyOpisZawartosci
{
get { return __StalyOpisZawartosci; }
set { if (__StalyOpisZawartosci == value) return; __StalyOpisZawartosci = value; 
OnPropertyChanged(jq.StalyOpisZawartosci); }
}
#endregion

public static ZlecenieDoPrzesylkaPoleconaUstawienia Odczytaj()
{
// A null result from deserialization becomes a fresh instance, so the defaults set in the
// constructor apply.
return Serializacja.DeSerializeObject<ZlecenieDoPrzesylkaPoleconaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new ZlecenieDoPrzesylkaPoleconaUstawienia();
}

public void Zapisz()
{
Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
}

#region "PropertyChanged"
/// <summary>
/// Keeps subscribers out of the serialized state.
/// </summary>
[field: NonSerialized]
public event PropertyChangedEventHandler PropertyChanged;

protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
{
PropertyChangedEventHandler handler = PropertyChanged;
if (handler != null)
    handler(this, eventArgs);
}
#endregion
}
}
