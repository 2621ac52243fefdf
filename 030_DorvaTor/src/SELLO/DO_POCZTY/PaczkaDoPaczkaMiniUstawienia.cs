/*
 * Holds the user's defaults for turning a Sello package into a Polish Post mini-package, and saves
 * them under one fixed XML file name. The defaults cover insurance, declared value, country,
 * content kind, and which package and auction details go into the description. Each property
 * raises PropertyChanged only when its value really changes, so a bound view stays in step without
 * redundant updates. The view model loads an instance from the file store by NAZWA_PLIKU, the view
 * edits it in place, and the same instance is written back on save.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_POCZTY
{
  /// <summary>
  /// Every public property follows one pattern. It has a private backing field and a getter. Its
  /// setter returns early when the new value equals the stored one; otherwise it stores the value
  /// and raises PropertyChanged with the property's name.
  /// </summary>
  [Serializable]
  public class PaczkaDoPaczkaMiniUstawienia: IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Sets the three non-zero defaults through the property setters, so events are raised, but
        /// no handler can be attached yet. Everything else starts at its type default: false for
        /// the flags, 0 for the declared value, null for the fixed description and the enum's zero
        /// value for the content kind.
        /// </summary>
        public PaczkaDoPaczkaMiniUstawienia()
        {
            DomyslnyKraj = "Polska";
            DodajSymbolPaczkiDoOpisu = true;
            WstawiajDomyslnaWartosc = true;
        }
        /// <summary>
        /// Public, static and settable. The view model passes it when loading, and GetNazwaPliku
        /// returns it, so both name the same file as long as nothing reassigns it.
        /// </summary>
        public static String NAZWA_PLIKU = "sello_do_pczta_paczka_mini_ustawienia.xml";
        public bool DomyslnieOplaconeUbezpieczenie
        {
            get
            {
                return _DomyslnieOplaconeUbezpieczenie;
            }
            set
            {
                if (_DomyslnieOplaconeUbezpieczenie == value)
                {
                    return;
                }
                _DomyslnieOplaconeUbezpieczenie = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DomyslnieOplaconeUbezpieczenie)));
            }
        }
        public bool DomyslneUbezpieczenie
        {
            get
            {
                return _DomyslneUbezpieczenie;
            }
            set
            {
                if (_DomyslneUbezpieczenie == value)
                {
                    return;
                }
                _DomyslneUbezpieczenie = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DomyslneUbezpieczenie)));
            }
        }

        public bool WartoscZDokumentu
        {
            get
            {
                return _WartoscZDokumentu;
            }
            set
            {
                if (_WartoscZDokumentu == value)
                {
                    return;
                }
                _WartoscZDokumentu = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => WartoscZDokumentu)));
            }
        }
        public bool WstawiajDomyslnaWartosc
        {
            get
            {
                return _WstawiajDomyslnaWartosc;
            }
            set
            {
                if (_WstawiajDomyslnaWartosc == value)
                {
                    return;
                }
                _WstawiajDomyslnaWartosc = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => WstawiajDomyslnaWartosc)));
            }
        }

        public decimal DomyslnaDeklarowanaWartosc
        {
            get
            {
                return _DomyslnaDeklarowanaWartosc;
            }
            set
            {
                // The decimal == operator compares numerically, so 5.0 and 5.00 count as equal.
                // Setting 5.00 after 5.0 raises no event and keeps the first stored value.
                if (_DomyslnaDeklarowanaWartosc == value)
                {
                    return;
                }
                _DomyslnaDeklarowanaWartosc = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DomyslnaDeklarowanaWartosc)));
            }
        }
        public string StalyOpisZawartosci
        {
            get
            {
                return _StalyOpisZawartosci;
            }
            set
            {
                // The string == operator compares contents, so assigning an equal string from
                // another instance raises nothing. Null and the empty string compare as different,
                // so switching between them does raise the event.
                if (_StalyOpisZawartosci == value)
                {
                    return;
                }
                _StalyOpisZawartosci = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => StalyOpisZawartosci)));
            }
        }

        public bool DodajSymbolPaczkiDoOpisu
        {
            get
            {
                return _DodajSymbolPaczkiDoOpisu;
            }
            set
            {
                if (_DodajSymbolPaczkiDoOpisu == value)
                {
                    return;
                }
                _DodajSymbolPaczkiDoOpisu = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DodajSymbolPaczkiDoOpisu)));
            }
        }
        public bool DodajNrKoncowy
        {
            get
            {
                return _DodajNrKoncowy;
            }
            set
            {
                if (_DodajNrKoncowy == value)
                {
                    return;
                }
                _DodajNrKoncowy = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DodajNrKoncowy)));
            }
        }
        public bool DodajNumerZamowieniaDoOpisu
        {
            get
            {
                return _DodajNumerZamowieniaDoOpisu;
            }
            set
            {
                if (_DodajNumerZamowieniaDoOpisu == value)
                {
                    return;
                }
                _DodajNumerZamowieniaDoOpisu = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DodajNumerZamowieniaDoOpisu)));
            }
        }
        public bool DodajNickKupujacegoDoOpisu
        {
            get
            {
                return _DodajNickKupujacegoDoOpisu;
            }
            set
            {
                if (_DodajNickKupujacegoDoOpisu == value)
                {
                    return;
                }
                _DodajNickKupujacegoDoOpisu = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DodajNickKupujacegoDoOpisu)));
            }
        }
        public bool DodajNumerAukcjiDoOpisu
        {
            get
            {
                return _DodajNumerAukcjiDoOpisu;
            }
            set
            {
                if (_DodajNumerAukcjiDoOpisu == value)
                {
                    return;
                }
                _DodajNumerAukcjiDoOpisu = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DodajNumerAukcjiDoOpisu)));
            }
        }

        public bool DodajNazweAukcjiDoOpisu
        {
            get
            {
                return _DodajNazweAukcjiDoOpisu;
            }
            set
            {
                if (_DodajNazweAukcjiDoOpisu == value)
                {
                    return;
                }
                _DodajNazweAukcjiDoOpisu = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DodajNazweAukcjiDoOpisu)));
            }
        }
        public bool DodajSymboleTowarow
        {
            get
            {
                return _DodajSymboleTowarow;
            }
            set
            {
                if (_DodajSymboleTowarow == value)
                {
                    return;
                }
                _DodajSymboleTowarow = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DodajSymboleTowarow)));
            }
        }
        public PaczkaMiniZawartosc DomyslnyRodzajZawartosci
        {
            get
            {
                return _DomyslnyRodzajZawartosci;
            }
            set
            {
                // Enum values compare by their underlying number, so re-assigning the current
                // member is ignored.
                if (_DomyslnyRodzajZawartosci == value)
                {
                    return;
                }
                _DomyslnyRodzajZawartosci = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DomyslnyRodzajZawartosci)));
            }
        }
        
        public string DomyslnyKraj
        {
            get
            {
                return _DomyslnyKraj;
            }
            set
            {
                if (_DomyslnyKraj == value)
                {
                    return;
                }
                _DomyslnyKraj = value;
                OnPropertyChanged(PropertyNameProvider.PropertyEventArgs(this, PropertyNameProvider.Get(() => DomyslnyKraj)));
            }
        }

        /// <summary>
        /// Backing fields for the properties above; within this class they are written only by the
        /// setters, including the calls made from the constructor.
        /// </summary>
        bool _DomyslnieOplaconeUbezpieczenie;
        bool _DomyslneUbezpieczenie;
        bool _WartoscZDokumentu;
        bool _WstawiajDomyslnaWartosc;
        decimal _DomyslnaDeklarowanaWartosc;
        string _StalyOpisZawartosci;
        bool _DodajSymbolPaczkiDoOpisu;
        bool _DodajNrKoncowy;
        bool _DodajNumerZamowieniaDoOpisu;
        bool _DodajNickKupujacegoDoOpisu;
        bool _DodajNumerAukcjiDoOpisu;
        bool _DodajNazweAukcjiDoOpisu;
        bool _DodajSymboleTowarow;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.PaczkaMiniZawartosc _DomyslnyRodzajZawartosci;
        string _DomyslnyKraj;



        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event, so handlers
        /// attached by views are not carried along when the object is serialized under
        /// [Serializable].
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        

        /// <summary>
        /// Passes the prepared arguments to every attached handler; with no handler attached the
        /// call does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null) PropertyChanged(this, eventArgs);
        }

        /// <summary>
        /// Satisfies IUstawienieZapisywalneDoPliku by returning NAZWA_PLIKU as it stands at the
        /// moment of the call.
        /// </summary>
        public String GetNazwaPliku() => NAZWA_PLIKU;

    }
}
