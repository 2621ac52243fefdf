/*
 * Keeps the export settings as change-notifying properties and persists them as one object under a
 * fixed file name. Odczytaj loads the stored instance or falls back to a freshly constructed one,
 * and Zapisz writes the current instance back under the same name. Every setter follows one
 * pattern: compare with the stored value, return early if equal, otherwise store it and raise
 * PropertyChanged with the PropertyChangedArgsCache entry for that property. The listeners
 * attached to PropertyChanged are not serialized, so an instance returned by Odczytaj starts with
 * no subscribers.
 */
namespace DorvaTor.SELLO.MODEL;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DorvaTor.Model.COMON;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

[Serializable]
public class UstawieniaEksportuSello : INotifyPropertyChanged
{
    /// <summary>
    /// nazwa pliku do zapisu
    /// </summary>
    private const string NAZWA_PLIKU = "sello_ustawienia_eksportu.xml";

    /// <summary>
    /// The defaults set here apply to a fresh instance and to the fallback in Odczytaj. No handler
    /// can be attached yet, so these setter calls raise no events.
    /// </summary>
    public UstawieniaEksportuSello()
    {
        this.SortowanieWydrukuZbiorczego = RodzajSortowaniaPaczkiSello.PoNumerzeZListyRosnaco;
        // Starting with an empty list means code reading a fresh instance can iterate the delivery
        // methods without a null check.
        this.PosortowanaListaSposobowDostawy = new List<RekordSposobuDostawy>();
    }
    
    private bool drukujDokumentKoncowySubiektaPoEksporcieField;
    private bool drukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieField;
    private bool drukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieSzukajFsdField;
    private bool cxDrukujDokumentKoncowySubiektaNaDrukarcePoEksporcieField;
    private bool drukujDokumentWNowejInstancjiBezWyswieetlanaOkna;
    private string nazwaDrukarkiDokumentuKoncowegoField;
    private bool zapisujDateNadaniaDoSelloField;
    private bool otworzDokumentKoncowySubiektaPoEksporcieField;
    private bool zapisujNumerNadawczyWSubiekcieGTField;
    private bool zapisujNumerNadawczyWZamowieniuSubiekcieGTField;
    private bool zapisNumeruListuWZamowieniuSubiektaNexoField;
    private bool zapisNumeruListuWDokumencieKoncowymSubiektaNexoField;
    private bool zapiszNumerListuWAllegroField;
    private bool ignorujKomunikatyZAllegroONieWstawieniuNumeruListuField;
    private RodzajSortowaniaPaczkiSello sortowanieWydrukuZbiorczegoField;
    private List<RekordSposobuDostawy> posortowanaListaSposobowDostawyField;
    private bool dodajPowiazanieZZamowieniemField;
    private bool dodajPowiazanieZDokKoncowymField;

