/*
 * Describes one parcel of a Rhenus consignment, with change notification on every property. It is
 * created either empty, with Ilosc set to 1, or from a RHENUS_PACZKA row whose columns are the
 * ones ListRhenus writes for parcels. Waliduj checks name length, quantity, weight and dimensions,
 * and returns one line per failed rule or an empty string when all pass.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;

using DorvaTor.Model.PRZEWOZNIK.RHENUS.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.RHENUS
{
    [Serializable]
    public class PodpaczkaRhenus : INotifyPropertyChanged
    {
        private int _id;
        private int _idListu;
        private OpakowanieRhenus _opakowanie;
        private string _nazwaProduktu;
        private decimal _waga;
        private int _ilosc;
        private decimal _dlugosc;
        private decimal _wysokosc;
        private decimal _szerokosc;

        /// <summary>
        /// Ilosc starts at 1 because Waliduj rejects any other quantity; weight and dimensions stay
        /// 0, so a fresh parcel still fails the weight check and all three dimension checks.
        /// </summary>
        public PodpaczkaRhenus()
        {
            Ilosc = 1;
        }

        /// <summary>
        /// Every numeric column goes through Convert, so a NULL in any of them throws; a NULL
        /// product name becomes an empty string, since DBNull converts to empty text.
        /// </summary>
        public PodpaczkaRhenus(DataRow dr)
        {
            ID = Convert.ToInt32(dr["ID"]);
            IdListu = Convert.ToInt32(dr["LIST_ID"]);
            // The stored integer is cast straight to the enum, so a number with no named member is
            // accepted and kept as is.
            Opakowanie = (OpakowanieRhenus) Convert.ToInt32(dr["SYBOL_OPAKOWANIA"]);
            Ilosc = Convert.ToInt32(dr["LICZBA_OPAKOWAN"]);
            Waga = Convert.ToDecimal(dr["WAGA"]);
            Dlugosc = Convert.ToDecimal(dr["DLUGOSC"]);
            Szerokosc = Convert.ToDecimal(dr["SZEROKOSC"]);
            Wysokosc = Convert.ToDecimal(dr["WYSOKOSC"]);
            NazwaProduktu = dr["NAZWA_PRODUKTU"].ToString();
        }

        public int ID
        {
            get => _id;
            set
            {
                // An assignment equal to the current value is ignored, so PropertyChanged fires
                // only on real changes; every property below follows the same rule.
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ID)));
            }
        }

        public int IdListu
        {
            get => _idListu;
            set
            {
                if (_idListu == value)
                    return;
                _idListu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdListu)));
            }
        }

        public OpakowanieRhenus Opakowanie
        {
            get => _opakowanie;
            set
            {
                if (_opakowanie == value)
                    return;
                _opakowanie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opakowanie)));
            }
        }

        public string NazwaProduktu
        {
            get => _nazwaProduktu;
            set
            {
                // Ordinal comparison: a change of letter case counts as a change, and null differs
                // from an empty string.
                if (string.Equals(_nazwaProduktu, value, StringComparison.Ordinal))
                    return;
                _nazwaProduktu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaProduktu)));
            }
        }

        public decimal Waga
        {
            get => _waga;
            set
            {
                if (decimal.Equals(_waga, value))
                    return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public int Ilosc
        {
            get => _ilosc;
            set
            {
                if (_ilosc == value)
                    return;
                _ilosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ilosc)));
            }
        }

        public decimal Dlugosc
        {
            get => _dlugosc;
            set
            {
                if (decimal.Equals(_dlugosc, value))
                    return;
                _dlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        public decimal Wysokosc
        {
            get => _wysokosc;
            set
            {
                if (decimal.Equals(_wysokosc, value))
                    return;
                _wysokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        public decimal Szerokosc
        {
            get => _szerokosc;
            set
            {
                if (decimal.Equals(_szerokosc, value))
                    return;
                _szerokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        /// <summary>
        /// Each failed rule appends its own line containing the offending value, so several
        /// problems are reported together rather than stopping at the first.
        /// </summary>
        public string Waliduj()
        {
            var sb = new StringBuilder();

            // A null name passes; 200 characters pass and 201 fail.
            if (NazwaProduktu != null && NazwaProduktu.Length > 200)
            {
                sb.AppendLine("Nazwa produktu nie może być dłuższa niż 200 znaków: " + NazwaProduktu);
            }

            // Only exactly 1 is allowed; both 0 and 2 fail.
            if (Ilosc != 1)
            {
                sb.AppendLine($"Ilość musi być równa 1: {Ilosc}");
            }

            // Inclusive bounds: 1 and 15000 pass, while 0.99 and 15000.01 fail.
            if (Waga < 1 || Waga > 15_000)
            {
                sb.AppendLine($"Waga musi być z zakresu 1 - 15 000: {Waga}");
            }

            // 0.01 and 20 pass while 0 fails, so an unset dimension is always reported; the same
            // limits apply to height and width below.
            if (Dlugosc < 0.01m || Dlugosc > 20)
            {
                sb.AppendLine($"Długość musi być z zakresu 0,01-20: {Dlugosc}");
            }

            if (Wysokosc < 0.01m || Wysokosc > 20)
            {
                sb.AppendLine($"Wysokość musi być z zakresu 0,01-20 {Wysokosc}");
            }

            if (Szerokosc < 0.01m || Szerokosc > 20)
            {
                sb.AppendLine($"Szerokość musi być z zakresu 0,01-20: {Szerokosc}");
            }

            return sb.ToString();
        }

        #region NotifyPropertyChanged

        /// <summary>
        /// The attribute applies to the event's backing field, so subscribers are left out when the
        /// parcel is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        #endregion
    }
}
