/*
 * Holds the user's options for exporting orders as postal parcels and stores them in their own
 * settings file. Every property raises PropertyChanged only on a real change, so a settings view
 * can bind to it directly. ZlecenieDoPaczkaPocztowa.Konwertuj reads these values; Odczytaj and
 * Zapisz load and save the whole object through Serializacja under the settings location,
 * independently of the other exporters' settings.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    [Serializable]
    public class ZlecenieDoPaczkaPocztowaUstawienia : INotifyPropertyChanged
    {
        private const string NAZWA_PLIKU = @"zlecenia_paczka_pocztowa.xml";

        /// <summary>
        /// New instances default to size A, priority category, mass taken from the positions and
        /// both order numbers in the description; value options start off.
        /// </summary>
        public ZlecenieDoPaczkaPocztowaUstawienia()
        {
            this.DomyslnyGabaryt = GabarytType.GABARYT_A;
            this.WstawiajWageZPozycji = true;
            this.DomyslnaKategoria = KategoriaType.PRIORYTETOWA;
            this.WstawNrPelnyDoOpisu = true;
            this.WstawNrZewnetrznyDoOpisu = true;
        }



        private GabarytType _DomyslnyGabaryt;

        public GabarytType DomyslnyGabaryt
        {
            get { return _DomyslnyGabaryt; }
            set
            {
                // Enum values compare by value here, so assigning the same size again raises no
                // event.
                if (_DomyslnyGabaryt == value)
                    return;

                _DomyslnyGabaryt = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("DomyslnyGabaryt"));
            }
        }


        private KategoriaType _DomyslnaKategoria;

        public KategoriaType DomyslnaKategoria
        {
            get { return _DomyslnaKategoria; }
            set
            {
                if (_DomyslnaKategoria == value)
                    return;

                _DomyslnaKategoria = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("DomyslnaKategoria"));
            }
        }


        private bool _WstawiajWageZPozycji;

        /// <summary>
        /// In the exporter this option takes precedence: when it is on, WstawiajWageDomyslna and
        /// WagaDomyslna are ignored.
        /// </summary>
        public bool WstawiajWageZPozycji
        {
            get { return _WstawiajWageZPozycji; }
            set
            {
                if (_WstawiajWageZPozycji == value)
                    return;

                _WstawiajWageZPozycji = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WstawiajWageZPozycji"));
            }
        }

        private bool _WstawiajWageDomyslna;

        /// <summary>
        /// This option is consulted only when WstawiajWageZPozycji is false; with both options off,
        /// the exported mass is unspecified and set to 0.
        /// </summary>
        public bool WstawiajWageDomyslna
        {
            get { return _WstawiajWageDomyslna; }
            set
            {
                if (_WstawiajWageDomyslna == value)
                    return;

                _WstawiajWageDomyslna = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WstawiajWageDomyslna"));
            }
        }

        private decimal _WagaDomyslna;

        /// <summary>
        /// The exporter multiplies this value by 1000 and truncates it, so 0.75 becomes 750; any
        /// fraction finer than a thousandth is lost.
        /// </summary>
        public decimal WagaDomyslna
        {
            get { return _WagaDomyslna; }
            set
            {
                if (_WagaDomyslna == value)
                    return;

                _WagaDomyslna = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WagaDomyslna"));
            }
        }


        private bool _NieWstawiajMasy;

        public bool NieWstawiajMasy
        {
            get { return _NieWstawiajMasy; }
            set
            {
                if (_NieWstawiajMasy == value)
                    return;

                _NieWstawiajMasy = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("NieWstawiajMasy"));
            }
        }



        private bool _EgzemplarzBiblioteczny;

        /// <summary>
        /// This flag, like PosteRestante and DlaOciemnialych below, is copied into the parcel
        /// unchanged without any further logic.
        /// </summary>
        public bool EgzemplarzBiblioteczny
        {
            get { return _EgzemplarzBiblioteczny; }
            set
            {
                if (_EgzemplarzBiblioteczny == value)
                    return;

                _EgzemplarzBiblioteczny = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("EgzemplarzBiblioteczny"));
            }
        }


        private bool _PosteRestante;

        public bool PosteRestante
        {
            get { return _PosteRestante; }
            set
            {
                if (_PosteRestante == value)
                    return;

                _PosteRestante = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("PosteRestante"));
            }
        }


        private bool _DlaOciemnialych;

        public bool DlaOciemnialych
        {
            get { return _DlaOciemnialych; }
            set
            {
                if (_DlaOciemnialych == value)
                    return;

                _DlaOciemnialych = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("DlaOciemnialych"));
            }
        }

        private bool _WstawWartoscZWartosci;

        /// <summary>
        /// When this option is on, the declared value is the sum of the positions' net prices, and
        /// the default value is ignored.
        /// </summary>
        public bool WstawWartoscZWartosci
        {
            get { return _WstawWartoscZWartosci; }
            set
            {
                if (_WstawWartoscZWartosci == value)
                    return;

                _WstawWartoscZWartosci = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WstawWartoscZWartosci"));
            }
        }


        private bool _WstawWartoscDomyslna;

        /// <summary>
        /// This option is used only when WstawWartoscZWartosci is false; with both options off, the
        /// exported value is 0.
        /// </summary>
        public bool WstawWartoscDomyslna
        {
            get { return _WstawWartoscDomyslna; }
            set
            {
                if (_WstawWartoscDomyslna == value)
                    return;

                _WstawWartoscDomyslna = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WstawWartoscDomyslna"));
            }
        }

        private decimal _WartoscDomyslna;

        /// <summary>
        /// The exporter scales this value by 100 and truncates it, so 49.999 becomes 4999.
        /// </summary>
        public decimal WartoscDomyslna
        {
            get { return _WartoscDomyslna; }
            set
            {
                if (_WartoscDomyslna == value)
                    return;

                _WartoscDomyslna = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WartoscDomyslna"));
            }
        }


        private bool _NieWstawiajWartosci;

        public bool NieWstawiajWartosci
        {
            get { return _NieWstawiajWartosci; }
            set
            {
                if (_NieWstawiajWartosci == value)
                    return;

                _NieWstawiajWartosci = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("NieWstawiajWartosci"));
            }
        }


        private string _StalyOpis;

        /// <summary>
        /// A null or whitespace-only value is left out of the description rather than being added
        /// as an empty segment.
        /// </summary>
        public string StalyOpis
        {
            get { return _StalyOpis; }
            set
            {
                // The comparison is ordinal, so a change of letter case alone still counts as a
                // change and raises the event.
                if (String.Equals(_StalyOpis, value, StringComparison.Ordinal))
                    return;

                _StalyOpis = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("StalyOpis"));
            }
        }


        private bool _WstawNrPelnyDoOpisu;

        /// <summary>
        /// Turning both number flags off and leaving StalyOpis blank hands an empty list to the
        /// joiner.
        /// </summary>
        public bool WstawNrPelnyDoOpisu
        {
            get { return _WstawNrPelnyDoOpisu; }
            set
            {
                if (_WstawNrPelnyDoOpisu == value)
                    return;

                _WstawNrPelnyDoOpisu = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WstawNrPelnyDoOpisu"));
            }
        }


        private bool _WstawNrZewnetrznyDoOpisu;

        public bool WstawNrZewnetrznyDoOpisu
        {
            get { return _WstawNrZewnetrznyDoOpisu; }
            set
            {
                if (_WstawNrZewnetrznyDoOpisu == value)
                    return;

                _WstawNrZewnetrznyDoOpisu = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("WstawNrZewnetrznyDoOpisu"));
            }
        }

        public static ZlecenieDoPaczkaPocztowaUstawienia Odczytaj()
        {
            // A null result from deserialization is replaced by a fresh instance, so constructor
            // defaults apply when nothing usable has been saved.
            return Serializacja.DeSerializeObject<ZlecenieDoPaczkaPocztowaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new ZlecenieDoPaczkaPocztowaUstawienia();
        }
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The handlers attached to PropertyChanged are not part of the saved settings.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the handler list changing between the null check and
            // the invocation.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }


    }
}
