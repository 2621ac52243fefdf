/*
 * Groups, for each shipment field, the list of document attributes the converter reads. It also
 * holds the pickup-point selection, the common courier settings, a bank account override and the
 * posting-point choice. The constructor creates every list and object, so a fresh instance has no
 * null members. GetNazwaPliku reports the storage file name required by
 * IUstawienieZapisywalneDoPliku.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
	/// <summary>
	/// Settings for the courier conversion, read by SubiektGtDoValrovia2021Konwerter. Setters notify
	/// only when the value changes.
	/// </summary>
	[Serializable]
	public class SubiektGtDoValrovia2021Ustawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// A public static field rather than a const, so GetNazwaPliku returns whatever it holds at
        /// call time; reassigning it redirects every instance to another file.
        /// </summary>
        public static string NAZWA_PLIKU = @"subiekt_gt_poczta_valrovia2021_ustawienia.xml";

        /// <summary>
        /// A fresh instance therefore passes non-null lists and objects to the converter, although
        /// a setter can still replace any of them with null later.
        /// </summary>
        public SubiektGtDoValrovia2021Ustawienia()
        {
            Waga = new List<AtrybutSubiektGtBase>();
            Zawartosc = new List<AtrybutSubiektGtBase>();
            Opis = new List<AtrybutSubiektGtBase>();
            NumerReferencyjny = new List<AtrybutSubiektGtBase>();
            TytulPobrania = new List<AtrybutSubiektGtBase>();
            Wartosc = new List<AtrybutSubiektGtBase>();
            Ubezpieczenie = new List<AtrybutSubiektGtBase>();

            PunktOdbioru = new WyborAtrybutuSubiektGtUstawienia();
            Wspolne = new Valrovia2021KurierUstawieniaWspolne();
        }

        /// <summary>
        /// Copied unchanged into the shipment's Format by the converter.
        /// </summary>
        private FormatValrovia2021Type _format;
        public FormatValrovia2021Type Format
        {
            get
            {
                return this._format;
            }

            set
            {
                if (this._format == value)
                {
                    return;
                }
                this._format = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Format)));
            }
        }

        private List<AtrybutSubiektGtBase> _waga;
        public List<AtrybutSubiektGtBase> Waga
        {
            get
            {
                return this._waga;
            }

            set
            {
                // object.Equals on two lists compares references, so only assigning a different
                // list raises the event. Add, Remove or Clear on the current list change the
                // settings without any notification, and the same holds for every list property
                // below.
                if (object.Equals(this._waga, value))
                {
                    return;
                }
                this._waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }
        private List<AtrybutSubiektGtBase> _zawartosc;
        public List<AtrybutSubiektGtBase> Zawartosc
        {
            get
            {
                return this._zawartosc;
            }

            set
            {
                if (object.Equals(this._zawartosc, value))
                {
                    return;
                }
                this._zawartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zawartosc)));
            }
        }
        private List<AtrybutSubiektGtBase> _opis;
        public List<AtrybutSubiektGtBase> Opis
        {
            get
            {
                return this._opis;
            }

            set
            {
                if (object.Equals(this._opis, value))
                {
                    return;
                }
                this._opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }
        private List<AtrybutSubiektGtBase> _numerReferencyjny;
        public List<AtrybutSubiektGtBase> NumerReferencyjny
        {
            get
            {
                return this._numerReferencyjny;
            }

            set
            {
                if (object.Equals(this._numerReferencyjny, value))
                {
                    return;
                }
                this._numerReferencyjny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerReferencyjny)));
            }
        }
        private  List<AtrybutSubiektGtBase> _tytulPobrania;
        public List<AtrybutSubiektGtBase> TytulPobrania
        {
            get
            {
                return this._tytulPobrania;
            }

            set
            {
                if (object.Equals(this._tytulPobrania, value))
                {
                    return;
                }
                this._tytulPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TytulPobrania)));
            }
        }
        private  List<AtrybutSubiektGtBase> _ubezpieczenie;
        public List<AtrybutSubiektGtBase> Ubezpieczenie
        {
            get
            {
                return this._ubezpieczenie;
            }

            set
            {
                if (object.Equals(this._ubezpieczenie, value))
                {
                    return;
                }
                this._ubezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
            }
        }
        private  List<AtrybutSubiektGtBase> _wartosc;
        public List<AtrybutSubiektGtBase> Wartosc
        {
            get
            {
                return this._wartosc;
            }

            set
            {
                if (object.Equals(this._wartosc, value))
                {
                    return;
                }
                this._wartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc)));
            }
        }

        /// <summary>
        /// The converter passes this to CzyWarunekSpelniony, and only when that call reports the
        /// condition as met does it look up a pickup point and attach it.
        /// </summary>
        private  WyborAtrybutuSubiektGtUstawienia _punktOdbioru;
        public WyborAtrybutuSubiektGtUstawienia PunktOdbioru
        {
            get
            {
                return this._punktOdbioru;
            }

            set
            {
                // object.Equals uses the type's own Equals override if it has one and reference
                // equality otherwise, so editing the held object in place raises no event here.
                if (object.Equals(this._punktOdbioru, value))
                {
                    return;
                }
                this._punktOdbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioru)));
            }
        }

        /// <summary>
        /// Applied to every shipment before the per-field values, which can overwrite what it sets.
        /// </summary>
        private  Valrovia2021KurierUstawieniaWspolne _wspolne;
        public Valrovia2021KurierUstawieniaWspolne Wspolne
        {
            get
            {
                return this._wspolne;
            }

            set
            {
                if (object.Equals(this._wspolne, value))
                {
                    return;
                }
                this._wspolne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wspolne)));
            }
        }

        /// <summary>
        /// When null, empty or whitespace, the converter takes the account number from the
        /// KontoPocztyPolskiej passed to it; any other text is used exactly as given.
        /// </summary>
        private string _numerKonta;
        public string NumerKonta
        {
            get
            {
                return this._numerKonta;
            }

            set
            {
                if (string.Equals(this._numerKonta, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this._numerKonta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKonta)));
            }
        }

        /// <summary>
        /// When true, the converter requires IdPunktuNadania to be above 0. With the default 0, it
        /// throws instead of converting.
        /// </summary>
        private bool _czyNadanieWPunkcie;

        public bool CzyNadanieWPunkcie
        {
            get
            {
                return this._czyNadanieWPunkcie;
            }

            set
            {
                if (this._czyNadanieWPunkcie == value)
                {
                    return;
                }
                this._czyNadanieWPunkcie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyNadanieWPunkcie)));
            }
        }
        /// <summary>
        /// Used only while CzyNadanieWPunkcie is true; otherwise any stored value, including 0 or a
        /// negative one, is ignored by the converter.
        /// </summary>
        private int _idPunktuNadania;
        public int IdPunktuNadania
        {
            get
            {
                return this._idPunktuNadania;
            }

            set
            {
                if (this._idPunktuNadania == value)
                {
                    return;
                }
                this._idPunktuNadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPunktuNadania)));
            }
        }

        /// <summary>
        /// Returns the static NAZWA_PLIKU, so every instance reports the same file.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

		/// <summary>
		/// Keeps the event's delegate field, and with it the subscribed handlers, out of
		/// serializers that honour NonSerialized.
		/// </summary>
		[field:System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the event into a local before invoking it, so a concurrent removal of the last
        /// handler after the null check cannot cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, eventArgs);
        }
    }
}
