/*
 * Holds one persisted group of settings: currency and country codes, a cash-on-delivery return
 * form, on/off flags, a fixed description, package weight, dimensions and value, and packaging and
 * service codes. Each property setter compares the new value with its backing field and raises
 * PropertyChanged only on a real change, so bound views refresh without redundant notifications.
 * The constructor fills in starting values. Odczytaj loads a saved instance from a fixed file name
 * through Serializacja and falls back to a fresh default instance. Zapisz writes the whole current
 * instance back to the same file.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.WFMAG.DO_UPS
{
    [Serializable]
    public class WfMagDoUpsUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj share this name, so changing it makes both point at a different file
        /// from the one earlier saves wrote.
        /// </summary>
        private const string NAZWA_PLIKU = @"wfmag_ups_ustawienia.xml";
        #region NAgUŁÓWEK

        #region DomyslnaWaluta

        /// <summary>
        /// Domyślna waluta 
        /// </summary>
        public string DomyslnaWaluta
        {
            get => domyslnaWaluta;
            set
            {
                // Ordinal comparison treats null and "" as different, so changing null to "" still
                // raises PropertyChanged; the constructor does exactly this for DomyslnaWaluta.
                if (!string.Equals(domyslnaWaluta, value, StringComparison.Ordinal))
                {
                    domyslnaWaluta = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaluta)));
                }

            }
        }
        private string domyslnaWaluta;

        #endregion

        #region DomyslnyKodKraju

        /// <summary>
        /// Domyślny kod kraju
        /// </summary>
        public string DomyslnyKodKraju
        {
            get => domyslnyKodKraju;
            set
            {
                // Left unset by the constructor, so a fresh instance holds null here, not an empty
                // string.
                if (!string.Equals(domyslnyKodKraju, value, StringComparison.Ordinal))
                {
                    domyslnyKodKraju = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodKraju)));
                }

            }
        }
        private string domyslnyKodKraju;

        #endregion

        #region DomyslnaFormaZwrotuPobrania

        /// <summary>
        /// Domyślna forma zwrotu pobrania
        /// </summary>
        public FormaZwrotuPobraniaUps DomyslnaFormaZwrotuPobrania
        {
            get => domyslnaFormaZwrotuPobrania;
            set
            {
                // Enum values compare by their underlying number, so only a different member
                // raises the event.
                if (domyslnaFormaZwrotuPobrania != value)
                {
                    domyslnaFormaZwrotuPobrania = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaFormaZwrotuPobrania)));
                }

            }
        }
        private FormaZwrotuPobraniaUps domyslnaFormaZwrotuPobrania;

        #endregion

        #endregion
        #region OpcjeTransportu
        #region ZaznaczajZwrotDokumentow

        /// <summary>
        /// Tak : boolean.true 
        /// </summary>
        public bool ZaznaczajZwrotDokumentow
        {
            get => zaznaczajZwrotDokumentow;
            set
            {
                // Assigning the value already held does nothing, which keeps two-way bindings from
                // looping on echoed values; this flag starts false.
                if (zaznaczajZwrotDokumentow != value)
                {
                    zaznaczajZwrotDokumentow = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajZwrotDokumentow)));
                }

            }
        }
        private bool zaznaczajZwrotDokumentow;

        #endregion

        #region ZaznaczajDostWSobote

        /// <summary>
        /// Tak : boolean.true  
        /// </summary>
        public bool ZaznaczajDostWSobote
        {
            get => zaznaczajDostWSobote;
            set
            {
                // Also false on a fresh instance, because the constructor does not set it.
                if (zaznaczajDostWSobote != value)
                {
                    zaznaczajDostWSobote = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDostWSobote)));
                }

            }
        }
        private bool zaznaczajDostWSobote;

        #endregion

        #endregion
        #region WLASCIWOSCI_DODATKOWE

        #region StalyOpis

        /// <summary>
        /// stały opis 
        /// </summary>
        public string StalyOpis
        {
            get => stalyOpis;
            set
            {
                // Starts as null, and like the other string settings it uses an ordinal,
                // case-sensitive comparison, so "abc" to "ABC" counts as a change.
                if (!string.Equals(stalyOpis, value, StringComparison.Ordinal))
                {
                    stalyOpis = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpis)));
                }

            }
        }
        private string stalyOpis;

        #endregion

        #region DodajNumerDokumentuDoOpisu

        /// <summary>
        /// Tak : boolean.true 
        /// </summary>
        public bool DodajNumerDokumentuDoOpisu
        {
            get => dodajNumerDokumentuDoOpisu;
            set
            {
                // The constructor turns this flag on, so a fresh or fallback instance starts with
                // it true.
                if (dodajNumerDokumentuDoOpisu != value)
                {
                    dodajNumerDokumentuDoOpisu = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoOpisu)));
                }

            }
        }
        private bool dodajNumerDokumentuDoOpisu;

        #endregion

        #region DodajNumerDokumentuDoRef1

        /// <summary>
        /// Tak : boolean.true 
        /// </summary>
        public bool DodajNumerDokumentuDoRef1
        {
            get => dodajNumerDokumentuDoRef1;
            set
            {
                // Also set true by the constructor, unlike the flags in OpcjeTransportu.
                if (dodajNumerDokumentuDoRef1 != value)
                {
                    dodajNumerDokumentuDoRef1 = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoRef1)));
                }
            }
        }
        private bool dodajNumerDokumentuDoRef1;

        #endregion

        #region DodajNumerDokumentuDoRef2

        /// <summary>
        /// Although its name matches the bool flags above, this setting holds text, compared
        /// ordinally and null until assigned.
        /// </summary>
        public string DodajNumerDokumentuDoRef2
        {
            get => dodajNumerDokumentuDoRef2;
            set
            {
                if (!string.Equals(dodajNumerDokumentuDoRef2, value, StringComparison.Ordinal))
                {
                    dodajNumerDokumentuDoRef2 = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoRef2)));
                }

            }
        }
        private string dodajNumerDokumentuDoRef2;

        #endregion

        #endregion
        #region PACZKA
        #region WagaZDokumentu

        /// <summary>
        /// Tak : boolean.true 
        /// </summary>
        public bool WagaZDokumentu
        {
            get => wagaZDokumentu;
            set
            {
                // The constructor sets this to true.
                if (wagaZDokumentu != value)
                {
                    wagaZDokumentu = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WagaZDokumentu)));
                }
            }
        }
        private bool wagaZDokumentu;

        #endregion
        #region WstawiajDomyslnaWage

        public bool WstawiajDomyslnaWage
        {
            get => wstawiajDomyslnaWage;
            set
            {
                // Defaults to false; the related DomyslnaWaga starts at 0.
                if (wstawiajDomyslnaWage != value)
                {
                    wstawiajDomyslnaWage = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslnaWage)));
                }
            }
        }
        private bool wstawiajDomyslnaWage;
        #endregion
        #region DomyslnaWaga

        public decimal DomyslnaWaga
        {
            get => domyslnaWaga;
            set
            {
                // Decimal equality ignores scale: setting 1.00m over 1.0m counts as equal, so no
                // event is raised and the stored value keeps the old scale of 1.0m.
                if (domyslnaWaga != value)
                {
                    domyslnaWaga = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
                }
            }
        }
        private decimal domyslnaWaga;
        #endregion
        #region DomyslnyKodOpakowania

        public string DomyslnyKodOpakowania
        {
            get => domyslnyKodOpakowania;
            set
            {
                // The constructor starts this at "02"; storing the code as a string keeps its
                // leading zero.
                if (!string.Equals(domyslnyKodOpakowania, value, StringComparison.Ordinal))
                {
                    domyslnyKodOpakowania = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodOpakowania)));
                }
            }
        }
        private string domyslnyKodOpakowania;
        #endregion
        #region DomyslnaDlugosc

        /// <summary>
        /// The three dimension settings are plain ints that the constructor never sets, so each
        /// starts at 0, and the setter accepts any int, including negatives.
        /// </summary>
        public int DomyslnaDlugosc
        {
            get => domyslnaDlugosc;
            set
            {
                if (domyslnaDlugosc != value)
                {
                    domyslnaDlugosc = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
                }
            }
        }
        private int domyslnaDlugosc;
        #endregion
        #region DomyslnaSzerokosc

        public int DomyslnaSzerokosc
        {
            get => domyslnaSzerokosc;
            set
            {
                if (domyslnaSzerokosc != value)
                {
                    domyslnaSzerokosc = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
                }
            }
        }
        private int domyslnaSzerokosc;
        #endregion
        #region DomyslnaWysokosc

        public int DomyslnaWysokosc
        {
            get => domyslnaWysokosc;
            set
            {
                if (domyslnaWysokosc != value)
                {
                    domyslnaWysokosc = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
                }
            }
        }
        private int domyslnaWysokosc;
        #endregion
        #region DeklarowanaWartoscZWartosciDokumentu

        public bool DeklarowanaWartoscZWartosciDokumentu
        {
            get => deklarowanaWartoscZWartosciDokumentu;
            set
            {
                // Defaults to false.
                if (deklarowanaWartoscZWartosciDokumentu != value)
                {
                    deklarowanaWartoscZWartosciDokumentu = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DeklarowanaWartoscZWartosciDokumentu)));
                }
            }
        }
        private bool deklarowanaWartoscZWartosciDokumentu;
        #endregion
        #region WstawiajDomyslnaWartosc

        public bool WstawiajDomyslnaWartosc
        {
            get => wstawiajDomyslnaWartosc;
            set
            {
                // Defaults to false; DomyslnaWartoscPaczki starts at 0m.
                if (wstawiajDomyslnaWartosc != value)
                {
                    wstawiajDomyslnaWartosc = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslnaWartosc)));
                }
            }
        }
        private bool wstawiajDomyslnaWartosc;
        #endregion
        #region DomyslnaWartoscPaczki

        public decimal DomyslnaWartoscPaczki
        {
            get => domyslnaWartoscPaczki;
            set
            {
                // The same scale-insensitive decimal comparison as DomyslnaWaga applies here.
                if (domyslnaWartoscPaczki != value)
                {
                    domyslnaWartoscPaczki = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartoscPaczki)));
                }
            }
        }
        private decimal domyslnaWartoscPaczki;
        #endregion
        #endregion
        #region UslugaZakupionaOUPS

        #region WylaczajWalidacjeAdresu

        /// <summary>
        /// Tak : boolean.true 
        /// </summary>
        public bool WylaczajWalidacjeAdresu
        {
            get => wylaczajWalidacjeAdresu;
            set
            {
                // Defaults to false.
                if (wylaczajWalidacjeAdresu != value)
                {
                    wylaczajWalidacjeAdresu = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WylaczajWalidacjeAdresu)));
                }
            }
        }
        private bool wylaczajWalidacjeAdresu;

        #endregion
        #region DomyslnyKodUslugi

        public string DomyslnyKodUslugi
        {
            get => domyslnyKodUslugi;
            set
            {
                // The constructor starts this at "11".
                if (!string.Equals(domyslnyKodUslugi, value, StringComparison.Ordinal))
                {
                    domyslnyKodUslugi = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodUslugi)));
                }
            }
        }
        private string domyslnyKodUslugi;

        #endregion
        #endregion

        /// <summary>
        /// The attribute targets the compiler-generated delegate field behind the event, so
        /// formatters that honor NonSerialized do not try to store subscribers such as views along
        /// with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Values are assigned through the properties, so each assignment raises PropertyChanged,
        /// but no handler can be attached yet. Anything not listed keeps the type default: the
        /// remaining bools are false, DomyslnyKodKraju, StalyOpis and DodajNumerDokumentuDoRef2 are
        /// null, and the numeric settings are 0. Odczytaj's fallback produces exactly this state.
        /// </summary>
        public WfMagDoUpsUstawienia()
        {
            DomyslnaWaluta = "";
            DodajNumerDokumentuDoOpisu = true;
            WagaZDokumentu = true;
            DodajNumerDokumentuDoRef1 = true;
            DomyslnyKodUslugi = "11";
            DomyslnyKodOpakowania = "02";
            DomyslnaFormaZwrotuPobrania = FormaZwrotuPobraniaUps.Check;
        }
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var propertyChangedEventHandler = PropertyChanged;
            propertyChangedEventHandler?.Invoke(this, eventArgs);
        }
        /// <summary>
        /// Saves every serializable member under the Ustawienia storage location with the shared
        /// file name; the event is excluded by its field attribute.
        /// </summary>
        public void Zapisz() => Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        /// <summary>
        /// When DeSerializeObject returns null, a new instance with the constructor defaults is
        /// returned instead, so callers get an object rather than null in that case.
        /// </summary>
        public static WfMagDoUpsUstawienia Odczytaj() => Serializacja.DeSerializeObject<WfMagDoUpsUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new WfMagDoUpsUstawienia();
    }
}
