/*
 * Keeps the import settings as change-notifying properties and persists them as one object under a
 * fixed file name in the settings location. Odczytaj returns the stored instance or a new one with
 * the constructor defaults, and Zapisz writes the current instance back. Each setter checks
 * equality first and raises PropertyChanged with the PropertyChangedArgsCache entry only on a real
 * change. Listeners are not serialized, so a loaded instance starts with none attached.
 */
namespace DorvaTor.SELLO.MODEL;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

[Serializable]
public class UstawieniaImportuZSello : INotifyPropertyChanged
{
    /// <summary>
    /// nazwa pliku do zapisu
    /// </summary>
    private const string NAZWA_PLIKU = "sello_ustawienia_importu.xml";
    /// <summary>
    /// Sets the defaults for a fresh instance and for the fallback in Odczytaj. No handler is
    /// attached yet, so these setter calls notify no one.
    /// </summary>
    public UstawieniaImportuZSello()
    {
        this.MapowaniaSpDostawy = new List<MapowanieSposobuDostawyEnum>();
        // Both product-search flags start as true. Every other bool starts as false because that
        // is the field default.
        this.WyszukujTowarPoEan = true;
        this.WyszukujTowarPoSymbolu = true;
        // The phone-order choice starts at NajpierwTelefonZAdresuZPaczki rather than the enum's
        // zero value.
        this.WybranaKolejnoscWybieraniaTelefonu = PoleDostepneKolejnosciWybieraniaTelefonu.NajpierwTelefonZAdresuZPaczki;
    }
    
    private bool pobierajZablokowaneField;
    private bool pomijajWyslaneField;
    private bool zapisujNumerNadawczyField;
    private bool zapisujNumerNadawczyZeZmianaStatusuField;
    private bool mieniajNumerNadawczyField;
    /// <summary>
    /// The mapping list starts empty, not null, on a fresh instance, so callers can iterate it
    /// directly.
    /// </summary>
    private List<MapowanieSposobuDostawyEnum> mapowaniaSpDostawyField;
    private bool wyszukujTowarPoSymboluField;
    private bool wyszukujTowarPoEanField;
    private bool czyDopasowaneiNrZamowieniaField;
    private bool czyDopasowanieNrKoncowyField;
    private PoleDostepneKolejnosciWybieraniaTelefonu wybranaKolejnoscWybieraniaTelefonuField;
    private bool pobierajDokKoncowyZSubiektaValrelioNieMaWSelloField;

