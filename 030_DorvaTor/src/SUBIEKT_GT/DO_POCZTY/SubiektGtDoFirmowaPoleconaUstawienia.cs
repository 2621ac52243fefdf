/*
 * Keeps a set of shipment defaults: size class, EPO kind, how the weight is filled in, a fixed
 * content description, and flags for which numbers are added to that description. The instance is
 * loaded with Odczytaj and written back with Zapisz through Serializacja, under one file name in
 * the settings location. Every property setter stores the new value and raises PropertyChanged
 * only when it differs from the current one, so bound views refresh without redundant
 * notifications.
 */
namespace DorvaTor.SUBIEKT_GT.DO_POCZTY;

using global::DorvaTor.Model.COMON;
using global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using global::DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

[Serializable]
public class SubiektGtDoFirmowaPoleconaUstawienia : INotifyPropertyChanged
{
    /// <summary>
    /// Both Odczytaj and Zapisz use this name, so changing it makes Odczytaj look for a different
    /// file than the one earlier Zapisz calls wrote.
    /// </summary>
    private const string NAZWA_PLIKU = "subiekt_gt_poczta_firmowa_polecona_ustawienia.xml";

    private GabarytType domyslnyGabaryt;

    private RodzajeEpoPoczty domyslnyRodzajEpo;

    private bool wstawiajWageZDokumentu;

    private bool ustawiajWageDomyslna;

    private int domyslnaWaga;

    private string stalyOpisZawartosci;

    private bool dodajNumerDokumentuDoOpisu;

    private bool dodajNumerZrodlowyDoOpisu;

    private bool dodajNumerKoncowyDoOpisu;

    private bool dodajNumerOryginalu;

    /// <summary>
    /// Keeps the event's backing delegate list out of serialized state, so subscribers are never
    /// written to the settings file.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Sets the defaults a fresh or fallback instance starts with. No one can be subscribed yet, so
    /// these setter calls notify nobody. Fields not set here keep their type defaults: DomyslnaWaga
    /// is 0, UstawiajWageDomyslna is false and StalyOpisZawartosci is null.
    /// </summary>
    public SubiektGtDoFirmowaPoleconaUstawienia()
    {
        this.DomyslnyGabaryt = GabarytType.GABARYT_A;
        this.WstawiajWageZDokumentu = true;
        this.DodajNumerDokumentuDoOpisu = true;
        this.DomyslnyRodzajEpo = RodzajeEpoPoczty.Brak;
    }

    public GabarytType DomyslnyGabaryt
    {
        get => this.domyslnyGabaryt;
        set
        {
            // Assigning the current value returns early, so re-setting a value raises no event.
            if (this.domyslnyGabaryt == value) { return; }

            this.domyslnyGabaryt = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnyGabaryt)));
        }
    }

    public RodzajeEpoPoczty DomyslnyRodzajEpo
    {
        get => this.domyslnyRodzajEpo;
        set
        {
            if (this.domyslnyRodzajEpo == value) { return; }

            this.domyslnyRodzajEpo = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnyRodzajEpo)));
        }
    }

    public bool WstawiajWageZDokumentu
    {
        get => this.wstawiajWageZDokumentu;
        set
        {
            if (this.wstawiajWageZDokumentu == value) { return; }

            this.wstawiajWageZDokumentu = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WstawiajWageZDokumentu)));
        }
    }

    public bool UstawiajWageDomyslna
    {
        get => this.ustawiajWageDomyslna;
        set
        {
            if (this.ustawiajWageDomyslna == value) { return; }

            this.ustawiajWageDomyslna = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.UstawiajWageDomyslna)));
        }
    }

    public int DomyslnaWaga
    {
        get => this.domyslnaWaga;
        set
        {
            // No range check is applied, so zero or negative weights are stored as given.
            if (this.domyslnaWaga == value) { return; }

            this.domyslnaWaga = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaWaga)));
        }
    }

    public string? StalyOpisZawartosci
    {
        get => this.stalyOpisZawartosci;
        set
        {
            // The comparison is ordinal and null-aware. Setting null over null is ignored, while
            // null versus an empty string counts as a change and notifies.
            if (string.Equals(this.stalyOpisZawartosci, value, StringComparison.Ordinal)) { return; }

            this.stalyOpisZawartosci = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.StalyOpisZawartosci)));
        }
    }

    public bool DodajNumerDokumentuDoOpisu
    {
        get => this.dodajNumerDokumentuDoOpisu;
        set
        {
            if (this.dodajNumerDokumentuDoOpisu == value) { return; }

            this.dodajNumerDokumentuDoOpisu = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerDokumentuDoOpisu)));
        }
    }

    public bool DodajNumerZrodlowyDoOpisu
    {
        get => this.dodajNumerZrodlowyDoOpisu;
        set
        {
            if (this.dodajNumerZrodlowyDoOpisu == value) { return; }

            this.dodajNumerZrodlowyDoOpisu = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerZrodlowyDoOpisu)));
        }
    }

    public bool DodajNumerKoncowyDoOpisu
    {
        get => this.dodajNumerKoncowyDoOpisu;
        set
        {
            if (this.dodajNumerKoncowyDoOpisu == value) { return; }

            this.dodajNumerKoncowyDoOpisu = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerKoncowyDoOpisu)));
        }
    }

    public bool DodajNumerOryginalu
    {
        get => this.dodajNumerOryginalu;
        set
        {
            if (this.dodajNumerOryginalu == value) { return; }

            this.dodajNumerOryginalu = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerOryginalu)));
        }
    }

    public static SubiektGtDoFirmowaPoleconaUstawienia Odczytaj()
    {
        // When deserialization yields null, a new instance carrying the constructor defaults is
        // returned, so callers never receive null.
        return Serializacja.DeSerializeObject<SubiektGtDoFirmowaPoleconaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoFirmowaPoleconaUstawienia();
    }

    public void Zapisz()
    {
        // Writes the current state of this instance, overwriting the file that Odczytaj reads.
        Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
    }

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
        // Copying the delegate to a local first means an unsubscribe on another thread between the
        // null check and the call cannot leave a null to invoke.
        var handler = this.PropertyChanged;
        handler?.Invoke(this, eventArgs);
    }
}
