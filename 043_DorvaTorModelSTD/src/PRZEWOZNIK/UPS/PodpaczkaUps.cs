/*
 * Serializable, bindable UPS subpackage record with ids, number, weight, packaging code, declared
 * value with its currency, and three integer dimensions. It is filled either by PaczkaUpsKonwerter
 * through the setters or from a database row through the DataRow constructor or the static
 * Konwertuj. Each setter returns early on an unchanged value and otherwise raises PropertyChanged
 * with its own name.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.UPS
{
    [Serializable]
    public class PodpaczkaUps : INotifyPropertyChanged
    {
        private int _id;
        private int _idListu;
        /// <summary>
        /// long, unlike the int ids, and set only through its property; the row constructor leaves
        /// it at 0.
        /// </summary>
        private long _idHistorii;
        private string? _numerPodpaczki;
        private decimal _waga;
        private string? _kodOpakowania;
        /// <summary>
        /// Zero both when DEKL_WARTOSC is null and when it holds 0, so the two cases cannot be told
        /// apart here.
        /// </summary>
        private decimal _deklarowanaWartosc;
        private string? _walutaDeklarowanejWartosci;
        /// <summary>
        /// Dimensions are whole numbers; PaczkaUpsKonwerter passes sizes through
        /// Zaokraglanie.WGoreDoCalkowitej before storing them.
        /// </summary>
        private int _wysokosc;
        private int _dlugosc;
        private int _szerokosc;
        public PodpaczkaUps()
        {

        }

        /// <summary>
        /// Reads columns by name, and the DataRow indexer throws ArgumentException for a column the
        /// row does not have.
        /// </summary>
        public PodpaczkaUps(DataRow dr)
        {
            // ID and ID_LIST go straight to Convert.ToInt32, so both columns must be non-null;
            // Convert throws InvalidCastException on DBNull.
            Id = Convert.ToInt32(dr["ID"]);
            IdListu = Convert.ToInt32(dr["ID_LIST"]);
            // Text columns use ToString, so a DBNull value becomes an empty string rather than
            // null.
            NumerPodpaczki = dr["NUMER_PP"].ToString();
            // Nullable numeric columns fall back to zero on DBNull; for example a row with WAGA
            // null and DLUGOSC 40 gives Waga 0 and Dlugosc 40.
            Waga = dr["WAGA"] != DBNull.Value ? Convert.ToDecimal(dr["WAGA"]) : decimal.Zero;
            Dlugosc = dr["DLUGOSC"] != DBNull.Value ? Convert.ToInt32(dr["DLUGOSC"]) : 0;
            Szerokosc = dr["SZEROKOSC"] != DBNull.Value ? Convert.ToInt32(dr["SZEROKOSC"]) : 0;
            Wysokosc = dr["WYSOKOSC"] != DBNull.Value ? Convert.ToInt32(dr["WYSOKOSC"]) : 0;
            KodOpakowania = dr["KOD_OPAK"].ToString();
            DeklarowanaWartosc = dr["DEKL_WARTOSC"] != DBNull.Value ? Convert.ToDecimal(dr["DEKL_WARTOSC"]) : decimal.Zero;
            WalutaDeklarowanejWartosci = dr["DEKL_WART_WALUTA"].ToString();
        }
        public int Id
        {
            get { return _id; }
            set
            {
                // During the row constructor these setters also raise PropertyChanged, but no
                // listener can be attached yet, so nothing is notified.
                if (_id == value)
                {
                    return;
                }
                _id = value;
                RaisePropertyChanged();
            }
        }
        public int IdListu
        {
            get { return _idListu; }
            set
            {
                if (_idListu == value)
                {
                    return;
                }
                _idListu = value;
                RaisePropertyChanged();
            }
        }
        public long IdHistorii
        {
            get { return _idHistorii; }
            set
            {
                if (_idHistorii == value)
                {
                    return;
                }
                _idHistorii = value;
                RaisePropertyChanged();
            }
        }
        public string? NumerPodpaczki
        {
            get { return _numerPodpaczki; }
            set
            {
                if (string.Equals(_numerPodpaczki, value))
                {
                    return;
                }
                _numerPodpaczki = value;
                RaisePropertyChanged();
            }
        }
        public decimal Waga
        {
            get { return _waga; }
            set
            {
                if (decimal.Equals(_waga, value))
                {
                    return;
                }
                _waga = value;
                RaisePropertyChanged();
            }
        }
        public string? KodOpakowania
        {
            get { return _kodOpakowania; }
            set
            {
                if (string.Equals(_kodOpakowania, value))
                {
                    return;
                }
                _kodOpakowania = value;
                RaisePropertyChanged();
            }
        }
        public decimal DeklarowanaWartosc
        {
            get { return _deklarowanaWartosc; }
            set
            {
                if (decimal.Equals(_deklarowanaWartosc, value))
                {
                    return;
                }
                _deklarowanaWartosc = value;
                RaisePropertyChanged();
            }
        }
        public string? WalutaDeklarowanejWartosci
        {
            get { return _walutaDeklarowanejWartosci; }
            set
            {
                if (string.Equals(_walutaDeklarowanejWartosci, value))
                {
                    return;
                }
                _walutaDeklarowanejWartosci = value;
                RaisePropertyChanged();
            }
        }
        public int Wysokosc
        {
            get { return _wysokosc; }
            set
            {
                if (_wysokosc == value)
                {
                    return;
                }
                _wysokosc = value;
                RaisePropertyChanged();
            }
        }
        public int Dlugosc
        {
            get { return _dlugosc; }
            set
            {
                if (_dlugosc == value)
                {
                    return;
                }
                _dlugosc = value;
                RaisePropertyChanged();
            }
        }
        public int Szerokosc
        {
            get { return _szerokosc; }
            set
            {
                if (_szerokosc == value)
                {
                    return;
                }
                _szerokosc = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Wraps the DataRow constructor; despite the nullable return type it never returns null,
        /// and column errors propagate as exceptions.
        /// </summary>
        public static PodpaczkaUps? Konwertuj(DataRow dr)
        {
            return new PodpaczkaUps(dr);
        }
        /// <summary>
        /// Not serialized, so listeners are neither saved nor restored with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;
        protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