    public bool DrukujDokumentKoncowySubiektaPoEksporcie
    {
        get
        {
            return this.drukujDokumentKoncowySubiektaPoEksporcieField;
        }
        set
        {
            // Equals on the bool compares values, so setting true over true returns here and
            // raises no event. Only a real change from false to true or back notifies listeners.
            if ((this.drukujDokumentKoncowySubiektaPoEksporcieField.Equals(value) == true))
            {
                return;
            }
            this.drukujDokumentKoncowySubiektaPoEksporcieField = value;
            // The event passes the PropertyChangedArgsCache entry for this property. Listeners
            // tell the properties apart by the name in those arguments.
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.DrukujDokumentKoncowySubiektaPoEksporcie);
        }
    }
    
    public bool DrukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcie
    {
        get
        {
            return this.drukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieField;
        }
        set
        {
            if ((this.drukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieField.Equals(value) == true))
            {
                return;
            }
            this.drukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.DrukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcie);
        }
    }

    public bool DrukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieSzukajFsd
    {
        get
        {
            return this.drukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieSzukajFsdField;
        }
        set
        {
            if ((this.drukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieSzukajFsdField.Equals(value) == true))
            {
                return;
            }
            this.drukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieSzukajFsdField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.DrukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieSzukajFsd);
        }
    }

    /// <summary>
    /// This property reads and writes the field with the cx prefix. The notification is raised
    /// under the property's own cache entry.
    /// </summary>
    public bool DrukujDokumentKoncowySubiektaNaDrukarcePoEksporcie
    {
        get
        {
            return this.cxDrukujDokumentKoncowySubiektaNaDrukarcePoEksporcieField;
        }
        set
        {
            if ((this.cxDrukujDokumentKoncowySubiektaNaDrukarcePoEksporcieField.Equals(value) == true))
            {
                return;
            }
            this.cxDrukujDokumentKoncowySubiektaNaDrukarcePoEksporcieField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.DrukujDokumentKoncowySubiektaNaDrukarcePoEksporcie);
        }
    }

    /// <summary>
    /// The backing field has no "Field" suffix, unlike its neighbours. The property uses it
    /// directly, and the change check works the same way.
    /// </summary>
    public bool DrukujDokumentWNowejInstancjiBezWyswieetlanaOkna
    {
        get
        {
            return this.drukujDokumentWNowejInstancjiBezWyswieetlanaOkna;
        }
        set
        {
            if ((this.drukujDokumentWNowejInstancjiBezWyswieetlanaOkna.Equals(value) == true))
            {
                return;
            }
            this.drukujDokumentWNowejInstancjiBezWyswieetlanaOkna = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.DrukujDokumentWNowejInstancjiBezWyswieetlanaOkna);
        }
    }

    public string NazwaDrukarkiDokumentuKoncowego
    {
        get
        {
            return this.nazwaDrukarkiDokumentuKoncowegoField;
        }
        set
        {
            // The printer name is compared ordinally, so a change in letter case counts as a
            // change and raises the event. Assigning null over null does not.
            if ((string.Equals(this.nazwaDrukarkiDokumentuKoncowegoField, value, StringComparison.Ordinal) == true))
            {
                return;
            }
            this.nazwaDrukarkiDokumentuKoncowegoField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.NazwaDrukarkiDokumentuKoncowego);
        }
    }

    public bool ZapisujDateNadaniaDoSello
    {
        get
        {
            return this.zapisujDateNadaniaDoSelloField;
        }
        set
        {
            if ((this.zapisujDateNadaniaDoSelloField.Equals(value) == true))
            {
                return;
            }
            this.zapisujDateNadaniaDoSelloField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.ZapisujDateNadaniaDoSello);
        }
    }

    public bool OtworzDokumentKoncowySubiektaPoEksporcie
    {
        get
        {
            return this.otworzDokumentKoncowySubiektaPoEksporcieField;
        }
        set
        {
            if ((this.otworzDokumentKoncowySubiektaPoEksporcieField.Equals(value) == true))
            {
                return;
            }
            this.otworzDokumentKoncowySubiektaPoEksporcieField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.OtworzDokumentKoncowySubiektaPoEksporcie);
        }
    }

    /// <summary>
    /// This property and the next one are independent flags, each with its own field and cache
    /// entry. Setting one never changes or notifies the other.
    /// </summary>
    public bool ZapisujNumerNadawczyWSubiekcieGt
    {
        get
        {
            return this.zapisujNumerNadawczyWSubiekcieGTField;
        }
        set
        {
            if ((this.zapisujNumerNadawczyWSubiekcieGTField.Equals(value) == true))
            {
                return;
            }
            this.zapisujNumerNadawczyWSubiekcieGTField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.ZapisujNumerNadawczyWSubiekcieGt);
        }
    }

    public bool ZapisujNumerNadawczyWZamowieniuSubiekcieGt
    {
        get
        {
            return this.zapisujNumerNadawczyWZamowieniuSubiekcieGTField;
        }
        set
        {
            if ((this.zapisujNumerNadawczyWZamowieniuSubiekcieGTField.Equals(value) == true))
            {
                return;
            }
            this.zapisujNumerNadawczyWZamowieniuSubiekcieGTField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.ZapisujNumerNadawczyWZamowieniuSubiekcieGt);
        }
    }

    public bool ZapisNumeruListuWZamowieniuSubiektaNexo
    {
        get
        {
            return this.zapisNumeruListuWZamowieniuSubiektaNexoField;
        }
        set
        {
            if ((this.zapisNumeruListuWZamowieniuSubiektaNexoField.Equals(value) == true))
            {
                return;
            }
            this.zapisNumeruListuWZamowieniuSubiektaNexoField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.ZapisNumeruListuWZamowieniuSubiektaNexo);
        }
    }

    public bool ZapisNumeruListuWDokumencieKoncowymSubiektaNexo
    {
        get
        {
            return this.zapisNumeruListuWDokumencieKoncowymSubiektaNexoField;
        }
        set
        {
            if ((this.zapisNumeruListuWDokumencieKoncowymSubiektaNexoField.Equals(value) == true))
            {
                return;
            }
            this.zapisNumeruListuWDokumencieKoncowymSubiektaNexoField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.ZapisNumeruListuWDokumencieKoncowymSubiektaNexo);
        }
    }

    public bool ZapiszNumerListuWAllegro
    {
        get
        {
            return this.zapiszNumerListuWAllegroField;
        }
        set
        {
            if ((this.zapiszNumerListuWAllegroField.Equals(value) == true))
            {
                return;
            }
            this.zapiszNumerListuWAllegroField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.ZapiszNumerListuWAllegro);
        }
    }

    public bool IgnorujKomunikatyZAllegroONieWstawieniuNumeruListu
    {
        get
        {
            return this.ignorujKomunikatyZAllegroONieWstawieniuNumeruListuField;
        }
        set
        {
            if ((this.ignorujKomunikatyZAllegroONieWstawieniuNumeruListuField.Equals(value) == true))
            {
                return;
            }
            this.ignorujKomunikatyZAllegroONieWstawieniuNumeruListuField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.IgnorujKomunikatyZAllegroONieWstawieniuNumeruListu);
        }
    }

    public RodzajSortowaniaPaczkiSello SortowanieWydrukuZbiorczego
    {
        get
        {
            return this.sortowanieWydrukuZbiorczegoField;
        }
        set
        {
            // Equals on the enum compares the underlying values. Choosing the sort mode that is
            // already selected therefore raises nothing.
            if ((this.sortowanieWydrukuZbiorczegoField.Equals(value) == true))
            {
                return;
            }
            this.sortowanieWydrukuZbiorczegoField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.SortowanieWydrukuZbiorczego);
        }
    }

    public List<RekordSposobuDostawy> PosortowanaListaSposobowDostawy
    {
        get
        {
            return this.posortowanaListaSposobowDostawyField;
        }
        set
        {
            // List does not override Equals, so this compares references. Assigning a different
            // list with identical contents still raises the event. Adding, removing or reordering
            // items inside the current list changes no field and raises no event, so listeners
            // must watch the list itself if they need that.
            if ((object.Equals(this.posortowanaListaSposobowDostawyField, value) == true))
            {
                return;
            }
            this.posortowanaListaSposobowDostawyField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.PosortowanaListaSposobowDostawy);
        }
    }

    public bool DodajPowiazanieZZamowieniem
    {
        get
        {
            return this.dodajPowiazanieZZamowieniemField;
        }
        set
        {
            if ((this.dodajPowiazanieZZamowieniemField.Equals(value) == true))
            {
                return;
            }
            this.dodajPowiazanieZZamowieniemField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.DodajPowiazanieZZamowieniem);
        }
    }

    public bool DodajPowiazanieZDokKoncowym
    {
        get
        {
            return this.dodajPowiazanieZDokKoncowymField;
        }
        set
        {
            if ((this.dodajPowiazanieZDokKoncowymField.Equals(value) == true))
            {
                return;
            }
            this.dodajPowiazanieZDokKoncowymField = value;
            this.RaisePropertyChanged(DorvaTor.SELLO.MODEL.PropertyChangedArgsCache.DodajPowiazanieZDokKoncowym);
        }
    }

    /// <summary>
    /// The event's delegate field is excluded from [Serializable] serialization, so whatever
    /// objects subscribe do not have to be serializable themselves.
    /// </summary>
    [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Reads the stored settings from the settings location. It always hands back a usable
    /// instance, never null.
    /// </summary>
    public static UstawieniaEksportuSello Odczytaj()
    {
        var result = Serializacja.DeSerializeObject<UstawieniaEksportuSello>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        // When deserialization yields null, a new instance with the constructor defaults is
        // returned instead. It is not written back until Zapisz is called.
        return result ?? new UstawieniaEksportuSello();
    }

    /// <summary>
    /// Writes the whole current instance, including the delivery-method list, under the same name
    /// that Odczytaj reads. Handlers attached to PropertyChanged are not part of what is written.
    /// </summary>
    public void Zapisz()
    {
        Serializacja.SerializeObject(this,NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
    }

    protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
    {
        // The local copy protects against the last handler being removed between the null check
        // and the call.
        var handler = this.PropertyChanged;
        if ((handler != null))
        {
            handler(this, eventArgs);
        }
    }
}
