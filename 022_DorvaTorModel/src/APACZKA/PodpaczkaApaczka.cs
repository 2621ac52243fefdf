/*
 * Holds one sub-package of a shipping list as a serializable object that tells listeners when a
 * property changes. Each setter compares the new value with the stored one, stores it only when it
 * differs, and then raises PropertyChanged with the property's name. Konwertuj builds an instance
 * from a DataRow through an object initializer. Its setters run before anyone can subscribe, so
 * conversion raises no events. The event's backing field is excluded from serialization, so
 * subscribers are not carried along, and a deserialized object has no handlers until new ones
 * attach.
 */
using System;
using System.ComponentModel;
using System.Data;
using DorvaTor.Model.APACZKA.ENUMS;

namespace DorvaTor.Model.APACZKA
{
    /// <summary>
    /// Serialization takes every private field below. The event is the only member kept out,
    /// through its field-targeted NonSerialized attribute.
    /// </summary>
    [Serializable]
    public class PodpaczkaApaczka : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// low level reference for property Id
        /// </summary>
        private int _id;

        /// <summary>
        /// low level reference for property IdListu
        /// </summary>
        private int _idListu;

        /// <summary>
        /// low level reference for property NumerPodpaczki
        /// </summary>
        private string _numerPodpaczki;

        /// <summary>
        /// low level reference for property Dlugosc
        /// </summary>
        private decimal _dlugosc;

        /// <summary>
        /// low level reference for property Szerokosc
        /// </summary>
        private decimal _szerokosc;

        /// <summary>
        /// low level reference for property Wysokosc
        /// </summary>
        private decimal _wysokosc;

        /// <summary>
        /// low level reference for property Waga
        /// </summary>
        private decimal _waga;

        /// <summary>
        /// low level reference for property Wartosc
        /// </summary>
        private decimal _wartosc;

        /// <summary>
        /// low level reference for property CzyNietypowa
        /// </summary>
        private bool _czyNietypowa;

        /// <summary>
        /// low level reference for property CzyDuzaPaczka
        /// </summary>
        private bool _czyDuzaPaczka;

        /// <summary>
        /// low level reference for property Typ
        /// </summary>
        private TypPaczkiApaczka _typ;

        /// <summary>
        /// low level reference for property IdHistorii
        /// </summary>
        private long _idHistorii;
        #endregion

