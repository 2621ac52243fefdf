namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Ustawienia przewoźnika TBA
    /// </summary>
    [Serializable()]
    public class UstawieniaTba : INotifyPropertyChanged
    {
        /// <summary>
        /// Nazwa pliku ustawień
        /// </summary>
        private const string NAZWA_PLIKU = "tba_ustawienia.xml";

        /// <summary>
        /// Klucz api
        /// </summary>
        private string kluczApi;

        /// <summary>
        /// Numer kuriera
        /// </summary>
        private string numerKuriera;

        /// <summary>
        /// Ustawienia do wydruku DPP oraz etykiet
        /// </summary>
        private UstawieniaWydrukuTba ustawieniaWydruku;

        /// <summary>
        /// Dane nadawcy z listu przewozowego
        /// </summary>
        private DaneNadawcyTba daneNadawcy;

        /// <summary>
        /// Initializes a new instance of the <see cref="UstawieniaTba"/> class.
        /// </summary>
        public UstawieniaTba()
        {
            // These nested objects are never null on a fresh instance. Odczytaj relies on this
            // when it falls back to a new UstawieniaTba.
            this.UstawieniaWydruku = new UstawieniaWydrukuTba();
            this.DaneNadawcy = new DaneNadawcyTba();
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Właściwości
        /// <summary>
        /// Gets or sets  Klucz api
        /// <see cref="kluczApi"/>
        /// Klucz api
        /// </summary>
        public string KluczApi
        {
            get
            {
                return this.kluczApi;
            }

            set
            {
                // Ordinal comparison: a key differing only in letter case counts as a change and
                // raises the event.
                if (string.Equals(this.kluczApi, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.kluczApi = value;
                this.OnPropertyChanged(ArgumentyZmian.KluczApi);
            }
        }

        /// <summary>
        /// Gets or sets  Numer kuriera
        /// <see cref="numerKuriera"/>
        /// Numer kuriera
        /// </summary>
        public string NumerKuriera
        {
            get
            {
                return this.numerKuriera;
            }

            set
            {
                if (string.Equals(this.numerKuriera, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerKuriera = value;
                this.OnPropertyChanged(ArgumentyZmian.NumerKuriera);
            }
        }

        /// <summary>
        /// Gets or sets  Ustawienia do wydruku DPP oraz etykiet
        /// <see cref="ustawieniaWydruku"/>
        /// Ustawienia do wydruku DPP oraz etykiet
        /// </summary>
        public UstawieniaWydrukuTba UstawieniaWydruku
        {
            get
            {
                return this.ustawieniaWydruku;
            }

            set
            {
                if (object.Equals(this.ustawieniaWydruku, value))
                {
                    return;
                }

                this.ustawieniaWydruku = value;
                this.OnPropertyChanged(ArgumentyZmian.UstawieniaWydruku);
            }
        }

        /// <summary>
        /// Gets or sets  Dane nadawcy na liście przewozowym listu przewozowego
        /// <see cref="daneNadawcy"/>
        /// Dane nadawcy na liście przewozowym
        /// listu przewozowego
        /// </summary>
        public DaneNadawcyTba DaneNadawcy
        {
            get
            {
                return this.daneNadawcy;
            }

            set
            {
                if (object.Equals(this.daneNadawcy, value))
                {
                    return;
                }

                this.daneNadawcy = value;
                this.OnPropertyChanged(ArgumentyZmian.DaneNadawcy);
            }
        }
        #endregion
        /// <summary>
        /// Odczytuje ustawienia
        /// </summary>
        /// <returns></returns>
        public static UstawieniaTba Odczytaj()
        {
            // When deserialization yields null, defaults are used instead. Callers always get an
            // instance and never need a null check.
            var ustawienia = Serializacja.DeSerializeObject<UstawieniaTba>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);

            if (ustawienia == null)
            {
                ustawienia = new UstawieniaTba();
            }

            return ustawienia;
        }

        /// <summary>
        /// Zapisuje ustawienia
        /// </summary>
        public void Zapisz()
        {
            // Save writes to the same file name and location that Odczytaj reads. Renaming
            // NAZWA_PLIKU would leave previously saved settings unread.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Metoda onPropertyChanged.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the handler list changing between the check and the
            // call. The event starts out null after deserialization.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
