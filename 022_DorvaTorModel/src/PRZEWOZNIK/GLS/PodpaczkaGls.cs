using System;
using System.ComponentModel;
using System.Data;
using DorvaTor.ModelSTD.COMMON;

// ReSharper disable once CheckNamespace
// ReSharper disable ExplicitCallerInfoArgument
// ReSharper disable VirtualMemberCallInConstructor
namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    /// <summary>
    /// GLS: Pakiecik
    /// </summary>
    /// <inheritdoc />
    [Serializable]
    public class PodpaczkaGls : INotifyPropertyChanged
    {
        /// <summary>
        /// Obszar ogólny, WAX:Kolejność Paczki
        /// </summary>
        private int _id;

        /// <summary>
        /// Obszar ogólny: Numer listu nadrzędnego
        /// </summary>
        private int _idListu;

        /// <summary>
        /// Wartość IdHistoriiNadan
        /// </summary>
        private long _idHistorii;

        /// <summary>
        /// Obszar Ogólny: WAX:Referencja
        /// </summary>
        private string _referencja;

        /// <summary>
        /// Obszar ogólny, WAX:Miara paczki
        /// </summary>
        private decimal _waga;

        /// <summary>
        /// Obszar ogólny, WAX:Numer śledzenia
        /// </summary>
        private string _numer;

        /// <summary>
        /// Initializes a new instance of the <see cref="PodpaczkaGls"/> class.
        /// </summary>
        public PodpaczkaGls()
        {
        }

        /// <summary>
        /// Przygotowuje obiekt na podstawie rekodu bazy danych
        /// </summary>
        /// <param name="dr">The dr.</param>
        public PodpaczkaGls(DataRow dr)
        {
            // ID, LIST_ID and WAGA must be non-null in the row, because Convert throws
            // InvalidCastException on DBNull. NUMER_PP and REFERENCJA become an empty string when
            // NULL. The setters raise PropertyChanged, but no handler can be attached yet, so
            // nothing is notified.
            this.Id = Convert.ToInt32(dr["ID"]);
            this.IdListu = Convert.ToInt32(dr["LIST_ID"]);
            this.Numer = dr["NUMER_PP"].ToString();
            this.Waga = Convert.ToDecimal(dr["WAGA"]);
            // IdHistorii is not read from the row, so it stays 0 after this constructor.
            this.Referencja = dr["REFERENCJA"].ToString();
        }

        /// <summary>
        /// Zdarzenie zmiany wartości właściwości.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        // ReSharper disable once IdentifierTypo
        /// <summary>
        /// Gets or sets the identyfikator
        /// </summary>
        /// <value>
        /// The identyfikator.
        /// </value>
        public int Id
        {
            get
            {
                return this._id;
            }

            set
            {
                if (this._id == value)
                {
                    return;
                }

                this._id = value;
                this.OnPropertyChanged(ArgumentyZmian.Id);
            }
        }

        /// <summary>
        /// Gets or sets the identyfikator listu nadrzednego.
        /// </summary>
        /// <value>
        /// The identyfikator listu nadrzednego.
        /// </value>
        public int IdListu
        {
            get
            {
                return this._idListu;
            }

            set
            {
                if (this._idListu == value)
                {
                    return;
                }

                this._idListu = value;
                this.OnPropertyChanged(ArgumentyZmian.IdListu);
            }
        }

        /// <summary>
        /// Identyfikator podpaczki w bazie historii
        /// </summary>
        public long IdHistorii
        {
            get
            {
                return this._idHistorii;
            }
            set
            {
                // ListGls.ZapiszIdPodpaczek sets this by parcel position, and ListGls writes it to
                // ID_LIST_PACZKA.
                if (this._idHistorii == value)
                {
                    return;
                }
                this._idHistorii = value;
                this.OnPropertyChanged(ArgumentyZmian.IdHistorii);
            }
        }

        /// <summary>
        /// Gets or sets the referencja.
        /// </summary>
        /// <value>
        /// The referencja.
        /// </value>
        public string Referencja
        {
            get
            {
                return this._referencja;
            }

            set
            {
                // The comparison is ordinal, so a case-only change still raises PropertyChanged,
                // while setting the same text or null over null does not.
                if (string.Equals(this._referencja, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._referencja = value;
                this.OnPropertyChanged(ArgumentyZmian.Referencja);
            }
        }

        /// <summary>
        /// Gets or sets the waga.
        /// </summary>
        /// <value>
        /// The waga.
        /// </value>
        public decimal Waga
        {
            get
            {
                return this._waga;
            }

            set
            {
                // Decimal equality ignores scale: changing 1.0 to 1.00 counts as no change, raises
                // nothing and keeps the old scale.
                if (this._waga == value)
                {
                    return;
                }

                this._waga = value;
                this.OnPropertyChanged(ArgumentyZmian.Waga);
            }
        }

        /// <summary>
        /// Gets or sets the numer.
        /// </summary>
        /// <value>
        /// The numer.
        /// </value>
        public string Numer
        {
            get
            {
                return this._numer;
            }

            set
            {
                if (string.Equals(this._numer, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._numer = value;
                this.OnPropertyChanged(ArgumentyZmian.Numer);
            }
        }

        /// <summary>
        /// Powiadamia o zmianie wartości właściwości.
        /// </summary>
        /// <param name="eventArgs">Argumenty zdarzenia.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against a handler being removed between the null check and the
            // call. The field is not serialized, so after deserialization it is null until a
            // handler subscribes again.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, eventArgs);
            }
        }
    }
}