        #region Properties Definition

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                // Assigning the value already held returns early, so listeners only ever see real
                // changes.
                if (this._id == value)
                {
                    return;
                }
                this._id = value;
                // The event is raised after the field is stored, so a handler that reads Id gets
                // the new value. If a handler throws, the exception leaves the setter with the
                // field already changed.
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }

        /// <summary>
        /// ID listu
        /// </summary>
        public int IdListu
        {
            get
            {
                return this._idListu;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                if (this._idListu == value)
                {
                    return;
                }
                this._idListu = value;
                // The string passed here must match the property name exactly, because listeners
                // match on it. Renaming the property means updating this literal too.
                instance.OnPropertyChanged(new PropertyChangedEventArgs("IdListu"));
            }
        }

        /// <summary>
        /// wygenerowany przez API numer podpaczki
        /// </summary>
        public string NumerPodpaczki
        {
            get
            {
                return this._numerPodpaczki;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                // Ordinal comparison is case-sensitive and treats two nulls as equal. So "ab"
                // replaced by "AB" raises the event, while null replaced by null does not.
                if (string.Equals(this._numerPodpaczki, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._numerPodpaczki = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("NumerPodpaczki"));
            }
        }

        /// <summary>
        /// Dlugosc podpaczki
        /// </summary>
        public decimal Dlugosc
        {
            get
            {
                return this._dlugosc;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                // decimal.Equals compares numerically. Setting 1.00m when 1.0m is stored counts as
                // no change: nothing is raised and the old scale is kept.
                if (decimal.Equals(this._dlugosc, value))
                {
                    return;
                }
                this._dlugosc = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Dlugosc"));
            }
        }

        /// <summary>
        /// szerokosc podpaczki
        /// </summary>
        public decimal Szerokosc
        {
            get
            {
                return this._szerokosc;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                if (decimal.Equals(this._szerokosc, value))
                {
                    return;
                }
                this._szerokosc = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Szerokosc"));
            }
        }

        /// <summary>
        /// wysokosc podpaczki
        /// </summary>
        public decimal Wysokosc
        {
            get
            {
                return this._wysokosc;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                if (decimal.Equals(this._wysokosc, value))
                {
                    return;
                }
                this._wysokosc = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Wysokosc"));
            }
        }

        /// <summary>
        /// waga podpaczki
        /// </summary>
        public decimal Waga
        {
            get
            {
                return this._waga;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                if (decimal.Equals(this._waga, value))
                {
                    return;
                }
                this._waga = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Waga"));
            }
        }

        /// <summary>
        /// WArtosc przesylki
        /// </summary>
        public decimal Wartosc
        {
            get
            {
                return this._wartosc;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                if (decimal.Equals(this._wartosc, value))
                {
                    return;
                }
                this._wartosc = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Wartosc"));
            }
        }

        /// <summary>
        /// true jest nietypowa
        /// </summary>
        public bool CzyNietypowa
        {
            get
            {
                return this._czyNietypowa;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                // Plain bool comparison, so only a real flip between true and false raises
                // CzyNietypowa.
                if (this._czyNietypowa == value)
                {
                    return;
                }
                this._czyNietypowa = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("CzyNietypowa"));
            }
        }

        /// <summary>
        /// true duza
        /// </summary>
        public bool CzyDuzaPaczka
        {
            get
            {
                return this._czyDuzaPaczka;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                if (this._czyDuzaPaczka == value)
                {
                    return;
                }
                this._czyDuzaPaczka = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("CzyDuzaPaczka"));
            }
        }

        /// <summary>
        /// typ paczki valrelio na ENUM TypPaczkiApaczka
        /// </summary>
        public TypPaczkiApaczka Typ
        {
            get
            {
                return this._typ;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                // Enums compare by their underlying int. Any int cast to TypPaczkiApaczka is
                // accepted here, including values with no named member.
                if (this._typ == value)
                {
                    return;
                }
                this._typ = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Typ"));
            }
        }

        /// <summary>
        /// ID rekordu bazy zawierajacyego dane o wyslanej podpaczce
        /// </summary>
        public long IdHistorii
        {
            get
            {
                return this._idHistorii;
            }
            set
            {
                PodpaczkaApaczka instance = this;
                if (this._idHistorii == value)
                {
                    return;
                }
                this._idHistorii = value;
                // Konwertuj never assigns IdHistorii, so it stays 0 unless set later.
                instance.OnPropertyChanged(new PropertyChangedEventArgs("IdHistorii"));
            }
        }
        #endregion

        #region Events Definition

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its default: zero numbers, false flags, a null NumerPodpaczki, and
        /// Typ equal to 0. Since the enum's named members start at 1, 0 matches none of them.
        /// </summary>
        public PodpaczkaApaczka() { }
        #endregion

        #region Konwersja

        /// <summary>
        /// Reads each value by column name, so a missing column throws. ID, ID_LIST and TYP go
        /// through Convert.ToInt32, which throws on DBNull. NUMER_PP becomes its ToString text, so
        /// DBNull gives an empty string. WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC and WARTOSC fall back
        /// to zero on DBNull. Each flag is true only when the column's text is exactly "1"; "0",
        /// "2" or DBNull give false. TYP is cast without checking, so a stored 9 gives an unnamed
        /// enum value rather than an error.
        /// </summary>
        public static PodpaczkaApaczka Konwertuj(DataRow dr) => new PodpaczkaApaczka
        {
            Id = Convert.ToInt32(dr["ID"]),
            IdListu = Convert.ToInt32(dr["ID_LIST"]),
            NumerPodpaczki = dr["NUMER_PP"].ToString(),
            Waga = dr["WAGA"] != DBNull.Value ? Convert.ToDecimal(dr["WAGA"]) : Decimal.Zero,
            Dlugosc = dr["DLUGOSC"] != DBNull.Value ? Convert.ToDecimal(dr["DLUGOSC"]) : Decimal.Zero,
            Szerokosc = dr["SZEROKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["SZEROKOSC"]) : Decimal.Zero,
            Wysokosc = dr["WYSOKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["WYSOKOSC"]) : Decimal.Zero,
            CzyDuzaPaczka = dr["CZY_DUZA"].ToString() == "1",
            CzyNietypowa = dr["CZY_NIETYPOWA"].ToString() == "1",
            Typ = (TypPaczkiApaczka)Convert.ToInt32(dr["TYP"]),
            Wartosc = dr["WARTOSC"] != DBNull.Value ? Convert.ToDecimal(dr["WARTOSC"]) : Decimal.Zero,
        };
        #endregion

        #region Raise event methods

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.
        /// </param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the field is null and nothing is called. This is always the case
            // during Konwertuj and right after deserialization.
            if (this.PropertyChanged != null)
            {
                // Handlers run synchronously, in subscription order, on the thread that called the
                // setter. The sender is this instance.
                this.PropertyChanged(this, eventArgs);
            }
        }
        #endregion

    }
}
