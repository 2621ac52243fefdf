/*
 * Models one UPS sub-package with its identifiers, weight, integer dimensions, packaging code and
 * declared value, raising PropertyChanged from each setter when a value actually changes.
 * Instances come either from the parameterless constructor, filled in by callers such as the
 * package converter, or from a database row through the DataRow constructor or its static
 * Konwertuj wrapper. Every setter returns early when the new value matches the stored one, so
 * reassigning the current value never notifies listeners.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    [System.Serializable]
    public class PodpaczkaUps : INotifyPropertyChanged
    {
        private int _id;
        private int _idListu;
        private long _idHistorii;
        private string _numerPodpaczki;
        private decimal _waga;
        private string _kodOpakowania;
        private decimal _deklarowanaWartosc;
        private string _walutaDeklarowanejWartosci;
        private int _wysokosc;
        private int _dlugosc;
        private int _szerokosc;

        public PodpaczkaUps()
        {
        }

        /// <summary>
        /// Maps one row by column name, and a missing column makes the DataRow indexer throw
        /// ArgumentException. ID and ID_LIST are converted without a DBNull check, so a null in
        /// either makes Convert.ToInt32 throw. Text columns go through ToString, which turns DBNull
        /// into an empty string, and nullable numeric columns fall back to 0. The setters raise no
        /// events here because nothing can subscribe before the constructor returns.
        /// </summary>
        public PodpaczkaUps(DataRow dr)
        {
            Id = Convert.ToInt32(dr["ID"]);
            IdListu = Convert.ToInt32(dr["ID_LIST"]);
            NumerPodpaczki = dr["NUMER_PP"].ToString();
            Waga = dr["WAGA"] != DBNull.Value ? Convert.ToDecimal(dr["WAGA"]) : 0;
            Dlugosc =dr["DLUGOSC"] != DBNull.Value ? Convert.ToInt32(dr["DLUGOSC"]) : 0;
            Szerokosc = dr["SZEROKOSC"] != DBNull.Value ? Convert.ToInt32(dr["SZEROKOSC"]) : 0;
            Wysokosc = dr["WYSOKOSC"] != DBNull.Value ? Convert.ToInt32(dr["WYSOKOSC"]) : 0;
            KodOpakowania = dr["KOD_OPAK"].ToString();
            DeklarowanaWartosc =dr["DEKL_WARTOSC"] != DBNull.Value ? Convert.ToDecimal(dr["DEKL_WARTOSC"]) : 0;
            WalutaDeklarowanejWartosci = dr["DEKL_WART_WALUTA"].ToString();
        }
/// <summary>
/// Wraps the DataRow constructor as a static method so that it can be passed as a method group.
/// </summary>
public static PodpaczkaUps Konwertuj(DataRow dr)
        {
            return new PodpaczkaUps(dr);
        }
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(jq.Id);
            }
        }

        public int IdListu
        {
            get { return _idListu; }
            set
            {
                if (_idListu == value) return;
                _idListu = value;
                OnPropertyChanged(jq.IdListu);
            }
        }

        public long IdHistorii
        {
            get { return _idHistorii; }
            set
            {
                if (_idHistorii == value) return;
                _idHistorii = value;
                OnPropertyChanged(jq.IdHistorii);
            }
        }

        public string NumerPodpaczki
        {
            get { return _numerPodpaczki; }
            set
            {
                if (string.Equals(_numerPodpaczki,value)) return;
                _numerPodpaczki = value;
                OnPropertyChanged(jq.NumerPodpaczki);
            }
        }

        /// <summary>
        /// decimal.Equals compares the numeric value and ignores scale, so replacing 2.5 with 2.50
        /// counts as no change and raises nothing.
        /// </summary>
        public decimal Waga
        {
            get { return _waga; }
            set
            {
                if (decimal.Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(jq.Waga);
            }
        }
        public string KodOpakowania
        {
            get { return _kodOpakowania; }
            set
            {
                if (string.Equals(_kodOpakowania, value)) return;
                _kodOpakowania = value;
                OnPropertyChanged(jq.KodOpakowania);
            }
        }

        public decimal DeklarowanaWartosc
        {
            get { return _deklarowanaWartosc; }
            set
            {
                if (decimal.Equals(_deklarowanaWartosc, value)) return;
                _deklarowanaWartosc = value;
                OnPropertyChanged(jq.DeklarowanaWartosc);
            }
        }

        public string WalutaDeklarowanejWartosci
        {
            get { return _walutaDeklarowanejWartosci; }
            set
            {
                if (string.Equals(_walutaDeklarowanejWartosci, value)) return;
                _walutaDeklarowanejWartosci = value;
                OnPropertyChanged(jq.WalutaDeklarowanejWartosci);
            }
        }

        /// <summary>
        /// Dimensions are whole numbers: the converter feeds them through
        /// Zaokraglanie.WGoreDoCalkowitej, and the row constructor feeds them through
        /// Convert.ToInt32.
        /// </summary>
        public int Wysokosc
        {
            get { return _wysokosc; }
            set
            {
                if (_wysokosc == value) return;
                _wysokosc = value;
                OnPropertyChanged(jq.Wysokosc);
            }
        }

        public int Dlugosc
        {
            get { return _dlugosc; }
            set
            {
                if (_dlugosc == value) return;
                _dlugosc = value;
                OnPropertyChanged(jq.Dlugosc);
            }
        }

        public int Szerokosc
        {
            get { return _szerokosc; }
            set
            {
                if (_szerokosc == value) return;
                _szerokosc = value;
                OnPropertyChanged(jq.Szerokosc);
            }
        }
        #region Property changed

        /// <summary>
        /// Kept out of serialization so that subscribers are not saved with the sub-package.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, eventArgs);
        }

        #endregion
    }
}
