/*
 * Holds the Sello settings for a 2021 Valrovia courier shipment as one object. It has flags for
 * posting at a point and for searching a pickup point, a fixed Format or weight ranges, account
 * and point identifiers, and nested setting objects for NumerReferencyjny, Opis, TytulPobrania,
 * Zawartosc, Ubezpieczenie, Wartosc and Waga, plus Wspolne. Each property stores a value and
 * raises PropertyChanged only when it differs from the old one. GetNazwaPliku supplies the file
 * name that IUstawienieZapisywalneDoPliku asks for. Unlike PaczkaDoUslugaPaczkowaUstawienia, this
 * class has no Zapisz or Odczytaj of its own.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Settings of SelloDoValroviaKurier2021Ustawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class SelloDoValroviaKurier2021Ustawienia : INotifyPropertyChanged, global::DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        private bool _czyFormatZZakresuWag;
        private bool _czyNadanieWPunkcie;
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.FormatValrovia2021Type _format;
        private string _idPunktuNadania;
        private string _numerKonta;
        /// <summary>
        /// Four fields share the OpisSelloUstawienia type and two share
        /// UbezpieczenieSelloUstawienia. The constructor gives each its own object, so editing Opis
        /// on a fresh instance does not change Zawartosc.
        /// </summary>
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _numerReferencyjny;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _opis;
        private bool _szukajPunktuOdbioru;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _tytulPobrania;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia _ubezpieczenie;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloUstawienia _waga;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia _wartosc;
        /// <summary>
        /// This is the only nested settings object that neither the constructor nor an initializer
        /// creates. Wspolne therefore reads null until something assigns it.
        /// </summary>
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.Valrovia2021KurierUstawieniaWspolne _wspolne;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _zawartosc;

        /// <summary>
        /// Creates the nested objects so a fresh instance has none of them null. The writes go
        /// through the setters, which raise PropertyChanged, but no handler can be attached yet, so
        /// the events do nothing.
        /// </summary>
        public SelloDoValroviaKurier2021Ustawienia()
        {
            NumerReferencyjny = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
            Opis = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
            TytulPobrania = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
            Ubezpieczenie = new global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia();
            Waga = new global::DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloUstawienia();
            Wartosc = new global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia();
            Zawartosc = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
        }

        /// <summary>
        /// Field initializers run before the constructor body wherever they sit in the class. This
        /// object therefore exists before the constructor's assignments begin.
        /// </summary>
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.UstawieniaWyznaczaniaZakresuWagGabarytuValrovia _formatZZakresuWag = new global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.UstawieniaWyznaczaniaZakresuWagGabarytuValrovia();

        /// <summary>
        /// Weight ranges that pick the format when CzyFormatZZakresuWag is set.
        /// </summary>
        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.UstawieniaWyznaczaniaZakresuWagGabarytuValrovia FormatZZakresuWag
        {
            get { return _formatZZakresuWag; }
            set
            {
                // For object-typed properties, object.Equals returns true for the same reference,
                // or when the type's own Equals says so. Unless that type overrides Equals,
                // assigning a different object with the same contents still counts as a change and
                // raises the event.
                if (Equals(_formatZZakresuWag, value)) return;
                _formatZZakresuWag = value;
                OnPropertyChanged(nameof(FormatZZakresuWag));
            }
        }

        /// <summary>
        /// This class only stores the flag. It does not itself choose between Format and
        /// FormatZZakresuWag.
        /// </summary>
        public bool CzyFormatZZakresuWag
        {
            get { return _czyFormatZZakresuWag; }
            set
            {
                if (Equals(_czyFormatZZakresuWag, value)) return;
                _czyFormatZZakresuWag = value;
                OnPropertyChanged(nameof(CzyFormatZZakresuWag));
            }
        }

        public bool CzyNadanieWPunkcie
        {
            get { return _czyNadanieWPunkcie; }
            set
            {
                if (Equals(_czyNadanieWPunkcie, value)) return;
                _czyNadanieWPunkcie = value;
                OnPropertyChanged(nameof(CzyNadanieWPunkcie));
            }
        }

        /// <summary>
        /// Enum values compare by number. A new object holds the value 0 until this is set.
        /// </summary>
        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.FormatValrovia2021Type Format
        {
            get { return _format; }
            set
            {
                if (Equals(_format, value)) return;
                _format = value;
                OnPropertyChanged(nameof(Format));
            }
        }

        public string IdPunktuNadania
        {
            get { return _idPunktuNadania; }
            set
            {
                if (Equals(_idPunktuNadania, value)) return;
                _idPunktuNadania = value;
                OnPropertyChanged(nameof(IdPunktuNadania));
            }
        }

        /// <summary>
        /// Null on a new object. Going from null to an empty string counts as a change and raises
        /// the event.
        /// </summary>
        public string NumerKonta
        {
            get { return _numerKonta; }
            set
            {
                if (Equals(_numerKonta, value)) return;
                _numerKonta = value;
                OnPropertyChanged(nameof(NumerKonta));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia NumerReferencyjny
        {
            get { return _numerReferencyjny; }
            set
            {
                if (Equals(_numerReferencyjny, value)) return;
                _numerReferencyjny = value;
                OnPropertyChanged(nameof(NumerReferencyjny));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia Opis
        {
            get { return _opis; }
            set
            {
                if (Equals(_opis, value)) return;
                _opis = value;
                OnPropertyChanged(nameof(Opis));
            }
        }

        public bool SzukajPunktuOdbioru
        {
            get { return _szukajPunktuOdbioru; }
            set
            {
                if (Equals(_szukajPunktuOdbioru, value)) return;
                _szukajPunktuOdbioru = value;
                OnPropertyChanged(nameof(SzukajPunktuOdbioru));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia TytulPobrania
        {
            get { return _tytulPobrania; }
            set
            {
                if (Equals(_tytulPobrania, value)) return;
                _tytulPobrania = value;
                OnPropertyChanged(nameof(TytulPobrania));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia Ubezpieczenie
        {
            get { return _ubezpieczenie; }
            set
            {
                if (Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                OnPropertyChanged(nameof(Ubezpieczenie));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloUstawienia Waga
        {
            get { return _waga; }
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(nameof(Waga));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia Wartosc
        {
            get { return _wartosc; }
            set
            {
                if (Equals(_wartosc, value)) return;
                _wartosc = value;
                OnPropertyChanged(nameof(Wartosc));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.Valrovia2021KurierUstawieniaWspolne Wspolne
        {
            get { return _wspolne; }
            set
            {
                if (Equals(_wspolne, value)) return;
                _wspolne = value;
                OnPropertyChanged(nameof(Wspolne));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia Zawartosc
        {
            get { return _zawartosc; }
            set
            {
                if (Equals(_zawartosc, value)) return;
                _zawartosc = value;
                OnPropertyChanged(nameof(Zawartosc));
            }
        }

        /// <summary>
        /// This is public static rather than const, so any code can reassign it at run time.
        /// GetNazwaPliku then returns the new name for every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "sellodovalroviakurier2021ustawienia.xml";

        /// <summary>
        /// Returns the shared static name, so every instance reports the same file through
        /// IUstawienieZapisywalneDoPliku.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// Keeps the event's delegate field, and with it any attached handlers, out of
        /// serialization driven by [Serializable].
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            // The null-conditional call skips the invoke when no handler is attached, as during
            // the constructor.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
