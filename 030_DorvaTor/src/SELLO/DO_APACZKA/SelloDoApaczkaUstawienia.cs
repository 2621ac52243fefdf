/*
 * Keeps a set of flags, free-text values, decimal defaults, a package type and a country as one
 * serializable object that raises PropertyChanged only when a property's stored value actually
 * changes. Odczytaj builds an instance from the file named by NAZWA_PLIKU in
 * MiejsceZapisu.Ustawienia through Serializacja, or falls back to the constructor's defaults when
 * that call yields null. Callers then edit the properties, and edits live only in this object
 * until Zapisz writes the whole instance back to the same file. Every property follows one
 * pattern: a private backing field, an early return when the new value equals the old, then the
 * store and the notification.
 */
namespace DorvaTor.SELLO.DO_APACZKA;

using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

/// <summary>
/// [Serializable] makes every instance field eligible for formatter-based serialization, so each
/// backing field below is part of the saved state. The event's backing field is the one exception,
/// excluded by its own attribute.
/// </summary>
[Serializable()]
public class SelloDoApaczkaUstawienia : INotifyPropertyChanged
{

    /// <summary>
    /// Odczytaj and Zapisz both use this name in MiejsceZapisu.Ustawienia. Renaming it means a file
    /// saved under the old name is no longer read.
    /// </summary>
    private const string NAZWA_PLIKU = "sello_apaczka_ustawienia.xml";

    #region Pomocnicze


