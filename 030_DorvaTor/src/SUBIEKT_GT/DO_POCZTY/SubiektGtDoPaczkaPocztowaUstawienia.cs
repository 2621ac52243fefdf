/*
 * Holds the options for turning a Subiekt GT document into a postal parcel: a default size class,
 * the source of weight and declared value, service flags and how the description is composed.
 * Every setter stores a value and raises PropertyChanged only when the value actually differs, so
 * a bound view is notified once per real change. Odczytaj loads an instance through Serializacja
 * from a fixed file name in the MiejsceZapisu.Ustawienia location and falls back to a default
 * object. Zapisz writes the current state back to that same file.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
	/// <summary>
	/// Marks the type for runtime serialization; the event's delegate field is excluded further
	/// down so subscribed listeners are not stored with the settings.
	/// </summary>
	[System.Serializable]
    public class SubiektGtDoPaczkaPocztowaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Sets the starting state: size class GABARYT_A, with WstawiajWageZDokumentu and
        /// WstawWartoscDomyslna switched on. Every other flag is false, both decimals are 0 and
        /// StalyOpis is null. No handler can be attached yet, so the change events raised here
        /// reach nobody.
        /// </summary>
        public SubiektGtDoPaczkaPocztowaUstawienia()
        {
            DomyslnyGabaryt = GabarytType.GABARYT_A;

            WstawiajWageZDokumentu = true;
            WstawWartoscDomyslna = true;
        }
        
		/// <summary>
		/// Shared by Odczytaj and Zapisz so both address the same stored settings; renaming it
		/// makes Odczytaj look for a different file than the one saved before.
		/// </summary>
		private const string NAZWA_PLIKU = @"subiekt_gt_poczta_paczka_pocztowa_ustawienia.xml";

        #region PROPERTIES

        private GabarytType _domyslnyGabaryt;
        public GabarytType DomyslnyGabaryt
        {
            get
            {
                return this._domyslnyGabaryt;
            }

            set
            {
                if (this._domyslnyGabaryt == value)
                {
                    return;
                }
                this._domyslnyGabaryt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyGabaryt)));
            }
        }
        /// <summary>
        /// WstawiajWageZDokumentu, WstawiajWageDomyslna and NieWstawiajMasy read as alternative
        /// weight sources, but each setter changes only its own field. Nothing in this class keeps
        /// them exclusive, so whoever switches the choice clears the others.
        /// </summary>
        private bool _wstawiajWageZDokumentu;
        public bool WstawiajWageZDokumentu
        {
            get
            {
                return this._wstawiajWageZDokumentu;
            }

            set
            {
                if (this._wstawiajWageZDokumentu == value)
                {
                    return;
                }
                this._wstawiajWageZDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageZDokumentu)));
            }
        }
        private bool _wstawiajWageDomyslna;
        public bool WstawiajWageDomyslna
        {
            get
            {
                return this._wstawiajWageDomyslna;
            }

            set
            {
                if (this._wstawiajWageDomyslna == value)
                {
                    return;
                }
                this._wstawiajWageDomyslna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageDomyslna)));
            }
        }
        private decimal _wagaDomyslna;
        public decimal WagaDomyslna
        {
            get
            {
                return this._wagaDomyslna;
            }

            set
            {
                // decimal.Equals compares numeric value and ignores scale: with 2.5 stored,
                // assigning 2.50 returns here, raises no event and keeps 2.5.
                if (decimal.Equals(this._wagaDomyslna, value))
                {
                    return;
                }
                this._wagaDomyslna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaDomyslna)));
            }
        }
        private bool _nieWstawiajMasy;
        public bool NieWstawiajMasy
        {
            get
            {
                return this._nieWstawiajMasy;
            }

            set
            {
                if (this._nieWstawiajMasy == value)
                {
                    return;
                }
                this._nieWstawiajMasy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajMasy)));
            }
        }
        /// <summary>
        /// EgzemplarzBiblioteczny, PosteRestante and DlaOciemnialych are independent switches
        /// stored as given; none of them changes another.
        /// </summary>
        private bool _egzemplarzBiblioteczny;
        public bool EgzemplarzBiblioteczny
        {
            get
            {
                return this._egzemplarzBiblioteczny;
            }

            set
            {
                if (this._egzemplarzBiblioteczny == value)
                {
                    return;
                }
                this._egzemplarzBiblioteczny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EgzemplarzBiblioteczny)));
            }
        }
        private bool _posteRestante;
        public bool PosteRestante
        {
            get
            {
                return this._posteRestante;
            }

            set
            {
                if (this._posteRestante == value)
                {
                    return;
                }
                this._posteRestante = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PosteRestante)));
            }
        }
        private bool _dlaOciemnialych;
        public bool DlaOciemnialych
        {
            get
            {
                return this._dlaOciemnialych;
            }

            set
            {
                if (this._dlaOciemnialych == value)
                {
                    return;
                }
                this._dlaOciemnialych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DlaOciemnialych)));
            }
        }
        /// <summary>
        /// WstawWartoscZWartosci, WstawWartoscDomyslna and NieWstawiajWartosci mirror the weight
        /// trio for the declared value. Only the constructor picks a starting choice, and the
        /// setters do not clear the other two.
        /// </summary>
        private bool _wstawWartoscZWartosci;
        public bool WstawWartoscZWartosci
        {
            get
            {
                return this._wstawWartoscZWartosci;
            }

            set
            {
                if (this._wstawWartoscZWartosci == value)
                {
                    return;
                }
                this._wstawWartoscZWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawWartoscZWartosci)));
            }
        }
        private bool _wstawWartoscDomyslna;
        public bool WstawWartoscDomyslna
        {
            get
            {
                return this._wstawWartoscDomyslna;
            }

            set
            {
                if (this._wstawWartoscDomyslna == value)
                {
                    return;
                }
                this._wstawWartoscDomyslna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawWartoscDomyslna)));
            }
        }
        private decimal _wartoscDomyslna;
        public decimal WartoscDomyslna
        {
            get
            {
                return this._wartoscDomyslna;
            }

            set
            {
                if (decimal.Equals(this._wartoscDomyslna, value))
                {
                    return;
                }
                this._wartoscDomyslna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscDomyslna)));
            }
        }
        private bool _nieWstawiajWartosci;
        public bool NieWstawiajWartosci
        {
            get
            {
                return this._nieWstawiajWartosci;
            }

            set
            {
                if (this._nieWstawiajWartosci == value)
                {
                    return;
                }
                this._nieWstawiajWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajWartosci)));
            }
        }
        /// <summary>
        /// Starts as null; the ordinal comparison treats null as equal to null and "Ab" as
        /// different from "ab", so a change of letter case alone raises the event.
        /// </summary>
        private string _stalyOpis;
        public string StalyOpis
        {
            get
            {
                return this._stalyOpis;
            }

            set
            {
                if (string.Equals(this._stalyOpis, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this._stalyOpis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpis)));
            }
        }
        /// <summary>
        /// The four WstawNumer flags are independent booleans, so any combination, including all or
        /// none, can be stored.
        /// </summary>
        private bool _wstawNumerDokumentuDoOpisu;
        public bool WstawNumerDokumentuDoOpisu
        {
            get
            {
                return this._wstawNumerDokumentuDoOpisu;
            }

            set
            {
                if (this._wstawNumerDokumentuDoOpisu == value)
                {
                    return;
                }
                this._wstawNumerDokumentuDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawNumerDokumentuDoOpisu)));
            }
        }
        private  bool _wstawNumerZrodlowyDoOpisu;
        public bool WstawNumerZrodlowyDoOpisu
        {
            get
            {
                return this._wstawNumerZrodlowyDoOpisu;
            }

            set
            {
                if (this._wstawNumerZrodlowyDoOpisu == value)
                {
                    return;
                }
                this._wstawNumerZrodlowyDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawNumerZrodlowyDoOpisu)));
            }
        }
        private bool _wstawNumerDokumentuKoncowego;
        public bool WstawNumerDokumentuKoncowego
        {
            get
            {
                return this._wstawNumerDokumentuKoncowego;
            }

            set
            {
                if (this._wstawNumerDokumentuKoncowego == value)
                {
                    return;
                }
                this._wstawNumerDokumentuKoncowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawNumerDokumentuKoncowego)));
            }
        }
        private bool _wstawNumerOryginaluDoOpisu;
        public bool WstawNumerOryginaluDoOpisu
        {
            get
            {
                return this._wstawNumerOryginaluDoOpisu;
            }

            set
            {
                if (this._wstawNumerOryginaluDoOpisu == value)
                {
                    return;
                }
                this._wstawNumerOryginaluDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawNumerOryginaluDoOpisu)));
            }
        }
        #endregion

        /// <summary>
        /// Whenever the deserialization result is null, a new object with the constructor defaults
        /// is returned, so callers never get null from this method. The returned object is not
        /// written back until Zapisz is called.
        /// </summary>
        public static SubiektGtDoPaczkaPocztowaUstawienia Odczytaj()
        {
            var result = Serializacja.DeSerializeObject<SubiektGtDoPaczkaPocztowaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            return result ?? (new SubiektGtDoPaczkaPocztowaUstawienia());
        }

        /// <summary>
        /// Writes this instance to the file Odczytaj reads; no setter saves anything, so changes
        /// stay in memory only until this is called.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

		/// <summary>
		/// The field: target applies the attribute to the compiler-generated delegate behind the
		/// event, so serializers that honour NonSerialized skip the subscribed handlers.
		/// </summary>
		[field:System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate into a local first, so a handler removed on another thread between
        /// the check and the call cannot cause a NullReferenceException. Handlers run synchronously
        /// inside the setter.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, eventArgs);
        }
    }
}
