/*
 * Holds the options for turning WfMag documents into Valrovia 2021 courier shipments as a bindable
 * object that is stored in its own XML file. Each property writes its backing field and raises
 * PropertyChanged only when object.Equals finds the new value different, so bound views refresh
 * once per real change. The constructor gives the seven attribute lists empty instances. The
 * pickup point selection and the shared settings start null. GetNazwaPliku returns the fixed file
 * name that goes with the IUstawienieZapisywalneDoPliku contract.
 */
namespace DorvaTor.WFMAG.DO_POCZTY
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Settings of WfMagDoValroviaKurier2021Ustawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagDoValroviaKurier2021Ustawienia : INotifyPropertyChanged, global::DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Change these fields only through their properties. Writing a field directly skips
        /// PropertyChanged and leaves bound views showing the old value.
        /// </summary>
        private bool _czyNadanieWPunkcie;
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.FormatValrovia2021Type _format;
        private string _idPunktuNadania;
        private string _numerKonta;
        /// <summary>
        /// List does not override Equals, so the list setters compare by reference. Assigning a new
        /// list with the same items raises PropertyChanged. Calling Add or Remove on the current
        /// list raises nothing.
        /// </summary>
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _numerReferencyjny;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _opis;
        /// <summary>
        /// Neither this field nor _wspolne gets a default, so both read as null on a fresh instance
        /// until something assigns them.
        /// </summary>
        private global::DorvaTor.WFMAG.MODEL.ATRYBUTY.WyborAtrybutuWfMagUstawienia _punktOdbioru;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _tytulPobrania;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _ubezpieczenie;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _waga;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _wartosc;
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.Valrovia2021KurierUstawieniaWspolne _wspolne;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _zawartosc;

        /// <summary>
        /// Each assignment goes through a property and calls OnPropertyChanged, but no handler can
        /// be attached yet, so the null-conditional invoke does nothing. Starting with empty lists
        /// lets readers of a new instance enumerate them without a null check.
        /// </summary>
        public WfMagDoValroviaKurier2021Ustawienia()
        {
            NumerReferencyjny = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            Opis = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            TytulPobrania = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            Ubezpieczenie = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            Waga = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            Wartosc = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            Zawartosc = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
        }

        public bool CzyNadanieWPunkcie
        {
            get { return _czyNadanieWPunkcie; }
            set
            {
                // object.Equals on two boxed bools compares their values. Setting true over an
                // existing true returns here without notifying.
                if (Equals(_czyNadanieWPunkcie, value)) return;
                _czyNadanieWPunkcie = value;
                OnPropertyChanged(nameof(CzyNadanieWPunkcie));
            }
        }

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
                // object.Equals compares strings by content, so setting "A1" over an equal "A1" is
                // ignored. Going from null to an empty string counts as a change and notifies.
                if (Equals(_idPunktuNadania, value)) return;
                _idPunktuNadania = value;
                OnPropertyChanged(nameof(IdPunktuNadania));
            }
        }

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

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> NumerReferencyjny
        {
            get { return _numerReferencyjny; }
            set
            {
                if (Equals(_numerReferencyjny, value)) return;
                _numerReferencyjny = value;
                OnPropertyChanged(nameof(NumerReferencyjny));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> Opis
        {
            get { return _opis; }
            set
            {
                if (Equals(_opis, value)) return;
                _opis = value;
                OnPropertyChanged(nameof(Opis));
            }
        }

        public global::DorvaTor.WFMAG.MODEL.ATRYBUTY.WyborAtrybutuWfMagUstawienia PunktOdbioru
        {
            get { return _punktOdbioru; }
            set
            {
                // This skip depends on the Equals that WyborAtrybutuWfMagUstawienia defines.
                // Without an override, only assigning the very same instance returns early.
                if (Equals(_punktOdbioru, value)) return;
                _punktOdbioru = value;
                OnPropertyChanged(nameof(PunktOdbioru));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> TytulPobrania
        {
            get { return _tytulPobrania; }
            set
            {
                if (Equals(_tytulPobrania, value)) return;
                _tytulPobrania = value;
                OnPropertyChanged(nameof(TytulPobrania));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> Ubezpieczenie
        {
            get { return _ubezpieczenie; }
            set
            {
                if (Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                OnPropertyChanged(nameof(Ubezpieczenie));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> Waga
        {
            get { return _waga; }
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(nameof(Waga));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> Wartosc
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
                // As with PunktOdbioru, whether a replacement counts as unchanged depends on the
                // Equals of Valrovia2021KurierUstawieniaWspolne.
                if (Equals(_wspolne, value)) return;
                _wspolne = value;
                OnPropertyChanged(nameof(Wspolne));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> Zawartosc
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
        /// The name is held in a static field, so every instance reports the same name and
        /// GetNazwaPliku returns whatever the field holds at call time.
        /// </summary>
        public static string NAZWA_PLIKU = "wfmagdovalroviakurier2021ustawienia.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate behind the
        /// event. This keeps subscribers out of serializers that honour the attribute, so a
        /// deserialized instance starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The ?. reads the delegate once and skips the call when nobody listens. A handler removed
        /// concurrently therefore cannot null it between the check and the invoke.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
