/*
 * Holds a set of default options (dimensions, weight, insurance amount, text fields and on/off
 * flags) and stores them as an XML file through Serializacja. Odczytaj loads the stored copy and
 * falls back to a fresh instance with constructor defaults, while Zapisz writes the current
 * instance back under the same file name and location. Each property setter compares the incoming
 * value with the stored one and calls NotifyOfPropertyChange only when it differs, so bound views
 * refresh on real edits only. The subscriber list is kept in a field outside serialization and is
 * updated lock-free.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;
using System.Threading;

namespace DorvaTor.WFMAG.DO_DELTAKURIER;

/// <summary>
/// Marked Serializable so field-based serializers can write the whole object; the handler field
/// further down is opted out with NonSerialized.
/// </summary>
[Serializable]
public class WfMagDoDeltaUstawienia : INotifyPropertyChanged
{
    /// <summary>
    /// Sets the non-zero starting values; every option not assigned here keeps its type default
    /// (false, 0 or null). The assignments go through the setters, but no handler can be attached
    /// yet, so NotifyOfPropertyChange finds a null delegate and nothing fires.
    /// </summary>
    public WfMagDoDeltaUstawienia()
    {
        DomyslnyRodzajPaczki = RodzajPaczkiDelta.Koperta;
        DomyslnyNumerDomu = ".";
        WstawiajUbezpieczenieDomyslne = true;
        WstawiajWageZDokumentu = true;
        DodajNumerDokumentuDoNrZewn = true;
        DodajNumerDokumentuDoOpisuZawartosci = true;
    }


    private string domyslnyNumerDomu;

    public string DomyslnyNumerDomu
    {
        get => domyslnyNumerDomu;
        set
        {
            // Ordinal comparison is case-sensitive and culture-free, so changing "a" to "A" counts
            // as a change and raises the event. Null to null is treated as equal, but null to an
            // empty string is a change.
            if (string.Equals(domyslnyNumerDomu, value, StringComparison.Ordinal))
            {
                return;
            }

            domyslnyNumerDomu = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnyNumerDomu)));
        }
    }

    private bool zaznaczajKsztalt;

    public bool ZaznaczajKsztalt
    {
        get => zaznaczajKsztalt;
        set
        {
            // Same guard used by every boolean setter: assigning the value already held returns
            // early, so no PropertyChanged is raised and listeners are not re-run for nothing.
            if (zaznaczajKsztalt == value)
            {
                return;
            }

            zaznaczajKsztalt = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(ZaznaczajKsztalt)));
        }
    }

    private int domyslnaSzerokosc;

    /// <summary>
    /// Any int is stored as given, including zero or negatives; the constructor leaves the width,
    /// height and length at 0 until they are set.
    /// </summary>
    public int DomyslnaSzerokosc
    {
        get => domyslnaSzerokosc;
        set
        {
            if (domyslnaSzerokosc == value)
            {
                return;
            }

            domyslnaSzerokosc = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
        }
    }

    private int domyslnaWysokosc;

    public int DomyslnaWysokosc
    {
        get => domyslnaWysokosc;
        set
        {
            if (domyslnaWysokosc == value)
            {
                return;
            }

            domyslnaWysokosc = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
        }
    }

    private int domyslnaDlugosc;

    public int DomyslnaDlugosc
    {
        get => domyslnaDlugosc;
        set
        {
            if (domyslnaDlugosc == value)
            {
                return;
            }

            domyslnaDlugosc = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
        }
    }

    /// <summary>
    /// Enum values compare by their underlying number. The constructor sets Koperta explicitly
    /// instead of relying on the enum's zero value.
    /// </summary>
    private RodzajPaczkiDelta domyslnyRodzajPaczki;

    public RodzajPaczkiDelta DomyslnyRodzajPaczki
    {
        get => domyslnyRodzajPaczki;
        set
        {
            if (domyslnyRodzajPaczki == value)
            {
                return;
            }

            domyslnyRodzajPaczki = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnyRodzajPaczki)));
        }
    }
    /// <summary>
    /// Starts as true from the constructor, while WstawiajWageDomyslna below starts false. The two
    /// flags are independent properties, and nothing in this class stops both being true.
    /// </summary>
    private bool wstawiajWageZDokumentu;

    public bool WstawiajWageZDokumentu
    {
        get => wstawiajWageZDokumentu;
        set
        {
            if (wstawiajWageZDokumentu == value)
            {
                return;
            }

            wstawiajWageZDokumentu = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(WstawiajWageZDokumentu)));
        }
    }

    private bool wstawiajWageDomyslna;

    public bool WstawiajWageDomyslna
    {
        get => wstawiajWageDomyslna;
        set
        {
            if (wstawiajWageDomyslna == value)
            {
                return;
            }

            wstawiajWageDomyslna = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(WstawiajWageDomyslna)));
        }
    }

    private decimal domyslnaWaga;

    public decimal DomyslnaWaga
    {
        get => domyslnaWaga;
        set
        {
            // Equals(object, object) boxes both decimals and uses decimal equality, which compares
            // numeric value and ignores scale. For example, with 1.0 stored, setting 1.00 counts
            // as equal, so the field keeps 1.0 and no event is raised.
            if (Equals(domyslnaWaga, value))
            {
                return;
            }

            domyslnaWaga = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
        }
    }


    private bool dodajNumerDokumentuDoNrZewn;

    public bool DodajNumerDokumentuDoNrZewn
    {
        get => dodajNumerDokumentuDoNrZewn;
        set
        {
            if (dodajNumerDokumentuDoNrZewn == value)
            {
                return;
            }

            dodajNumerDokumentuDoNrZewn = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoNrZewn)));
        }
    }

    /// <summary>
    /// Stays null until assigned; the constructor gives it no default.
    /// </summary>
    private string staleMpk;

    public string StaleMpk
    {
        get => staleMpk;
        set
        {
            if (string.Equals(staleMpk, value, StringComparison.Ordinal))
            {
                return;
            }

            staleMpk = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(StaleMpk)));
        }
    }

    private bool dodajNumerDokumentuDoMpk;

    public bool DodajNumerDokumentuDoMpk
    {
        get => dodajNumerDokumentuDoMpk;
        set
        {
            if (dodajNumerDokumentuDoMpk == value)
            {
                return;
            }

            dodajNumerDokumentuDoMpk = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoMpk)));
        }
    }

    private string stalyOpisZawartosci;

    public string StalyOpisZawartosci
    {
        get => stalyOpisZawartosci;
        set
        {
            if (string.Equals(stalyOpisZawartosci, value, StringComparison.Ordinal))
            {
                return;
            }

            stalyOpisZawartosci = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
        }
    }

    private bool dodajNumerDokumentuDoOpisuZawartosci;

    public bool DodajNumerDokumentuDoOpisuZawartosci
    {
        get => dodajNumerDokumentuDoOpisuZawartosci;
        set
        {
            if (dodajNumerDokumentuDoOpisuZawartosci == value)
            {
                return;
            }

            dodajNumerDokumentuDoOpisuZawartosci = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoOpisuZawartosci)));
        }
    }

    /// <summary>
    /// Stored exactly as supplied. The setter does no format check, only the ordinal equality test.
    /// </summary>
    private string numerRachunkuBankowego;

    public string NumerRachunkuBankowego
    {
        get => numerRachunkuBankowego;
        set
        {
            if (string.Equals(numerRachunkuBankowego, value, StringComparison.Ordinal))
            {
                return;
            }

            numerRachunkuBankowego = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(NumerRachunkuBankowego)));
        }
    }

    private bool ubezpieczenieZWartosciDokumentu;

    public bool UbezpieczenieZWartosciDokumentu
    {
        get => ubezpieczenieZWartosciDokumentu;
        set
        {
            if (ubezpieczenieZWartosciDokumentu == value)
            {
                return;
            }

            ubezpieczenieZWartosciDokumentu = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosciDokumentu)));
        }
    }

    private bool wstawiajUbezpieczenieDomyslne;

    public bool WstawiajUbezpieczenieDomyslne
    {
        get => wstawiajUbezpieczenieDomyslne;
        set
        {
            if (wstawiajUbezpieczenieDomyslne == value)
            {
                return;
            }

            wstawiajUbezpieczenieDomyslne = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(WstawiajUbezpieczenieDomyslne)));
        }
    }

    private decimal domyslnaKwotaUbezpieczenia;

    public decimal DomyslnaKwotaUbezpieczenia
    {
        get => domyslnaKwotaUbezpieczenia;
        set
        {
            // Same value-based decimal comparison as DomyslnaWaga: 100m and 100.00m are equal
            // here, so re-entering a value with extra zeros neither replaces the field nor
            // notifies.
            if (Equals(domyslnaKwotaUbezpieczenia, value))
            {
                return;
            }

            domyslnaKwotaUbezpieczenia = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
        }
    }

    private bool zwiekszajUbezpieczenieDoKwotyPobrania;

    public bool ZwiekszajUbezpieczenieDoKwotyPobrania
    {
        get => zwiekszajUbezpieczenieDoKwotyPobrania;
        set
        {
            if (zwiekszajUbezpieczenieDoKwotyPobrania == value)
            {
                return;
            }

            zwiekszajUbezpieczenieDoKwotyPobrania = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania)));
        }
    }

    private bool zaznaczajDoreczenieDoSieciHandlowych;

    public bool ZaznaczajDoreczenieDoSieciHandlowych
    {
        get => zaznaczajDoreczenieDoSieciHandlowych;
        set
        {
            if (zaznaczajDoreczenieDoSieciHandlowych == value)
            {
                return;
            }

            zaznaczajDoreczenieDoSieciHandlowych = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieDoSieciHandlowych)));
        }
    }

    private bool zaznaczajDoreczenieNaAdresPrywatny;

    public bool ZaznaczajDoreczenieNaAdresPrywatny
    {
        get => zaznaczajDoreczenieNaAdresPrywatny;
        set
        {
            if (zaznaczajDoreczenieNaAdresPrywatny == value)
            {
                return;
            }

            zaznaczajDoreczenieNaAdresPrywatny = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieNaAdresPrywatny)));
        }
    }

    private bool zaznaczajPotwierdzenieDorNaEmail;

    public bool ZaznaczajPotwierdzenieDorNaEmail
    {
        get => zaznaczajPotwierdzenieDorNaEmail;
        set
        {
            if (zaznaczajPotwierdzenieDorNaEmail == value)
            {
                return;
            }

            zaznaczajPotwierdzenieDorNaEmail = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(ZaznaczajPotwierdzenieDorNaEmail)));
        }
    }

    private bool zaznaczajPotwierdzeneiNadNaEmail;

    public bool ZaznaczajPotwierdzeneiNadNaEmail
    {
        get => zaznaczajPotwierdzeneiNadNaEmail;
        set
        {
            if (zaznaczajPotwierdzeneiNadNaEmail == value)
            {
                return;
            }

            zaznaczajPotwierdzeneiNadNaEmail = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(ZaznaczajPotwierdzeneiNadNaEmail)));
        }
    }

    private bool zaznaczajZwrotDokumentow;

    public bool ZaznaczajZwrotDokumentow
    {
        get => zaznaczajZwrotDokumentow;
        set
        {
            if (zaznaczajZwrotDokumentow == value)
            {
                return;
            }

            zaznaczajZwrotDokumentow = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(ZaznaczajZwrotDokumentow)));
        }
    }

    private bool zaznaczajZwrotKopiiListu;

    public bool ZaznaczajZwrotKopiiListu
    {
        get => zaznaczajZwrotKopiiListu;
        set
        {
            if (zaznaczajZwrotKopiiListu == value)
            {
                return;
            }

            zaznaczajZwrotKopiiListu = value;
            NotifyOfPropertyChange(new PropertyChangedEventArgs(nameof(ZaznaczajZwrotKopiiListu)));
        }
    }

    /// <summary>
    /// Relative file name that Odczytaj and Zapisz both pass along with MiejsceZapisu.Ustawienia,
    /// so the two always address the same stored file.
    /// </summary>
    private const string NAZWA_PLIKU = "wfmag_delta_kurier_ustawienia.xml";

    public static WfMagDoDeltaUstawienia Odczytaj()
    {
        // If Serializacja returns null, a new instance with constructor defaults is returned
        // instead, so callers of Odczytaj never receive null.
        var ustaw = DorvaTor.Model.COMON.Serializacja.DeSerializeObject<WfMagDoDeltaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        return ustaw ?? new WfMagDoDeltaUstawienia();
    }

    public void Zapisz()
    {
        // Writes this instance under the same name and location that Odczytaj reads. Event
        // subscribers are not part of the written data.
        DorvaTor.Model.COMON.Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
    }

    #region Notify Controll

    /// <summary>
    /// NonSerialized keeps the delegate, and with it every subscribed object, out of field-based
    /// serialization. An instance produced by deserialization therefore starts with no subscribers.
    /// </summary>
    [NonSerialized]
    private PropertyChangedEventHandler propertyChanged;

    /// <summary>
    /// Invoked when a property has been changed
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged
    {
        // Lock-free add. It reads the current delegate, builds a combined one and swaps it in with
        // CompareExchange only if the field still holds the value read. If another thread changed
        // it in between, CompareExchange returns that newer value, which differs from assumed, so
        // the loop retries from it. For example, threads adding A and B at once to an empty list:
        // one stores A, and the other sees A returned and retries, storing A+B.
        add
        {
            var handler = propertyChanged;
            PropertyChangedEventHandler assumed;
            do
            {
                assumed = handler;
                var newHandler = (PropertyChangedEventHandler) Delegate.Combine(assumed, value);
                handler = Interlocked.CompareExchange(ref propertyChanged, newHandler, assumed);
            } while (handler != assumed);
        }

        // Same retry loop as add, using Delegate.Remove, which drops the last matching entry from
        // the invocation list. Removing a handler that is not subscribed leaves the list
        // unchanged, and removing the only handler sets the field to null.
        remove
        {
            var handler = propertyChanged;
            PropertyChangedEventHandler assumed;
            do
            {
                assumed = handler;
                var removedHandler = (PropertyChangedEventHandler) Delegate.Remove(assumed, value);
                handler = Interlocked.CompareExchange(ref propertyChanged, removedHandler, assumed);
            } while (handler != assumed);
        }
    }

    /// <summary>
    /// Copies the field into a local before the null check, so a concurrent remove that sets the
    /// field to null between the check and the call cannot cause a NullReferenceException. Handlers
    /// run synchronously on the caller's thread, in subscription order.
    /// </summary>
    protected void NotifyOfPropertyChange(PropertyChangedEventArgs eventArgs)
    {
        var handler = propertyChanged;
        handler?.Invoke(this, eventArgs);
    }

    #endregion Notify Controll
}
