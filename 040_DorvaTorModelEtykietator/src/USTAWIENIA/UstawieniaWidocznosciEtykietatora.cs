/*
 * Holds fifteen boolean settings, eight under the "Panel" category and seven under "Menu
 * kontekstowe", and names the XML file they are saved under. A new object has every one of them
 * set to true. All properties share the same guard, store and notify setter, raising
 * PropertyChanged with the argument object ArgumentyZmian holds for that property. A listener can
 * therefore react to one switch changing without re-reading the rest. The class stores and reports
 * these values and does nothing else with them.
 */
using DorvaTor.Model.Etykietator.KONSTRUKCJA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.Etykietator.USTAWIENIA

{
    [Serializable]
    public class UstawieniaWidocznosciEtykietatora : IUstawienieZapisywalneDoPliku, System.ComponentModel.INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "etykietator_ustawienia_widocznosci.xml";
        #region właściwości

        /// <summary>
        /// Backing fields for the eight "Panel" properties; outside their own setters nothing
        /// writes them, and even the constructor goes through the properties.
        /// </summary>
        bool _PoleIdObiektu;
        bool _PoleNumeruObiektu;
        bool _PoleNumeruReferencyjnego;
        bool _PoleKompletacjiNrRef;
        bool _PrzyciksPrzygotujOsobne;
        bool _PrzyciskPrzygotujZbiorczy;
        bool _Ustawienia;
        bool _ZapisLayoutuTabeli;

        /// <summary>
        /// Backing fields for the seven "Menu kontekstowe" properties. Adding one here means adding
        /// its property, its ArgumentyZmian argument and a constructor default, to keep the
        /// pattern.
        /// </summary>
        bool _MenuKompletacja;
        bool _MenuPrzygotujList;
        bool _MenuPrzygotujListEdycja;
        bool _MenuZrzucDane;
        bool _MenuWstawNrDoAllegro;
        bool _MenuEtykietaWlasnaDrukuj;
        bool _MenuEtykietaWlasnaOtworz;
#endregion właściwości

        /// <summary>
        /// Every switch starts true. The assignments go through the setters, and each one raises a
        /// notification that nobody receives, because PropertyChanged is still null.
        /// </summary>
        public UstawieniaWidocznosciEtykietatora() : base()
        {
            // If settings are loaded by building the object through this constructor and then
            // assigning only the stored values, any switch missing from the saved file keeps this
            // true default.
            PoleIdObiektu = true;
            PoleNumeruObiektu = true;
            PoleNumeruReferencyjnego = true;
            PoleKompletacjiNrRef = true;
            PrzyciksPrzygotujOsobne = true;
            PrzyciskPrzygotujZbiorczy = true;
            Ustawienia = true;
            ZapisLayoutuTabeli = true;
            MenuKompletacja = true;
            MenuPrzygotujList = true;
            MenuPrzygotujListEdycja = true;
            // The order of these assignments does not matter, since no setter reads another
            // property.
            MenuWstawNrDoAllegro = true;
            MenuZrzucDane = true;
            // Two assignments share this line; both menu entries start enabled like the rest.
            MenuEtykietaWlasnaDrukuj = true; MenuEtykietaWlasnaOtworz = true;
        }

        /// <summary>
        /// Satisfies IUstawienieZapisywalneDoPliku by returning the static NAZWA_PLIKU, the same
        /// value for every instance.
        /// </summary>
        public string GetNazwaPliku() => NAZWA_PLIKU;


#region właściwości implementacja
        /// <summary>
        /// DisplayName supplies the caption and Category the group for components that read these
        /// attributes. Changing them alters only what is shown, not the member name that other code
        /// binds to.
        /// </summary>
        [System.ComponentModel.DisplayName("Id obiektu")]
        [System.ComponentModel.Category("Panel")]
        public bool PoleIdObiektu
        {
            get => this._PoleIdObiektu;
            set
            {
                // Setting the current value again raises nothing; only a real flip reaches
                // NotifyPropertyChanged. For example, assigning false twice to a true switch
                // raises exactly one event.
                if (this._PoleIdObiektu == value)
                    return;

                this._PoleIdObiektu = value;
                this.NotifyPropertyChanged(ArgumentyZmian.PoleIdObiektu);
            }
        }

        [System.ComponentModel.DisplayName("Numer obiektu")]
        [System.ComponentModel.Category("Panel")]
        public bool PoleNumeruObiektu
        {
            get => this._PoleNumeruObiektu;
            set
            {
                if (this._PoleNumeruObiektu == value)
                    return;

                this._PoleNumeruObiektu = value;
                this.NotifyPropertyChanged(ArgumentyZmian.PoleNumeruObiektu);
            }
        }

        [System.ComponentModel.DisplayName("Nr referencyjny")]
        [System.ComponentModel.Category("Panel")]
        public bool PoleNumeruReferencyjnego
        {
            get => this._PoleNumeruReferencyjnego;
            set
            {
                if (this._PoleNumeruReferencyjnego == value)
                    return;

                this._PoleNumeruReferencyjnego = value;
                this.NotifyPropertyChanged(ArgumentyZmian.PoleNumeruReferencyjnego);
            }
        }

        [System.ComponentModel.DisplayName("Pole kompletacji")]
        [System.ComponentModel.Category("Panel")]
        public bool PoleKompletacjiNrRef
        {
            get => this._PoleKompletacjiNrRef;
            set
            {
                if (this._PoleKompletacjiNrRef == value)
                    return;

                this._PoleKompletacjiNrRef = value;
                this.NotifyPropertyChanged(ArgumentyZmian.PoleKompletacjiNrRef);
            }
        }

        /// <summary>
        /// The property, its backing field and its ArgumentyZmian member share this exact spelling,
        /// so a rename must touch all three and the constructor.
        /// </summary>
        [System.ComponentModel.DisplayName("Przygotuj osobne")]
        [System.ComponentModel.Category("Panel")]
        public bool PrzyciksPrzygotujOsobne
        {
            get => this._PrzyciksPrzygotujOsobne;
            set
            {
                if (this._PrzyciksPrzygotujOsobne == value)
                    return;

                this._PrzyciksPrzygotujOsobne = value;
                this.NotifyPropertyChanged(ArgumentyZmian.PrzyciksPrzygotujOsobne);
            }
        }

        [System.ComponentModel.DisplayName("Przygotuj zbiorczy")]
        [System.ComponentModel.Category("Panel")]
        public bool PrzyciskPrzygotujZbiorczy
        {
            get => this._PrzyciskPrzygotujZbiorczy;
            set
            {
                if (this._PrzyciskPrzygotujZbiorczy == value)
                    return;

                this._PrzyciskPrzygotujZbiorczy = value;
                this.NotifyPropertyChanged(ArgumentyZmian.PrzyciskPrzygotujZbiorczy);
            }
        }

        [System.ComponentModel.DisplayName("Przycisk ustawień")]
        [System.ComponentModel.Category("Panel")]
        public bool Ustawienia
        {
            get => this._Ustawienia;
            set
            {
                if (this._Ustawienia == value)
                    return;

                this._Ustawienia = value;
                this.NotifyPropertyChanged(ArgumentyZmian.Ustawienia);
            }
        }

        /// <summary>
        /// The only "Panel" property with a Description, which an editor can show as help text
        /// alongside the caption.
        /// </summary>
        [System.ComponentModel.DisplayName("Przycisk layoutu")]
        [System.ComponentModel.Description("Przycisk zapisu wyglądu zestawienia z listą rekordów")]
        [System.ComponentModel.Category("Panel")]
        public bool ZapisLayoutuTabeli
        {
            get => this._ZapisLayoutuTabeli;
            set
            {
                if (this._ZapisLayoutuTabeli == value)
                    return;

                // Field first, event second, so a handler that reads ZapisLayoutuTabeli during the
                // event already gets the new value.
                this._ZapisLayoutuTabeli = value;
                this.NotifyPropertyChanged(ArgumentyZmian.ZapisLayoutuTabeli);
            }
        }

        /// <summary>
        /// First of the seven properties grouped under "Menu kontekstowe"; they use the same setter
        /// pattern as the "Panel" ones.
        /// </summary>
        [System.ComponentModel.DisplayName("Kompletacja")]
        [System.ComponentModel.Category("Menu kontekstowe")]
        public bool MenuKompletacja
        {
            get => this._MenuKompletacja;
            set
            {
                if (this._MenuKompletacja == value)
                    return;

                this._MenuKompletacja = value;
                this.NotifyPropertyChanged(ArgumentyZmian.MenuKompletacja);
            }
        }

        [System.ComponentModel.DisplayName("Przygotuj list")]
        [System.ComponentModel.Category("Menu kontekstowe")]
        public bool MenuPrzygotujList
        {
            get => this._MenuPrzygotujList;
            set
            {
                if (this._MenuPrzygotujList == value)
                    return;

                this._MenuPrzygotujList = value;
                this.NotifyPropertyChanged(ArgumentyZmian.MenuPrzygotujList);
            }
        }

        [System.ComponentModel.DisplayName("Przygotuj list z edycją")]
        [System.ComponentModel.Category("Menu kontekstowe")]
        public bool MenuPrzygotujListEdycja
        {
            get => this._MenuPrzygotujListEdycja;
            set
            {
                if (this._MenuPrzygotujListEdycja == value)
                    return;

                this._MenuPrzygotujListEdycja = value;
                this.NotifyPropertyChanged(ArgumentyZmian.MenuPrzygotujListEdycja);
            }
        }

        [System.ComponentModel.DisplayName("Zrzuć dane")]
        [System.ComponentModel.Category("Menu kontekstowe")]
        public bool MenuZrzucDane
        {
            get => this._MenuZrzucDane;
            set
            {
                if (this._MenuZrzucDane == value)
                    return;

                this._MenuZrzucDane = value;
                this.NotifyPropertyChanged(ArgumentyZmian.MenuZrzucDane);
            }
        }

        /// <summary>
        /// Like every switch here, this only records true or false; the class does nothing further
        /// with the value.
        /// </summary>
        [System.ComponentModel.DisplayName("Wstaw numer do Allegro")]
        [System.ComponentModel.Category("Menu kontekstowe")]
        public bool MenuWstawNrDoAllegro
        {
            get => this._MenuWstawNrDoAllegro;
            set
            {
                if (this._MenuWstawNrDoAllegro == value)
                    return;

                this._MenuWstawNrDoAllegro = value;
                this.NotifyPropertyChanged(ArgumentyZmian.MenuWstawNrDoAllegro);
            }
        }

        /// <summary>
        /// Each setter passes its own ArgumentyZmian member, so a handler can tell which switch
        /// changed from the event arguments it receives.
        /// </summary>
        [System.ComponentModel.DisplayName("Wydrukuj etykietę własną")]
        [System.ComponentModel.Category("Menu kontekstowe")]
        public bool MenuEtykietaWlasnaDrukuj
        {
            get => this._MenuEtykietaWlasnaDrukuj;
            set
            {
                if (this._MenuEtykietaWlasnaDrukuj == value)
                    return;

                this._MenuEtykietaWlasnaDrukuj = value;
                this.NotifyPropertyChanged(ArgumentyZmian.MenuEtykietaWlasnaDrukuj);
            }
        }

        /// <summary>
        /// Last of the switches; the constructor sets it on the same line as
        /// MenuEtykietaWlasnaDrukuj.
        /// </summary>
        [System.ComponentModel.DisplayName("Otwórz etykietę własną")]
        [System.ComponentModel.Category("Menu kontekstowe")]
        public bool MenuEtykietaWlasnaOtworz
        {
            get => this._MenuEtykietaWlasnaOtworz;
            set
            {
                if (this._MenuEtykietaWlasnaOtworz == value)
                    return;

                this._MenuEtykietaWlasnaOtworz = value;
                this.NotifyPropertyChanged(ArgumentyZmian.MenuEtykietaWlasnaOtworz);
            }
        }
#endregion właściwości implementacja

        #region wykonanie
        /// <summary>
        /// Excluded from binary serialization, so saving this [Serializable] object does not take
        /// the subscribed handlers along, and a deserialized copy starts with none.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Wysłanie powiadomienia o zmianie wartości właściwości
        /// </summary>
        /// <param name="eventArgs">Argumenty zdarzenia</param>
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        =>
            PropertyChanged?.Invoke(this, eventArgs);
        #endregion wykonanie
    }

}
