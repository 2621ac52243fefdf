/*
 * Holds the user's defaults for domestic registered letters made from Subiekt GT documents and
 * keeps them on disk. Odczytaj reads the saved object, or builds a new one through the constructor
 * when the read gives null. The settings window then binds to that instance and edits it, and
 * Zapisz writes it back under the same file name and storage place. Each property setter returns
 * early when it is given the value it already holds, and otherwise stores the value and raises
 * PropertyChanged, so bound controls refresh only on real changes.
 */
namespace DorvaTor.SUBIEKT_GT.DO_POCZTY;

using global::DorvaTor.Model.COMON;
using global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using global::DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

/// <summary>
/// User defaults for domestic registered letters made from Subiekt GT documents (as the business
/// registered letter's settings, plus the letter's format and its poste restante, library copy and
/// for-the-blind marks), saved as XML in application data.
/// </summary>
[Serializable]
public class SubiektGtDoPoleconaUstawienia : INotifyPropertyChanged
{
    /// <summary>
    /// Odczytaj and Zapisz both use this name together with MiejsceZapisu.Ustawienia, so renaming
    /// it makes Odczytaj look at a different file from the one earlier saves wrote.
    /// </summary>
    private const string NAZWA_PLIKU = "subiekt_gt_poczta_polecona_ustawienia.xml";

    private GabarytType domyslnyGabaryt;

    private FormatType domyslnyFormat;

    private RodzajeEpoPoczty domyslnyRodzajEpo;

    /// <summary>
    /// The weight choice is made of separate values. Nothing in this class stops
    /// WstawiajWageZDokumentu and UstawiajWageDomyslna from both being true, so the code that reads
    /// them decides which one wins.
    /// </summary>
    private bool wstawiajWageZDokumentu;

    private bool ustawiajWageDomyslna;

    /// <summary>
    /// Any int is accepted here, including zero and negative numbers, and a new instance holds 0.
    /// </summary>
    private int domyslnaWaga;

    /// <summary>
    /// Null by default, which means no fixed description text. The setter compares with
    /// string.Equals, so null and an empty string count as different values.
    /// </summary>
    private string? stalyOpisZawartosci;

    private bool dodajNumerDokumentuDoOpisu;

    private bool dodajNumerZrodlowyDoOpisu;

    private bool dodajNumerKoncowyDoOpisu;

    private bool dodajNumerOryginalu;

    private bool wstawiajPosteRestante;

    private bool wstawiajEgzemplarzBiblioteczny;

    private bool wstawiajDlaOciemnialych;

    /// <summary>
    /// The attribute is applied to the compiler-generated delegate field, so runtime serialization
    /// of this [Serializable] object does not carry the subscribed handlers with it.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// XML loading runs this constructor first, so a value missing from the file keeps its default.
    /// </summary>
    public SubiektGtDoPoleconaUstawienia()
    {
        // These setters raise PropertyChanged, but no handler can be attached while the
        // constructor runs, so no event fires. DomyslnyFormat holds the zero value of FormatType,
        // and UstawiajWageDomyslna, DomyslnaWaga and the remaining flags keep their type defaults.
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
            // Returning here without raising the event means a two-way binding that writes back
            // the value it just read does not trigger another round of notifications.
            if (this.domyslnyGabaryt == value) { return; }

            this.domyslnyGabaryt = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnyGabaryt)));
        }
    }

    public FormatType DomyslnyFormat
    {
        get => this.domyslnyFormat;
        set
        {
            if (this.domyslnyFormat == value) { return; }

            this.domyslnyFormat = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnyFormat)));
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
            // The comparison is ordinal, so "Abc" and "abc" count as a change, and so does
            // switching between null and "".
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

    public bool WstawiajPosteRestante
    {
        get => this.wstawiajPosteRestante;
        set
        {
            if (this.wstawiajPosteRestante == value) { return; }

            this.wstawiajPosteRestante = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WstawiajPosteRestante)));
        }
    }

    public bool WstawiajEgzemplarzBiblioteczny
    {
        get => this.wstawiajEgzemplarzBiblioteczny;
        set
        {
            if (this.wstawiajEgzemplarzBiblioteczny == value) { return; }

            this.wstawiajEgzemplarzBiblioteczny = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WstawiajEgzemplarzBiblioteczny)));
        }
    }

    public bool WstawiajDlaOciemnialych
    {
        get => this.wstawiajDlaOciemnialych;
        set
        {
            if (this.wstawiajDlaOciemnialych == value) { return; }

            this.wstawiajDlaOciemnialych = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WstawiajDlaOciemnialych)));
        }
    }

    public static SubiektGtDoPoleconaUstawienia Odczytaj()
    {
        // When the read gives null, the result is a new instance carrying the constructor
        // defaults, so callers never receive null from Odczytaj.
        return Serializacja.DeSerializeObject<SubiektGtDoPoleconaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoPoleconaUstawienia();
    }

    public void Zapisz()
    {
        // The whole object is written to the same file name and place that Odczytaj reads from, so
        // saving and loading round-trip the settings.
        Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
    }

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
        // The delegate is read once into a local, so the null check and the call work on the same
        // list of subscribers.
        var handler = this.PropertyChanged;
        handler?.Invoke(this, eventArgs);
    }
}