    /// <summary>
    /// The field: target applies NonSerialized to the compiler-generated delegate field behind the
    /// event. Subscribers are therefore not written out with the values, and an instance rebuilt by
    /// such a serializer starts with no handlers attached.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Every setter calls this after storing its new value, so a handler that reads the property
    /// back sees the updated value.
    /// </summary>
    protected void onPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
        // Copying the delegate into a local makes the null check and the invocation use the same
        // delegate, even if a handler is removed in between.
        var handler = PropertyChanged;
        handler?.Invoke(this, eventArgs);
    }


    /// <summary>
    /// Sets the seven options that default to true, plus the package type. All other fields keep
    /// the language defaults: false for the flags, 0 for the decimals and null for the strings and
    /// the country. Going through the setters raises no event here, because no handler can be
    /// attached before the constructor returns.
    /// </summary>
    public SelloDoApaczkaUstawienia()
    {
        WagaZSello = true;
        WstawDomyslnaWartosc = true;
        // Chosen explicitly, so a fresh instance does not rely on whichever enum member the
        // field's default value would give.
        DomyslnyTypPaczki = TypPaczkiApaczka.Paleta;
        DodajSybolPaczkiDoNrRef = true;

        DodajSybolPaczkiDoOpisuZawartosci = true;
        UstawOsKontaktowJakoNazwe = true;
        NadanieWPaczkomacie = true;
    }


    #endregion


    #region Wartości


    private string stalyOpisZawartosci_;
    /// <summary>
    /// A fixed text. Nothing here trims, limits or validates it.
    /// </summary>
    public string StalyOpisZawartosci
    {
        get { return stalyOpisZawartosci_; }
        set
        {
            // An ordinal comparison is case- and culture-sensitive per character. Setting "abc"
            // over "ABC" raises the event, null over null does not, and "" over null does, because
            // null and the empty string are not equal.
            if (string.Equals(stalyOpisZawartosci_, value, StringComparison.Ordinal))
                return;

            stalyOpisZawartosci_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(SelloDoApaczkaUstawienia.StalyOpisZawartosci)));
        }
    }


    private bool dodajSybolPaczkiDoOpisuZawartosci_;
    /// <summary>
    /// First of six independent flags for the content description. Of the six, only this one is
    /// true on a fresh instance. None of them excludes another.
    /// </summary>
    public bool DodajSybolPaczkiDoOpisuZawartosci
    {
        get { return dodajSybolPaczkiDoOpisuZawartosci_; }
        set
        {
            // Returning before the store keeps listeners from hearing non-changes. For example, a
            // binding that writes back the value it just read triggers no further notification.
            // The same guard appears in every setter.
            if (dodajSybolPaczkiDoOpisuZawartosci_ == value)
                return;

            dodajSybolPaczkiDoOpisuZawartosci_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSybolPaczkiDoOpisuZawartosci)));
        }
    }


    private bool dodajNrParagonuDoOpisuZawartosci_;
    public bool DodajNrParagonuDoOpisuZawartosci
    {
        get { return dodajNrParagonuDoOpisuZawartosci_; }
        set
        {
            if (dodajNrParagonuDoOpisuZawartosci_ == value)
                return;

            dodajNrParagonuDoOpisuZawartosci_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrParagonuDoOpisuZawartosci)));
        }
    }


    private bool dodajNickKupujacegoDoOpisuZawartosci_;
    public bool DodajNickKupujacegoDoOpisuZawartosci
    {
        get { return dodajNickKupujacegoDoOpisuZawartosci_; }
        set
        {
            if (dodajNickKupujacegoDoOpisuZawartosci_ == value)
                return;

            dodajNickKupujacegoDoOpisuZawartosci_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickKupujacegoDoOpisuZawartosci)));
        }
    }


    private bool dodajNumerAukcjiDoOpisuZawartosci_;
    public bool DodajNumerAukcjiDoOpisuZawartosci
    {
        get { return dodajNumerAukcjiDoOpisuZawartosci_; }
        set
        {
            if (dodajNumerAukcjiDoOpisuZawartosci_ == value)
                return;

            dodajNumerAukcjiDoOpisuZawartosci_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoOpisuZawartosci)));
        }
    }


    private bool dodajTytulAukcjiDoOpisuZawartosci_;
    public bool DodajTytulAukcjiDoOpisuZawartosci
    {
        get { return dodajTytulAukcjiDoOpisuZawartosci_; }
        set
        {
            if (dodajTytulAukcjiDoOpisuZawartosci_ == value)
                return;

            dodajTytulAukcjiDoOpisuZawartosci_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoOpisuZawartosci)));
        }
    }


    private bool dodajSymboleTowaruDoOpisuZawartosci_;
    public bool DodajSymboleTowaruDoOpisuZawartosci
    {
        get { return dodajSymboleTowaruDoOpisuZawartosci_; }
        set
        {
            if (dodajSymboleTowaruDoOpisuZawartosci_ == value)
                return;

            dodajSymboleTowaruDoOpisuZawartosci_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowaruDoOpisuZawartosci)));
        }
    }


    private bool dodajSybolPaczkiDoNrRef_;
    /// <summary>
    /// First of four independent flags for the reference number, parallel to the description flags
    /// above. Again only this symbol flag defaults to true.
    /// </summary>
    public bool DodajSybolPaczkiDoNrRef
    {
        get { return dodajSybolPaczkiDoNrRef_; }
        set
        {
            if (dodajSybolPaczkiDoNrRef_ == value)
                return;

            dodajSybolPaczkiDoNrRef_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSybolPaczkiDoNrRef)));
        }
    }


    private bool dodajNrParagonuDoNrRef_;
    public bool DodajNrParagonuDoNrRef
    {
        get { return dodajNrParagonuDoNrRef_; }
        set
        {
            if (dodajNrParagonuDoNrRef_ == value)
                return;

            dodajNrParagonuDoNrRef_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrParagonuDoNrRef)));
        }
    }


    private bool dodajNickKupujacegoDoNrRef_;
    public bool DodajNickKupujacegoDoNrRef
    {
        get { return dodajNickKupujacegoDoNrRef_; }
        set
        {
            if (dodajNickKupujacegoDoNrRef_ == value)
                return;

            dodajNickKupujacegoDoNrRef_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickKupujacegoDoNrRef)));
        }
    }


    private bool dodajNumerAukcjiDoNrRef_;
    public bool DodajNumerAukcjiDoNrRef
    {
        get { return dodajNumerAukcjiDoNrRef_; }
        set
        {
            if (dodajNumerAukcjiDoNrRef_ == value)
                return;

            dodajNumerAukcjiDoNrRef_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoNrRef)));
        }
    }





    private string godzinaOdbioruOd_;
    /// <summary>
    /// The pickup time window is kept as two plain strings. The setters check neither the format
    /// nor that GodzinaOdbioruOd comes before GodzinaOdbioruDo, so any text, including null, is
    /// stored as given.
    /// </summary>
    public string GodzinaOdbioruOd
    {
        get { return godzinaOdbioruOd_; }
        set
        {
            if (string.Equals(godzinaOdbioruOd_, value, StringComparison.Ordinal))
                return;

            godzinaOdbioruOd_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(SelloDoApaczkaUstawienia.GodzinaOdbioruOd)));
        }
    }


    private string godzinaOdbioruDo_;
    public string GodzinaOdbioruDo
    {
        get { return godzinaOdbioruDo_; }
        set
        {
            if (string.Equals(godzinaOdbioruDo_, value, StringComparison.Ordinal))
                return;

            godzinaOdbioruDo_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(SelloDoApaczkaUstawienia.GodzinaOdbioruDo)));
        }
    }


    private bool zaznaczZwrodDokumentow_;
    /// <summary>
    /// This and the next four boolean options all start false, because the constructor leaves them
    /// untouched.
    /// </summary>
    public bool ZaznaczZwrodDokumentow
    {
        get { return zaznaczZwrodDokumentow_; }
        set
        {
            if (zaznaczZwrodDokumentow_ == value)
                return;

            zaznaczZwrodDokumentow_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczZwrodDokumentow)));
        }
    }


    private bool zaznaczDoreczenieDoOsPrywatnej_;
    public bool ZaznaczDoreczenieDoOsPrywatnej
    {
        get { return zaznaczDoreczenieDoOsPrywatnej_; }
        set
        {
            if (zaznaczDoreczenieDoOsPrywatnej_ == value)
                return;

            zaznaczDoreczenieDoOsPrywatnej_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczDoreczenieDoOsPrywatnej)));
        }
    }


    private bool dostawaWSobote_;
    public bool DostawaWSobote
    {
        get { return dostawaWSobote_; }
        set
        {
            if (dostawaWSobote_ == value)
                return;

            dostawaWSobote_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DostawaWSobote)));
        }
    }


    private bool dostarczenieWlasne_;
    public bool DostarczenieWlasne
    {
        get { return dostarczenieWlasne_; }
        set
        {
            if (dostarczenieWlasne_ == value)
                return;

            dostarczenieWlasne_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DostarczenieWlasne)));
        }
    }


    private bool podpisOsobyDoroslej_;
    public bool PodpisOsobyDoroslej
    {
        get { return podpisOsobyDoroslej_; }
        set
        {
            if (podpisOsobyDoroslej_ == value)
                return;

            podpisOsobyDoroslej_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(PodpisOsobyDoroslej)));
        }
    }



    private bool wagaZSello_;
    /// <summary>
    /// Starts true, while WstawiajWageDomyslna starts false and DomyslnaWaga starts at 0. The three
    /// are stored independently, and no setter changes one when another is set.
    /// </summary>
    public bool WagaZSello
    {
        get { return wagaZSello_; }
        set
        {
            if (wagaZSello_ == value)
                return;

            wagaZSello_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZSello)));
        }
    }


    private bool wstawiajWageDomyslna_;
    public bool WstawiajWageDomyslna
    {
        get { return wstawiajWageDomyslna_; }
        set
        {
            if (wstawiajWageDomyslna_ == value)
                return;

            wstawiajWageDomyslna_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageDomyslna)));
        }
    }


    private decimal domyslnaWaga_;
    /// <summary>
    /// Accepts any decimal, including zero or negative values. No range check is made here.
    /// </summary>
    public decimal DomyslnaWaga
    {
        get { return domyslnaWaga_; }
        set
        {
            // decimal.Equals compares numeric value, not scale. Setting 2.50m over a stored 2.5m
            // returns early, so no event is raised and the field keeps 2.5m with its original
            // scale. The same holds for every decimal property below.
            if (decimal.Equals(domyslnaWaga_, value))
                return;

            domyslnaWaga_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
        }
    }


    private TypPaczkiApaczka domyslnyTypPaczki_;
    /// <summary>
    /// The enum comparison uses ==, so any value is stored, including one that names no defined
    /// member.
    /// </summary>
    public TypPaczkiApaczka DomyslnyTypPaczki
    {
        get { return domyslnyTypPaczki_; }
        set
        {
            if (domyslnyTypPaczki_ == value)
                return;

            domyslnyTypPaczki_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTypPaczki)));
        }
    }




    private decimal domyslnaDlugosc_;
    /// <summary>
    /// Default length, width and height for ordinary shipments. They are stored separately from the
    /// three parcel-locker dimensions further down, so changing one set leaves the other untouched.
    /// </summary>
    public decimal DomyslnaDlugosc
    {
        get { return domyslnaDlugosc_; }
        set
        {
            if (decimal.Equals(domyslnaDlugosc_, value))
                return;

            domyslnaDlugosc_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
        }
    }


    private decimal domyslnaSzerokosc_;
    public decimal DomyslnaSzerokosc
    {
        get { return domyslnaSzerokosc_; }
        set
        {
            if (decimal.Equals(domyslnaSzerokosc_, value))
                return;

            domyslnaSzerokosc_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
        }
    }


    private decimal domyslnaWysokosc_;
    public decimal DomyslnaWysokosc
    {
        get { return domyslnaWysokosc_; }
        set
        {
            if (decimal.Equals(domyslnaWysokosc_, value))
                return;

            domyslnaWysokosc_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
        }
    }




    private bool zaznaczDuzaPaczka_;
    /// <summary>
    /// These two flags also start false and do not affect each other.
    /// </summary>
    public bool ZaznaczDuzaPaczka
    {
        get { return zaznaczDuzaPaczka_; }
        set
        {
            if (zaznaczDuzaPaczka_ == value)
                return;

            zaznaczDuzaPaczka_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczDuzaPaczka)));
        }
    }


    private bool zaznaczNietypowaPaczka_;
    public bool ZaznaczNietypowaPaczka
    {
        get { return zaznaczNietypowaPaczka_; }
        set
        {
            if (zaznaczNietypowaPaczka_ == value)
                return;

            zaznaczNietypowaPaczka_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczNietypowaPaczka)));
        }
    }



    private bool wstawWartoscZTransakcji_;
    /// <summary>
    /// On a fresh instance this flag is false and WstawDomyslnaWartosc is true, while
    /// DomyslnaWartoscPaczki is still 0. The default-value option is therefore on with a zero
    /// amount until someone sets one.
    /// </summary>
    public bool WstawWartoscZTransakcji
    {
        get { return wstawWartoscZTransakcji_; }
        set
        {
            if (wstawWartoscZTransakcji_ == value)
                return;

            wstawWartoscZTransakcji_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(WstawWartoscZTransakcji)));
        }
    }


    private bool wstawDomyslnaWartosc_;
    public bool WstawDomyslnaWartosc
    {
        get { return wstawDomyslnaWartosc_; }
        set
        {
            if (wstawDomyslnaWartosc_ == value)
                return;

            wstawDomyslnaWartosc_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(WstawDomyslnaWartosc)));
        }
    }


    private decimal domyslnaWartoscPaczki_;
    public decimal DomyslnaWartoscPaczki
    {
        get { return domyslnaWartoscPaczki_; }
        set
        {
            if (decimal.Equals(domyslnaWartoscPaczki_, value))
                return;

            domyslnaWartoscPaczki_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartoscPaczki)));
        }
    }



    private string domyslnaOsKontaktowa_;
    /// <summary>
    /// Null on a fresh instance. UstawOsKontaktowJakoNazwe, which starts true, is a separate flag,
    /// and setting either one does not change the other.
    /// </summary>
    public string DomyslnaOsKontaktowa
    {
        get { return domyslnaOsKontaktowa_; }
        set
        {
            if (string.Equals(domyslnaOsKontaktowa_, value, StringComparison.Ordinal))
                return;

            domyslnaOsKontaktowa_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(SelloDoApaczkaUstawienia.DomyslnaOsKontaktowa)));
        }
    }


    private bool ustawOsKontaktowJakoNazwe_;
    public bool UstawOsKontaktowJakoNazwe
    {
        get { return ustawOsKontaktowJakoNazwe_; }
        set
        {
            if (ustawOsKontaktowJakoNazwe_ == value)
                return;

            ustawOsKontaktowJakoNazwe_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(UstawOsKontaktowJakoNazwe)));
        }
    }


    private string numerRachunkuBankowego_;
    /// <summary>
    /// Stored as entered. The ordinal comparison means a change in spacing alone counts as a new
    /// value and raises the event.
    /// </summary>
    public string NumerRachunkuBankowego
    {
        get { return numerRachunkuBankowego_; }
        set
        {
            if (string.Equals(numerRachunkuBankowego_, value, StringComparison.Ordinal))
                return;

            numerRachunkuBankowego_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(SelloDoApaczkaUstawienia.NumerRachunkuBankowego)));
        }
    }


    private KrajApaczka domyslnyKraj_;
    public KrajApaczka DomyslnyKraj
    {
        get { return domyslnyKraj_; }
        set
        {
            // The static object.Equals returns true when both sides are null and false when only
            // one is; otherwise it defers to the type's own Equals. This covers the null default
            // that a reference-typed KrajApaczka would start with.
            if (object.Equals(domyslnyKraj_, value))
                return;

            domyslnyKraj_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKraj)));
        }
    }


    private bool nadanieWPaczkomacie_;
    /// <summary>
    /// True on a fresh instance, while DomyslnyPaczkomatNadawczy stays null until set. The flag and
    /// the string are kept independently.
    /// </summary>
    public bool NadanieWPaczkomacie
    {
        get { return nadanieWPaczkomacie_; }
        set
        {
            if (nadanieWPaczkomacie_ == value)
                return;

            nadanieWPaczkomacie_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(NadanieWPaczkomacie)));
        }
    }


    private string domyslnyPaczkomatNadawczy_;
    public string DomyslnyPaczkomatNadawczy
    {
        get { return domyslnyPaczkomatNadawczy_; }
        set
        {
            if (string.Equals(domyslnyPaczkomatNadawczy_, value, StringComparison.Ordinal))
                return;

            domyslnyPaczkomatNadawczy_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(SelloDoApaczkaUstawienia.DomyslnyPaczkomatNadawczy)));
        }
    }


    private decimal domyslnaDlugoscPaczkomaty_;
    /// <summary>
    /// Parcel-locker dimensions, starting at 0 like the ordinary ones and with the same value-based
    /// equality check.
    /// </summary>
    public decimal DomyslnaDlugoscPaczkomaty
    {
        get { return domyslnaDlugoscPaczkomaty_; }
        set
        {
            if (decimal.Equals(domyslnaDlugoscPaczkomaty_, value))
                return;

            domyslnaDlugoscPaczkomaty_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugoscPaczkomaty)));
        }
    }


    private decimal domyslnaSzerokoscPaczkomaty_;
    public decimal DomyslnaSzerokoscPaczkomaty
    {
        get { return domyslnaSzerokoscPaczkomaty_; }
        set
        {
            if (decimal.Equals(domyslnaSzerokoscPaczkomaty_, value))
                return;

            domyslnaSzerokoscPaczkomaty_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokoscPaczkomaty)));
        }
    }


    private decimal domyslnaWysokoscPaczkomaty_;
    public decimal DomyslnaWysokoscPaczkomaty
    {
        get { return domyslnaWysokoscPaczkomaty_; }
        set
        {
            if (decimal.Equals(domyslnaWysokoscPaczkomaty_, value))
                return;

            domyslnaWysokoscPaczkomaty_ = value;
            onPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokoscPaczkomaty)));
        }
    }


    #endregion


    #region Zapis i odczyt


    /// <summary>
    /// Produces a usable instance whenever Serializacja returns without throwing. Any failure that
    /// it surfaces as an exception propagates to the caller unchanged.
    /// </summary>
    public static SelloDoApaczkaUstawienia Odczytaj()
    {
        // The ?? fallback returns a new instance carrying the constructor's defaults whenever
        // deserialization yields null. That fallback object is not written back here, so the file
        // only comes into being when Zapisz is called.
        return Serializacja.DeSerializeObject<SelloDoApaczkaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SelloDoApaczkaUstawienia();
    }


    /// <summary>
    /// Writes the current state of every serializable field to the same file that Odczytaj reads,
    /// replacing what was saved before as far as Serializacja does. Until this runs, property
    /// changes exist only in memory.
    /// </summary>
    public void Zapisz()
    {
        Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
    }


    #endregion


}
