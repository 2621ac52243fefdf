/*
 * Holds one set of parcel-locker shipping settings as a serializable object that raises
 * PropertyChanged for bound views. The constructor fills defaults. Every property setter compares
 * the incoming value with its backing field, returns early when they are equal, and otherwise
 * stores the value and reports the property's name. Zapisz writes the whole object to a fixed file
 * in the Ustawienia location. Odczytaj reads it back and falls back to a freshly built default
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.DO_PACZKOMAT
{
    /// <summary>
    /// Marked [Serializable] so the instance can be handed to Serializacja. Only the backing fields
    /// and the event field are involved; the event field is excluded below.
    /// </summary>
    [Serializable]
    public class UstawieniaPaczkomat : INotifyPropertyChanged
    {
        /// <summary>
        /// A single fixed file name shared by Zapisz and Odczytaj, so there is exactly one stored
        /// copy of these settings per Ustawienia location.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_paczkomaty_ustawienia.xml";

        /// <summary>
        /// Sets defaults through the public setters rather than the fields. No handler can be
        /// attached yet, so any event raised here goes nowhere. MaksymalnyWymiarowPaczkiPaczkomat
        /// and StalyOpisZawartosci are not assigned and stay null on a new instance.
        /// </summary>
        public UstawieniaPaczkomat()
        {
            // The backing field is already false, so this assignment hits the setter's early
            // return and stores nothing.
            AutoLabels = false;
            TypPaczki = TypPaczkiPaczkomat.A;
            // Creates a fresh RozpoznanieTypuPaczki object per instance, so two settings objects
            // never share it.
            RozpoznanieTypuPaczki = new UstawienaiRozpoznaniaTypuPaczkiPaczkomatu();
            DomyslnaWaluta = "PLN";
            DomyslnySposobNadaniaPrzesylki = SposobNadaniaPrzesylki.OdbiorPrzezKuriera;
            // Starts with an empty list rather than null, so code reading TypPaczkiZWagiZakresy on
            // a default instance can enumerate it without a null check.
            TypPaczkiZWagiZakresy = new List<ZakresWagDlaGabarytu>();
        }

        /// <summary>
        /// Same pattern as every property below: skip when unchanged, otherwise store and notify.
        /// Skipping equal values means that rebinding a view with the current value raises no
        /// redundant event, so no notification loop forms.
        /// </summary>
        public bool AutoLabels
        {
            get => _autoLabels;
            set
            {
                if (_autoLabels == value)
                    return;
                _autoLabels = value;                
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AutoLabels)));
            }
        }

        public bool StosujDomyslnyTypPaczki
        {
            get => _stosujDomyslnyTypPaczki;
            set
            {
                if (_stosujDomyslnyTypPaczki == value)
                    return;
                _stosujDomyslnyTypPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StosujDomyslnyTypPaczki)));
            }
        }

        public TypPaczkiPaczkomat TypPaczki
        {
            get => _typPaczki;
            set
            {
                if (_typPaczki == value)
                    return;
                _typPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczki)));
            }
        }

        public bool TypPaczkiWpisywanyPrzezOperatora
        {
            get => _typPaczkiWpisywanyPrzezOperatora;
            set
            {
                if (_typPaczkiWpisywanyPrzezOperatora == value)
                    return;
                _typPaczkiWpisywanyPrzezOperatora = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczkiWpisywanyPrzezOperatora)));
            }
        }

        public bool UbezpieczenieZSello
        {
            get => _ubezpieczenieZSello;
            set
            {
                if (_ubezpieczenieZSello == value)
                    return;
                _ubezpieczenieZSello = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZSello)));
            }
        }

        public bool UbezpieczenieZWartosciTransakcji
        {
            get => _ubezpieczenieZWartosciTransakcji;
            set
            {
                if (_ubezpieczenieZWartosciTransakcji == value)
                    return;
                _ubezpieczenieZWartosciTransakcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosciTransakcji)));
            }
        }

        public bool UbezpieczenieStale
        {
            get => _ubezpieczenieStale;
            set
            {
                if (_ubezpieczenieStale == value)
                    return;
                _ubezpieczenieStale = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieStale)));
            }
        }

        /// <summary>
        /// Compared with decimal.Equals, which compares numeric value rather than scale.
        /// </summary>
        public decimal StalaKwotaUbezpieczenia
        {
            get => _stalaKwotaUbezpieczenia;
            set
            {
                // Example: the field holds 10.0m and 10.00m is assigned. decimal.Equals returns
                // true, so the setter returns early, the stored scale stays 10.0m and no event
                // fires.
                if (decimal.Equals(_stalaKwotaUbezpieczenia, value))
                    return;
                _stalaKwotaUbezpieczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalaKwotaUbezpieczenia)));
            }
        }

        public string StalyOpisZawartosci
        {
            get => _stalyOpisZawartosci;
            set
            {
                // String.Equals(a, b) is ordinal and case-sensitive and treats two nulls as equal.
                // Setting null on a fresh instance therefore does nothing, while changing "abc" to
                // "ABC" stores and notifies.
                if (String.Equals(_stalyOpisZawartosci, value))
                    return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
            }
        }

        public bool DodajNumerPaczkiDoOpisuZawartosci
        {
            get => _dodajNumerPaczkiDoOpisuZawartosci;
            set
            {
                if (_dodajNumerPaczkiDoOpisuZawartosci == value)
                    return;
                _dodajNumerPaczkiDoOpisuZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerPaczkiDoOpisuZawartosci)));
            }
        }

        public bool DodajNumerParagonuDoOpisuZawartosci
        {
            get => _dodajNumerParagonuDoOpisuZawartosci;
            set
            {
                if (_dodajNumerParagonuDoOpisuZawartosci == value)
                    return;
                _dodajNumerParagonuDoOpisuZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerParagonuDoOpisuZawartosci)));
            }
        }

        public bool DodajNickDoOpisuZawartosci
        {
            get => _dodajNickDoOpisuZawartosci;
            set
            {
                if (_dodajNickDoOpisuZawartosci == value)
                    return;
                _dodajNickDoOpisuZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickDoOpisuZawartosci)));
            }
        }

        public bool DodajNumerAukcjiDoOpisuZawartosci
        {
            get => _dodajNumerAukcjiDoOpisuZawartosci;
            set
            {
                if (_dodajNumerAukcjiDoOpisuZawartosci == value)
                    return;
                _dodajNumerAukcjiDoOpisuZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoOpisuZawartosci)));
            }
        }

        public bool DodajTytulAukcjiDoOpisuZawartosc
        {
            get => _dodajTytulAukcjiDoOpisuZawartosc;
            set
            {
                if (_dodajTytulAukcjiDoOpisuZawartosc == value)
                    return;
                _dodajTytulAukcjiDoOpisuZawartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoOpisuZawartosc)));
            }
        }

        public bool DodajSymboleTowarowDoOpisuZawartosci
        {
            get => _dodajSymboleTowarowDoOpisuZawartosci;
            set
            {
                if (_dodajSymboleTowarowDoOpisuZawartosci == value)
                    return;
                _dodajSymboleTowarowDoOpisuZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarowDoOpisuZawartosci)));
            }
        }

        /// <summary>
        /// A nested settings object. Changing a member inside it does not pass through this setter,
        /// so no PropertyChanged is raised here for such edits.
        /// </summary>
        public UstawienaiRozpoznaniaTypuPaczkiPaczkomatu RozpoznanieTypuPaczki
        {
            get => _rozpoznanieTypuPaczki;
            set
            {
                // The static object.Equals first checks for the same reference or both null, then
                // defers to the instance's Equals. Reassigning the same object never notifies.
                if (Equals(_rozpoznanieTypuPaczki, value))
                    return;
                _rozpoznanieTypuPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RozpoznanieTypuPaczki)));
            }
        }

        public bool RozpoznanieTypuPaczkiZRmozmiaru
        {
            get => _rozpoznanieTypuPaczkiZRmozmiaru;
            set
            {
                if (_rozpoznanieTypuPaczkiZRmozmiaru == value)
                    return;
                _rozpoznanieTypuPaczkiZRmozmiaru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RozpoznanieTypuPaczkiZRmozmiaru)));
            }
        }

        public bool TypPaczkiObliczanyZPolZewnetrznych
        {
            get => _typPaczkiObliczanyZPolZewnetrznych;
            set
            {
                if (_typPaczkiObliczanyZPolZewnetrznych == value)
                    return;
                _typPaczkiObliczanyZPolZewnetrznych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczkiObliczanyZPolZewnetrznych)));
            }
        }

        public bool TypPaczkiZWagi
        {
            get => _typPaczkiZWagi;
            set
            {
                if (_typPaczkiZWagi == value)
                    return;
                _typPaczkiZWagi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczkiZWagi)));
            }
        }

        /// <summary>
        /// Only replacing the whole list raises PropertyChanged. Add, Remove or editing an element
        /// goes straight to the List and raises nothing from this class.
        /// </summary>
        public List<ZakresWagDlaGabarytu> TypPaczkiZWagiZakresy
        {
            get => _typPaczkiZWagiZakresy;
            set
            {
                // List<T> does not override Equals, so this is a reference comparison. A different
                // list with identical contents still counts as a change and notifies.
                if (Equals(_typPaczkiZWagiZakresy, value))
                    return;
                _typPaczkiZWagiZakresy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczkiZWagiZakresy)));
            }
        }

        /// <summary>
        /// Defaults to "PLN" in the constructor and uses the same ordinal, case-sensitive
        /// comparison as StalyOpisZawartosci.
        /// </summary>
        public string DomyslnaWaluta
        {
            get => _domyslnaWaluta;
            set
            {
                if (String.Equals(_domyslnaWaluta, value))
                    return;
                _domyslnaWaluta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaluta)));
            }
        }

        public SposobNadaniaPrzesylki DomyslnySposobNadaniaPrzesylki
        {
            get => _domyslnySposobNadaniaPrzesylki;
            set
            {
                if (_domyslnySposobNadaniaPrzesylki == value)
                    return;
                _domyslnySposobNadaniaPrzesylki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySposobNadaniaPrzesylki)));
            }
        }

        /// <summary>
        /// Not initialised by the constructor, so it is null until assigned or until a loaded file
        /// supplies it. Callers must handle null.
        /// </summary>
        public UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat MaksymalnyWymiarowPaczkiPaczkomat
        {
            get => _maksymalnyWymiarowPaczkiPaczkomat;
            set
            {
                if (Equals(_maksymalnyWymiarowPaczkiPaczkomat, value))
                    return;
                _maksymalnyWymiarowPaczkiPaczkomat = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MaksymalnyWymiarowPaczkiPaczkomat)));
            }
        }


        /// <summary>
        /// Persists the current state of this instance under NAZWA_PLIKU. Nothing calls it
        /// automatically when a property changes, so edits are only kept once the caller invokes
        /// Zapisz.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Loads settings from the same file Zapisz writes. Use it instead of the constructor when
        /// stored values should be honoured.
        /// </summary>
        public static UstawieniaPaczkomat Odczytaj()
        {
            var wyn = Serializacja.DeSerializeObject<UstawieniaPaczkomat>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            // When the deserializer yields null, a new instance with constructor defaults is
            // returned. That default is not written back; it reaches disk only if Zapisz is later
            // called on it.
            return wyn ?? new UstawieniaPaczkomat();
        }

        /// <summary>
        /// Backing fields for the properties above. Each one is read and written only through its
        /// property, so the change check and notification always apply.
        /// </summary>
        private bool _autoLabels;
        private bool _stosujDomyslnyTypPaczki;
        private TypPaczkiPaczkomat _typPaczki;
        private bool _typPaczkiWpisywanyPrzezOperatora;
        private bool _ubezpieczenieZSello;
        private bool _ubezpieczenieZWartosciTransakcji;
        private bool _ubezpieczenieStale;
        private decimal _stalaKwotaUbezpieczenia;
        private string _stalyOpisZawartosci;
        private bool _dodajNumerPaczkiDoOpisuZawartosci;
        private bool _dodajNumerParagonuDoOpisuZawartosci;
        private bool _dodajNickDoOpisuZawartosci;
        private bool _dodajNumerAukcjiDoOpisuZawartosci;
        private bool _dodajTytulAukcjiDoOpisuZawartosc;
        private bool _dodajSymboleTowarowDoOpisuZawartosci;
        private UstawienaiRozpoznaniaTypuPaczkiPaczkomatu _rozpoznanieTypuPaczki;
        private bool _rozpoznanieTypuPaczkiZRmozmiaru;
        private bool _typPaczkiObliczanyZPolZewnetrznych;
        private bool _typPaczkiZWagi;
        private List<ZakresWagDlaGabarytu> _typPaczkiZWagiZakresy;
        private string _domyslnaWaluta;
        private SposobNadaniaPrzesylki _domyslnySposobNadaniaPrzesylki;
        private UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat _maksymalnyWymiarowPaczkiPaczkomat;

        /// <summary>
        /// The attribute targets the compiler-generated delegate field behind the event. It keeps
        /// subscribers, often view objects, out of the runtime serialization graph of this
        /// [Serializable] class.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional operator reads the delegate once, so a handler removed between
            // the null check and the call cannot cause a NullReferenceException. With no
            // subscribers the call does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
