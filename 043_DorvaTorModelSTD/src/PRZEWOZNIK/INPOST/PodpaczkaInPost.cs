/*
 * Describes one package of an InPost shipment: its number, kind, weight, three dimensions, a
 * non-standard flag and three database identifiers. A setter raises PropertyChanged only when the
 * new value differs, so a bound view refreshes only on real changes. An object comes from one of
 * three constructors: the parameterless one, one taking the package data, or one taking a DataRow
 * whose columns are named by KpInPost.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    [System.Serializable]
    public class PodpaczkaInPost : INotifyPropertyChanged
    {
        private string _numer;
        public string Numer
        {
            get => _numer;
            set
            {
                if (string.Equals(_numer, value, StringComparison.Ordinal)) return;
                _numer = value;
                OnPropertyChanged(ArgumentyZmian.Numer);
            }
        }


        private ENUMS.RodzajPaczkiInPost _rodzaj;
        public ENUMS.RodzajPaczkiInPost Rodzaj
        {
            get => _rodzaj;
            set
            {
                if (_rodzaj == value) return;
                _rodzaj = value;
                OnPropertyChanged(ArgumentyZmian.Rodzaj);
            }
        }


        private decimal _waga;
        public decimal Waga
        {
            get => _waga;
            set
            {
                if (decimal.Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(ArgumentyZmian.Waga);
            }
        }

        private decimal _dlugosc;
        public decimal Dlugosc
        {
            get => _dlugosc;
            set
            {
                if (decimal.Equals(_dlugosc, value)) return;
                _dlugosc = value;
                OnPropertyChanged(ArgumentyZmian.Dlugosc);
            }
        }

        private decimal _szerokosc;
        public decimal Szerokosc
        {
            get => _szerokosc;
            set
            {
                if (decimal.Equals(_szerokosc, value)) return;
                _szerokosc = value;
                OnPropertyChanged(ArgumentyZmian.Szerokosc);
            }
        }

        private decimal _wysokosc;
        public decimal Wysokosc
        {
            get => _wysokosc;
            set
            {
                if (decimal.Equals(_wysokosc, value)) return;
                _wysokosc = value;
                OnPropertyChanged(ArgumentyZmian.Wysokosc);
            }
        }

        private bool _czyNst;
        public bool CzyNiestandardowa
        {
            get => _czyNst;
            set
            {
                if (_czyNst == value) return;
                _czyNst = value;
                OnPropertyChanged(ArgumentyZmian.CzyNiestandardowa);
            }
        }

        /// <summary>
        /// The constructor taking package data sets none of ID, IdListu and IdHistorii, so they
        /// stay 0; the DataRow constructor fills ID and IdListu but not IdHistorii.
        /// </summary>
        private int _id;
        public int ID
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(ArgumentyZmian.ID);
            }
        }

        /// <summary>
        /// IdListu is the value PrzypiszPaczkiInPost.DoListow matches against ListInPost.ID to
        /// group packages under their lists.
        /// </summary>
        private int _idListu;
        public int IdListu
        {
            get => _idListu;
            set
            {
                if (_idListu == value) return;
                _idListu = value;
                OnPropertyChanged(ArgumentyZmian.IdListu);
            }
        }

        private long _idHist;
        public long IdHistorii
        {
            get => _idHist;
            set
            {
                if (_idHist == value) return;
                _idHist = value;
                OnPropertyChanged(ArgumentyZmian.IdHistorii);
            }
        }

        public PodpaczkaInPost() { }
        public PodpaczkaInPost(string numer, ENUMS.RodzajPaczkiInPost rodzaj, decimal waga, decimal dlugosc, decimal szerokosc, decimal wysokosc, bool czyNst)
        {
            Numer = numer;
            Waga = waga;
            Rodzaj = rodzaj;
            Dlugosc = dlugosc;
            Szerokosc = szerokosc;
            Wysokosc = wysokosc;
            CzyNiestandardowa = czyNst;
        }
        /// <summary>
        /// Konstruktor do tworzenia obiektów z wiersza danych
        /// </summary>
        public PodpaczkaInPost(DataRow dr)
        {
            // A DBNull in these integer columns maps to 0; any other cell goes through int.Parse
            // on its text, which throws on text that is not an integer.
            this.ID = dr[KpInPost.ID] != System.DBNull.Value ? int.Parse(dr[KpInPost.ID].ToString()) : 0;
            this.IdListu = dr[KpInPost.LIST_ID] != System.DBNull.Value ? int.Parse(dr[KpInPost.LIST_ID].ToString()) : 0;
            // A DBNull number becomes an empty string here, not null, because DBNull.ToString
            // returns an empty string.
            this.Numer = dr[KpInPost.NUMER_PP].ToString();
            // The integer is cast straight to the enum with no range check, so a stored 7 yields
            // enum value 7 whether or not a member has it; DBNull gives 0.
            this.Rodzaj = (ENUMS.RodzajPaczkiInPost)(dr[KpInPost.TYP] != System.DBNull.Value ? int.Parse(dr[KpInPost.TYP].ToString()) : 0);
            // The four size columns have no DBNull branch: an empty cell gives an empty string and
            // decimal.Parse throws FormatException. Parsing uses the current culture's decimal
            // separator.
            this.Waga = decimal.Parse(dr[KpInPost.WAGA].ToString());
            this.Dlugosc = decimal.Parse(dr[KpInPost.DLUGOSC].ToString());
            this.Szerokosc = decimal.Parse(dr[KpInPost.SZEROKOSC].ToString());
            this.Wysokosc = decimal.Parse(dr[KpInPost.WYSOKOSC].ToString());
            // Only the exact text "1" sets the flag; "0", "True", an empty cell or DBNull all give
            // false.
            this.CzyNiestandardowa = dr[KpInPost.CZY_NIESTANDARD].ToString() == "1";
        }

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
