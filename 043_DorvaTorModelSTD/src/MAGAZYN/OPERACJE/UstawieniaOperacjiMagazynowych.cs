/*
 * Defines the serializable settings that choose which warehouse operations run around a change of
 * a document's completion state. UstawieniaOperacjiMagazynowych holds a list of
 * UstawieniaOperacjiMagazynowychDlaStanu, each tied to a Stan and carrying a before-change and an
 * after-change list of UstawienieOperacjiMagazynowejBase subclasses. OperacjeMagazynowe.Odfiltruj
 * checks those entries against the catalogue, and OperacjeMagazynoweFactory turns each entry into
 * an operation. The settings classes raise PropertyChanged only when a property actually gets a
 * new value, so they can be bound to an editor.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// XmlSerializer only recognises the derived types listed here, so a new settings subclass
    /// stored through a base-typed list needs its own XmlInclude, or serializing it fails.
    /// </summary>
    [XmlInclude(typeof(UstawieniaOperacjiZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego))]
    [XmlInclude(typeof(UstawieniaOperacjiRejestracjiStanuPozycji))]
    [XmlInclude(typeof(UstawieniaOperacjiWydrukuListyMagazynowej))]
    [XmlInclude(typeof(UstawieniaOperacjiWyslaniaPowiadomienia))]
    [XmlInclude(typeof(UstawieniaOperacjiWydruku))]
    [XmlInclude(typeof(UstawieniaOperacjiZapisaniaListyMagazynowej))]
    [XmlInclude(typeof(UstawieniaOperacjiWydrukuListyMagazynowej))]
    [Serializable]
    public abstract class UstawienieOperacjiMagazynowejBase
    {
        /// <summary>
        /// Typ selects both the catalogue definition used for validation and the factory branch, so
        /// it must agree with the concrete subclass. The base properties are auto-properties and
        /// raise no PropertyChanged, unlike the subclasses' own properties.
        /// </summary>
        public TypOperacjiMagazynowej Typ { get; set; }
        public TypObslugiwanejTransakcji RodzajObslugiwanejTransakcji { get; set; }

        /// <summary>
        /// Guid is kept as a plain string, with no format check here.
        /// </summary>
        public string Guid { get; set; }
        public string NazwaWlasna { get; set; }

        public bool NiepowodzenieZatrzymujeProces { get; set; }
        /// <summary>
        /// These two flags are checked against DostepnaNaKomputerach and DostepnaNaKolektorach of
        /// the matching definition, and setting one that the definition forbids makes filtering
        /// throw. Both default to false unless a subclass constructor sets one.
        /// </summary>
        public bool CzyNaKomputerach { get; set; }
        public bool CzyNaKolektorze { get; set; }

    }

    /// <summary>
    /// Root of the stored configuration; the constructor starts it with an empty list.
    /// </summary>
    [Serializable]
    public class UstawieniaOperacjiMagazynowych : INotifyPropertyChanged
    {
        private List<UstawieniaOperacjiMagazynowychDlaStanu> _ustawienia;

        public UstawieniaOperacjiMagazynowych()
        {
            Ustawienia = new List<UstawieniaOperacjiMagazynowychDlaStanu>();
        }

        

        /// <summary>
        /// List does not override Equals, so the setter compares by reference. Assigning the same
        /// list instance raises nothing, and neither does adding or removing items inside it.
        /// </summary>
        public List<UstawieniaOperacjiMagazynowychDlaStanu> Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        /// <summary>
        /// The event's backing field is left out of binary serialization, so subscribers are not
        /// serialized with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a subscriber removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }



    }

    [Serializable]
    public class UstawieniaOperacjiMagazynowychDlaStanu : INotifyPropertyChanged
    {
        private StanKompletacjiDokumentu _stan;
        private List<UstawienieOperacjiMagazynowejBase> _ustawieniaOperacjiPrzedZmianaStanu;
        private List<UstawienieOperacjiMagazynowejBase> _ustawieniaOperacjiPoZmianieStanu;


        /// <summary>
        /// Both lists start empty, so a new instance can be filled without null checks; the setters
        /// do not reject a later null.
        /// </summary>
        public UstawieniaOperacjiMagazynowychDlaStanu()
        {
            UstawieniaOperacjiPrzedZmianaStanu = new List<UstawienieOperacjiMagazynowejBase>();
            UstawieniaOperacjiPoZmianieStanu = new List<UstawienieOperacjiMagazynowejBase>();
        }


        /// <summary>
        /// Stan is compared with ==, so setting the current state again raises no event.
        /// </summary>
        public StanKompletacjiDokumentu Stan
        {
            get => _stan;
            set
            {
                if (_stan == value) return;
                _stan = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Stan)));
            }
        }

        public List<UstawienieOperacjiMagazynowejBase> UstawieniaOperacjiPrzedZmianaStanu
        {
            get => _ustawieniaOperacjiPrzedZmianaStanu;
            set
            {
                if (Equals(_ustawieniaOperacjiPrzedZmianaStanu, value)) return;
                _ustawieniaOperacjiPrzedZmianaStanu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawieniaOperacjiPrzedZmianaStanu)));
            }
        }

        public List<UstawienieOperacjiMagazynowejBase> UstawieniaOperacjiPoZmianieStanu
        {
            get => _ustawieniaOperacjiPoZmianieStanu;
            set
            {
                if (Equals(_ustawieniaOperacjiPoZmianieStanu, value)) return;
                _ustawieniaOperacjiPoZmianieStanu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawieniaOperacjiPoZmianieStanu)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }

    [Serializable]
    public class UstawieniaOperacjiRejestracjiStanuPozycji : UstawienieOperacjiMagazynowejBase, INotifyPropertyChanged
    {
        private bool _ustawiajStanPoczatkowy;
        private StanKompletacjiPozycji _stanBazowy;

        /// <summary>
        /// A new instance is on for computers and, by the base default, off for collectors. With
        /// these defaults it passes both availability checks for every catalogue entry, since all
        /// entries allow computers.
        /// </summary>
        public UstawieniaOperacjiRejestracjiStanuPozycji()
        {
            CzyNaKomputerach = true;
        }


        public bool UstawiajStanPoczatkowy
        {
            get => _ustawiajStanPoczatkowy;
            set
            {
                if (_ustawiajStanPoczatkowy == value) return;
                _ustawiajStanPoczatkowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajStanPoczatkowy)));
            }
        }

        public StanKompletacjiPozycji StanBazowy
        {
            get => _stanBazowy;
            set
            {
                if (_stanBazowy == value) return;
                _stanBazowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StanBazowy)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }


    }


    [Serializable]
    public class UstawieniaOperacjiWydruku : UstawienieOperacjiMagazynowejBase, INotifyPropertyChanged
    {
        private WYDRUK_DEFINICJE.MODEL.ReferencjaDefinicjiWydruku _generowanyWydruk;
        private bool _czyWysylacNaDrukarke;
        private string _nazwaDrukarki;

        /// <summary>
        /// Same defaults as the position-state settings: on for computers, off for collectors.
        /// </summary>
        public UstawieniaOperacjiWydruku()
        {
            CzyNaKomputerach = true;
        }

       

        public WYDRUK_DEFINICJE.MODEL.ReferencjaDefinicjiWydruku GenerowanyWydruk
        {
            get => _generowanyWydruk;
            set
            {
                // The static object.Equals is used, so whether assigning an equal but distinct
                // instance raises an event depends on how ReferencjaDefinicjiWydruku defines
                // equality.
                if (Equals(_generowanyWydruk, value)) return;
                _generowanyWydruk = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GenerowanyWydruk)));
            }
        }

        public bool CzyWysylacNaDrukarke
        {
            get => _czyWysylacNaDrukarke;
            set
            {
                if (_czyWysylacNaDrukarke == value) return;
                _czyWysylacNaDrukarke = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWysylacNaDrukarke)));
            }
        }

        public string NazwaDrukarki
        {
            get => _nazwaDrukarki;
            set
            {
                // The ordinal comparison is case-sensitive, so changing "Printer" to "printer"
                // counts as a change and raises the event.
                if (string.Equals(_nazwaDrukarki, value, StringComparison.Ordinal)) return;
                _nazwaDrukarki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaDrukarki)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }



    }
}