    public bool PobierajZablokowane
    {
        get
        {
            return this.pobierajZablokowaneField;
        }
        set
        {
            // The stored bool is compared by value, so assigning the current value again returns
            // without raising any event.
            if ((this.pobierajZablokowaneField.Equals(value) == true))
            {
                return;
            }
            this.pobierajZablokowaneField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.PobierajZablokowane);
        }
    }

    public bool PomijajWyslane
    {
        get
        {
            return this.pomijajWyslaneField;
        }
        set
        {
            if ((this.pomijajWyslaneField.Equals(value) == true))
            {
                return;
            }
            this.pomijajWyslaneField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.PomijajWyslane);
        }
    }

    public bool ZapisujNumerNadawczy
    {
        get
        {
            return this.zapisujNumerNadawczyField;
        }
        set
        {
            if ((this.zapisujNumerNadawczyField.Equals(value) == true))
            {
                return;
            }
            this.zapisujNumerNadawczyField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.ZapisujNumerNadawczy);
        }
    }

    public bool ZapisujNumerNadawczyZeZmianaStatusu
    {
        get
        {
            return this.zapisujNumerNadawczyZeZmianaStatusuField;
        }
        set
        {
            if ((this.zapisujNumerNadawczyZeZmianaStatusuField.Equals(value) == true))
            {
                return;
            }
            this.zapisujNumerNadawczyZeZmianaStatusuField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.ZapisujNumerNadawczyZeZmianaStatusu);
        }
    }

    /// <summary>
    /// This property stores its value in mieniajNumerNadawczyField. Notifications go out under the
    /// property's own cache entry.
    /// </summary>
    public bool NadpisujNumerNadawczy
    {
        get
        {
            return this.mieniajNumerNadawczyField;
        }
        set
        {
            if ((this.mieniajNumerNadawczyField.Equals(value) == true))
            {
                return;
            }
            this.mieniajNumerNadawczyField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.NadpisujNumerNadawczy);
        }
    }

    public List<MapowanieSposobuDostawyEnum> MapowaniaSpDostawy
    {
        get
        {
            return this.mapowaniaSpDostawyField;
        }
        set
        {
            // This is a reference comparison because List does not override Equals. A new list
            // with the same contents still raises the event, while editing the current list in
            // place raises nothing.
            if ((object.Equals(this.mapowaniaSpDostawyField, value) == true))
            {
                return;
            }
            this.mapowaniaSpDostawyField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.MapowaniaSpDostawy);
        }
    }

    public bool WyszukujTowarPoSymbolu
    {
        get
        {
            return this.wyszukujTowarPoSymboluField;
        }
        set
        {
            if ((this.wyszukujTowarPoSymboluField.Equals(value) == true))
            {
                return;
            }
            this.wyszukujTowarPoSymboluField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.WyszukujTowarPoSymbolu);
        }
    }

    public bool WyszukujTowarPoEan
    {
        get
        {
            return this.wyszukujTowarPoEanField;
        }
        set
        {
            if ((this.wyszukujTowarPoEanField.Equals(value) == true))
            {
                return;
            }
            this.wyszukujTowarPoEanField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.WyszukujTowarPoEan);
        }
    }

    public bool CzyDopasowaneiNrZamowienia
    {
        get
        {
            return this.czyDopasowaneiNrZamowieniaField;
        }
        set
        {
            if ((this.czyDopasowaneiNrZamowieniaField.Equals(value) == true))
            {
                return;
            }
            this.czyDopasowaneiNrZamowieniaField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.CzyDopasowaneiNrZamowienia);
        }
    }

    public bool CzyDopasowanieNrKoncowy
    {
        get
        {
            return this.czyDopasowanieNrKoncowyField;
        }
        set
        {
            if ((this.czyDopasowanieNrKoncowyField.Equals(value) == true))
            {
                return;
            }
            this.czyDopasowanieNrKoncowyField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.CzyDopasowanieNrKoncowy);
        }
    }

    public PoleDostepneKolejnosciWybieraniaTelefonu WybranaKolejnoscWybieraniaTelefonu
    {
        get
        {
            return this.wybranaKolejnoscWybieraniaTelefonuField;
        }
        set
        {
            // The enum is compared by value, so reselecting the same phone order raises no event.
            if ((this.wybranaKolejnoscWybieraniaTelefonuField.Equals(value) == true))
            {
                return;
            }
            this.wybranaKolejnoscWybieraniaTelefonuField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.WybranaKolejnoscWybieraniaTelefonu);
        }
    }

    public bool PobierajDokKoncowyZSubiektaValrelioNieMaWSello
    {
        get
        {
            return this.pobierajDokKoncowyZSubiektaValrelioNieMaWSelloField;
        }
        set
        {
            if ((this.pobierajDokKoncowyZSubiektaValrelioNieMaWSelloField.Equals(value) == true))
            {
                return;
            }
            this.pobierajDokKoncowyZSubiektaValrelioNieMaWSelloField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.PobierajDokKoncowyZSubiektaValrelioNieMaWSello);
        }
    }

    /// <summary>
    /// The attribute targets the event's backing delegate, so subscribers stay out of the
    /// serialized settings.
    /// </summary>
    [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Writes the whole current instance, mapping list included, under NAZWA_PLIKU in the settings
    /// location.
    /// </summary>
    public void Zapisz()
    {
        Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
    }

    /// <summary>
    /// Loads the stored settings, and its result is never null.
    /// </summary>
    public static UstawieniaImportuZSello Odczytaj()
    {
        var result= Serializacja.DeSerializeObject<UstawieniaImportuZSello>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        // A null result is replaced by a new instance with the constructor defaults, such as both
        // search flags set to true. That fallback is not saved until Zapisz is called.
        if (result == null)
        {
            result = new UstawieniaImportuZSello();
        }

        return result;   
    }

    protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
    {
        // Reading the delegate once means a handler removed between the null check and the call
        // cannot cause a null invocation.
        var handler = this.PropertyChanged;
        if ((handler != null))
        {
            handler(this, eventArgs);
        }
    }
}
