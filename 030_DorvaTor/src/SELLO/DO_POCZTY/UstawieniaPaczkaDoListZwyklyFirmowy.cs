/*
 * Holds one set of options: several boolean flags, a fixed text, an integer weight and a
 * GabarytType default. Each is a property that raises PropertyChanged only when its value really
 * changes. Odczytaj loads an instance from the file named by NAZWA_PLIKU in the
 * MiejsceZapisu.Ustawienia location and falls back to a freshly built default when nothing comes
 * back. Zapisz writes the current instance to that same file. The constructor seeds the starting
 * defaults, and the event's backing field is kept out of serialization so subscribers are not
 * stored with the values.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_POCZTY
{

    /// <summary>
    /// Marks the type for serialization; only the event field below is opted out, so every property
    /// value is part of the persisted state.
    /// </summary>
    [Serializable]
    public class UstawieniaPaczkaDoListZwyklyFirmowy : INotifyPropertyChanged
    {

        bool _ZaznaczPosteRestante;
        public bool ZaznaczPosteRestante
        {
            get { return _ZaznaczPosteRestante; }
            set
            {
                // Every setter in this class uses the same guard: an unchanged value returns
                // early, so setting true on a flag that is already true raises no event and
                // listeners only hear about real changes.
                if (_ZaznaczPosteRestante == value)
                {
                    return;
                }
                _ZaznaczPosteRestante = value;
                RaisePropertyChanged(PropertyChangedArgsCache.ZaznaczPosteRestante);
            }
        }

        string _StalyOpisZawartosci;
        public string StalyOpisZawartosci
        {
            get { return _StalyOpisZawartosci; }
            set
            {
                // The ordinal comparison is case-sensitive and treats two nulls as equal, so
                // changing "abc" to "ABC" raises the event, while setting null over null does not.
                if (string.Equals(_StalyOpisZawartosci, value, StringComparison.Ordinal))
                {
                    return;
                }
                _StalyOpisZawartosci = value;
                RaisePropertyChanged(PropertyChangedArgsCache.StalyOpisZawartosci);
            }
        }

        bool _DodajSymbolPaczkiDoOpisu;
        public bool DodajSymbolPaczkiDoOpisu
        {
            get { return _DodajSymbolPaczkiDoOpisu; }
            set
            {
                if (_DodajSymbolPaczkiDoOpisu == value)
                {
                    return;
                }
                _DodajSymbolPaczkiDoOpisu = value;
                RaisePropertyChanged(PropertyChangedArgsCache.DodajSymbolPaczkiDoOpisu);
            }
        }

        bool _DodajNumerParagonuDoOpisu;
        public bool DodajNumerParagonuDoOpisu
        {
            get { return _DodajNumerParagonuDoOpisu; }
            set
            {
                if (_DodajNumerParagonuDoOpisu == value)
                {
                    return;
                }
                _DodajNumerParagonuDoOpisu = value;
                RaisePropertyChanged(PropertyChangedArgsCache.DodajNumerParagonuDoOpisu);
            }
        }

        bool _DodajNickKupujacegoDoOpisu;
        public bool DodajNickKupujacegoDoOpisu
        {
            get { return _DodajNickKupujacegoDoOpisu; }
            set
            {
                if (_DodajNickKupujacegoDoOpisu == value)
                {
                    return;
                }
                _DodajNickKupujacegoDoOpisu = value;
                RaisePropertyChanged(PropertyChangedArgsCache.DodajNickKupujacegoDoOpisu);
            }
        }

        bool _DodajNumerAukcjiDoOpisu;
        public bool DodajNumerAukcjiDoOpisu
        {
            get { return _DodajNumerAukcjiDoOpisu; }
            set
            {
                if (_DodajNumerAukcjiDoOpisu == value)
                {
                    return;
                }
                _DodajNumerAukcjiDoOpisu = value;
                RaisePropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoOpisu);
            }
        }

        bool _DodajNazweAukcjiDoOpisu;
        public bool DodajNazweAukcjiDoOpisu
        {
            get { return _DodajNazweAukcjiDoOpisu; }
            set
            {
                if (_DodajNazweAukcjiDoOpisu == value)
                {
                    return;
                }
                _DodajNazweAukcjiDoOpisu = value;
                RaisePropertyChanged(PropertyChangedArgsCache.DodajNazweAukcjiDoOpisu);
            }
        }

        bool _DodajSymboleTowarow;
        public bool DodajSymboleTowarow
        {
            get { return _DodajSymboleTowarow; }
            set
            {
                if (_DodajSymboleTowarow == value)
                {
                    return;
                }
                _DodajSymboleTowarow = value;
                RaisePropertyChanged(PropertyChangedArgsCache.DodajSymboleTowarow);
            }
        }

        bool _WstawiajWageZSello;
        public bool WstawiajWageZSello
        {
            get { return _WstawiajWageZSello; }
            set
            {
                if (_WstawiajWageZSello == value)
                {
                    return;
                }
                _WstawiajWageZSello = value;
                RaisePropertyChanged(PropertyChangedArgsCache.WstawiajWageZSello);
            }
        }

        bool _UstawiajWageDomyslna;
        public bool UstawiajWageDomyslna
        {
            get { return _UstawiajWageDomyslna; }
            set
            {
                if (_UstawiajWageDomyslna == value)
                {
                    return;
                }
                _UstawiajWageDomyslna = value;
                RaisePropertyChanged(PropertyChangedArgsCache.UstawiajWageDomyslna);
            }
        }

        int _DomyslnaWaga;
        /// <summary>
        /// Any int is accepted here, including zero or negative values; the setter does nothing
        /// beyond the equality check and the notification.
        /// </summary>
        public int DomyslnaWaga
        {
            get { return _DomyslnaWaga; }
            set
            {
                if (_DomyslnaWaga == value)
                {
                    return;
                }
                _DomyslnaWaga = value;
                RaisePropertyChanged(PropertyChangedArgsCache.DomyslnaWaga);
            }
        }

        GabarytType _DomyslnyGabaryt;
        public GabarytType DomyslnyGabaryt
        {
            get { return _DomyslnyGabaryt; }
            set
            {
                if (_DomyslnyGabaryt == value)
                {
                    return;
                }
                _DomyslnyGabaryt = value;
                RaisePropertyChanged(PropertyChangedArgsCache.DomyslnyGabaryt);
            }
        }

        /// <summary>
        /// Odczytaj and Zapisz share this one name, so whatever Zapisz writes is exactly what the
        /// next Odczytaj reads back.
        /// </summary>
        const string NAZWA_PLIKU = "sello_poczta_firmowa_nierejestr_ustawienia.xml";
        public static UstawieniaPaczkaDoListZwyklyFirmowy Odczytaj()
        {
            var ustawienia = Serializacja.DeSerializeObject<UstawieniaPaczkaDoListZwyklyFirmowy>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            // When deserialization yields null, the caller still gets a usable object carrying the
            // constructor defaults rather than null.
            return ustawienia ?? new UstawieniaPaczkaDoListZwyklyFirmowy();
        }

        public void Zapisz()
        {
            // Writes the whole instance, meaning every property value, but not the PropertyChanged
            // subscribers, which are excluded by the attribute on the event field.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Applies NonSerialized to the compiler-generated backing field of the event, so
        /// subscribed handlers are not serialized along with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a subscriber that detaches between the
            // null check and the call cannot turn the invocation into a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// A fresh instance has DodajSymbolPaczkiDoOpisu and WstawiajWageZSello set to true and
        /// DomyslnyGabaryt set to GABARYT_A; every other flag is false, StalyOpisZawartosci is null
        /// and DomyslnaWaga is 0.
        /// </summary>
        public UstawieniaPaczkaDoListZwyklyFirmowy()
        {
            // These assignments go through the setters, but no handler can be attached yet during
            // construction, so no PropertyChanged event reaches anyone.
            DodajSymbolPaczkiDoOpisu = true;
            WstawiajWageZSello = true;
            DomyslnyGabaryt = GabarytType.GABARYT_A;
        }

    }
}
