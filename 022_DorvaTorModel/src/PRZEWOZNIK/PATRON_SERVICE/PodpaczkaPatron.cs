/*
 * Models a single parcel within a shipment: number, type, weight, three dimensions, a non-standard
 * flag and database keys. An instance can be built empty, from explicit values, or from a DataRow
 * whose column names come from KpPatron. Every property setter raises PropertyChanged only on a
 * real change. IdHistorii is set by no constructor, so it stays 0 until a caller assigns it.
 */
using System;
using System.Data;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    [Serializable]
    public class PodpaczkaPatron : System.ComponentModel.INotifyPropertyChanged
    {
        private string _numer;
        private RodzajPaczkiPatron _rodzaj;
        private decimal _waga;
        private decimal _dlugosc;
        private decimal _szerokosc;
        private decimal _wysokosc;
        private bool _czyNiestandardowa;
        private int _id;
        private int _idListu;
        private long _idHistorii;

        public PodpaczkaPatron() //! KONSTRUKTOR DOMYŚLNY
        {
        }

        /// <summary>
        /// This constructor leaves ID and IdListu at 0. Such a parcel carries no database identity
        /// until those properties are set.
        /// </summary>
        public PodpaczkaPatron(string numer, RodzajPaczkiPatron rodzaj, decimal waga, decimal dlugosc, decimal szerokosc, decimal wysokosc, bool czyNst)
        {
            this.Numer = numer;
            this.Waga = waga;
            this.Rodzaj = rodzaj;
            Dlugosc = dlugosc;
            Szerokosc = szerokosc;
            Wysokosc = wysokosc;
            CzyNiestandardowa = czyNst;
        }

        /// <summary>
        /// Reads one parcel from a data row. ID, LIST_ID and TYP fall back to 0 when the column
        /// holds DBNull. The numeric columns go through ToString and then Parse with the current
        /// culture. A DBNull there becomes an empty string, and decimal.Parse throws
        /// FormatException on it.
        /// </summary>
        public PodpaczkaPatron(DataRow dr)
        {
            ID = dr[KpPatron.ID] != DBNull.Value ? int.Parse(dr[KpPatron.ID].ToString()) : 0;
            IdListu = dr[KpPatron.LIST_ID] != DBNull.Value ? int.Parse(dr[KpPatron.LIST_ID].ToString()) : 0;
            Numer = dr[KpPatron.NUMER_PP].ToString();
            // int.Parse does not check the value against the enum, so any integer is cast to
            // RodzajPaczkiPatron as is. A null TYP gives the enum's zero value.
            Rodzaj = dr[KpPatron.TYP] != DBNull.Value ? (RodzajPaczkiPatron)int.Parse(dr[KpPatron.TYP].ToString()) : 0;
            // A weight stored as 2.5 turns into the string "2.5", which parses back to 2.5. This
            // holds only if the culture that produced the text also parses it.
            Waga = decimal.Parse(dr[KpPatron.WAGA].ToString());
            Dlugosc = decimal.Parse(dr[KpPatron.DLUGOSC].ToString());
            Szerokosc = decimal.Parse(dr[KpPatron.SZEROKOSC].ToString());
            Wysokosc = decimal.Parse(dr[KpPatron.WYSOKOSC].ToString());
            // Only the exact text "1" sets the flag. DBNull becomes "" and any other text becomes
            // false.
            CzyNiestandardowa = dr[KpPatron.CZY_NIESTANDARD].ToString() == "1";
        }

        #region Properties

        public string Numer
        {
            get { return _numer; }
            set
            {
                if (String.Equals(_numer, value, StringComparison.Ordinal)) return;
                _numer = value;
                OnPropertyChanged(EventArgsCache.Numer);
            }
        }

        public RodzajPaczkiPatron Rodzaj
        {
            get { return _rodzaj; }
            set
            {
                // The enum is compared by its underlying value, so assigning the same type again
                // raises nothing.
                if (_rodzaj == value) return;
                _rodzaj = value;
                OnPropertyChanged(EventArgsCache.Rodzaj);
            }
        }

        public decimal Waga
        {
            get { return _waga; }
            set
            {
                if (decimal.Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(EventArgsCache.Waga);
            }
        }

        public decimal Dlugosc
        {
            get { return _dlugosc; }
            set
            {
                if (decimal.Equals(_dlugosc, value)) return;
                _dlugosc = value;
                OnPropertyChanged(EventArgsCache.Dlugosc);
            }
        }

        public decimal Szerokosc
        {
            get { return _szerokosc; }
            set
            {
                if (decimal.Equals(_szerokosc, value)) return;
                _szerokosc = value;
                OnPropertyChanged(EventArgsCache.Szerokosc);
            }
        }

        public decimal Wysokosc
        {
            get { return _wysokosc; }
            set
            {
                if (decimal.Equals(_wysokosc, value)) return;
                _wysokosc = value;
                OnPropertyChanged(EventArgsCache.Wysokosc);
            }
        }

        public bool CzyNiestandardowa
        {
            get { return _czyNiestandardowa; }
            set
            {
                if (value == _czyNiestandardowa) return;
                _czyNiestandardowa = value;
                OnPropertyChanged(EventArgsCache.CzyNiestandardowa);
            }
        }

        public int ID
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(EventArgsCache.ID);
            }
        }

        public int IdListu
        {
            get { return _idListu; }
            set
            {
                if (_idListu == value) return;
                _idListu = value;
                OnPropertyChanged(EventArgsCache.IdListu);
            }
        }

        /// <summary>
        /// The value is a long, unlike the int keys ID and IdListu, so assignments from narrower
        /// integer types need no cast.
        /// </summary>
        public long IdHistorii
        {
            get { return _idHistorii; }
            set
            {
                if (_idHistorii == value) return;
                _idHistorii = value;
                OnPropertyChanged(EventArgsCache.IdHistorii);
            }
        }

        #endregion

        #region INotifyPropertyChanged Support

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        #endregion
    }
}
