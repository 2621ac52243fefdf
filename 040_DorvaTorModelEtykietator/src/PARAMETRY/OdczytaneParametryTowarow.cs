/*
 * Holds one goods line read from a DataRow: id, name, description, symbol, quantity, unit, EAN and
 * weight, with change notification on every property. Odczytaj maps each property to the column
 * named in a MapowanieParametrowTowarow. When that name is blank or the table lacks the column, it
 * falls back to 0, decimal.Zero or an empty string. Numeric fields also treat DBNull as missing,
 * while text fields rely on DBNull.Value.ToString() giving an empty string.
 */
using System;
using System.Data;

using System.Linq;
using System.ComponentModel;
namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    [Serializable]
    public class OdczytaneParametryTowarow : INotifyPropertyChanged
    {

        public OdczytaneParametryTowarow()
        {

        }


        /// <summary>
        /// Stays 0 when its column is unmapped, absent or null, so a read 0 cannot be told apart
        /// from a missing id.
        /// </summary>
        private long _Id;
        /// <summary>
        /// Wprowadzony z etykietatora Id
        /// </summary>
        public long Id
        {
            get { return _Id; }
            set
            {
                // As in every setter here, an equal value returns early and raises no
                // PropertyChanged.
                if (_Id == value) { return; }
                _Id = value;
                OnPropertyChanged(Czesci.Id);
            }
        }



        private string _Nazwa;
        /// <summary>
        /// Wprowadzony z etykietatora Nazwa
        /// </summary>
        public string Nazwa
        {
            get { return _Nazwa; }
            set
            {
                // Odczytaj sets this to an empty string, never null, so a freshly read object
                // still raises a change from null to "" if anyone were already subscribed.
                if (_Nazwa == value) { return; }
                _Nazwa = value;
                OnPropertyChanged(Czesci.Nazwa);
            }
        }



        private string _Opis;
        /// <summary>
        /// Wprowadzony z etykietatora Opis
        /// </summary>
        public string Opis
        {
            get { return _Opis; }
            set
            {
                if (_Opis == value) { return; }
                _Opis = value;
                OnPropertyChanged(Czesci.Opis);
            }
        }




        private string _Symbol;
        /// <summary>
        /// Wprowadzony z etykietatora symbol
        /// </summary>
        public string Symbol
        {
            get { return _Symbol; }
            set
            {
                if (_Symbol == value) { return; }
                _Symbol = value;
                OnPropertyChanged(Czesci.Symbol);
            }
        }



        /// <summary>
        /// Decimal so fractional quantities such as 2.5 of a unit are kept without binary rounding.
        /// </summary>
        private decimal _Ilosc;
        /// <summary>
        ///Wprowadzony z etykietatora ilosc
        /// </summary>
        public decimal Ilosc
        {
            get { return _Ilosc; }
            set
            {
                if (_Ilosc == value) { return; }
                _Ilosc = value;
                OnPropertyChanged(Czesci.Ilosc);
            }
        }


        private string _JednostkaMiary;
        /// <summary>
        /// Wprowadzony z etykietatora  jednostkaMiary
        /// </summary>
        public string JednostkaMiary
        {
            get { return _JednostkaMiary; }
            set
            {
                if (_JednostkaMiary == value) { return; }
                _JednostkaMiary = value;
                OnPropertyChanged(Czesci.JednostkaMiary);
            }
        }



        private string _EAN;
        public string EAN
        {
            get { return _EAN; }
            set
            {
                if (_EAN == value) { return; }
                _EAN = value;
                OnPropertyChanged(Czesci.EAN);
            }
        }


        /// <summary>
        /// Starts at zero and stays zero when the weight column is unmapped, absent or null.
        /// </summary>
        private decimal _Waga = decimal.Zero;
        /// <summary>
        /// Wprowadzona z etykietatora wartość
        /// </summary>
        public decimal Waga
        {
            get { return _Waga; }
            set
            {
                if (_Waga == value) { return; }
                _Waga = value;
                OnPropertyChanged(Czesci.Waga);
            }
        }



        public static OdczytaneParametryTowarow Odczytaj(DataRow dr, MapowanieParametrowTowarow mapowanie)
        {
            // Each initializer checks the mapping name first, so Columns.Contains and the indexer
            // are only reached for a non-blank name. For example, mapowanie.Waga = "" gives Waga 0
            // without touching the row. For Id, a cell holding "42" gives 42, while non-numeric
            // text makes Convert throw FormatException. Fractional values are rounded to the
            // nearest integer, with halves going to the even neighbour. Text fields take ToString
            // of whatever the cell holds, in the current culture.
            return new OdczytaneParametryTowarow
            {
                Id = !string.IsNullOrWhiteSpace(mapowanie.Id) && dr.Table.Columns.Contains(mapowanie.Id) && dr[mapowanie.Id] != DBNull.Value ? Convert.ToInt64(dr[mapowanie.Id]) : 0,
                Nazwa = !string.IsNullOrWhiteSpace(mapowanie.Nazwa) && dr.Table.Columns.Contains(mapowanie.Nazwa) ? dr[mapowanie.Nazwa].ToString() : string.Empty,
                Symbol = !string.IsNullOrWhiteSpace(mapowanie.Symbol) && dr.Table.Columns.Contains(mapowanie.Symbol) ? dr[mapowanie.Symbol].ToString() : string.Empty,
                Opis = !string.IsNullOrWhiteSpace(mapowanie.Opis) && dr.Table.Columns.Contains(mapowanie.Opis) ? dr[mapowanie.Opis].ToString() : string.Empty,
                EAN = !string.IsNullOrWhiteSpace(mapowanie.EAN) && dr.Table.Columns.Contains(mapowanie.EAN) ? dr[mapowanie.EAN].ToString() : string.Empty,
                Waga = !string.IsNullOrWhiteSpace(mapowanie.Waga) && dr.Table.Columns.Contains(mapowanie.Waga) && dr[mapowanie.Waga] != DBNull.Value ? Convert.ToDecimal(dr[mapowanie.Waga]) : decimal.Zero,
                Ilosc = !string.IsNullOrWhiteSpace(mapowanie.Ilosc) && dr.Table.Columns.Contains(mapowanie.Ilosc) && dr[mapowanie.Ilosc] != DBNull.Value ? Convert.ToDecimal(dr[mapowanie.Ilosc]) : decimal.Zero,
                JednostkaMiary = !string.IsNullOrWhiteSpace(mapowanie.JednostkaMiary) && dr.Table.Columns.Contains(mapowanie.JednostkaMiary) ? dr[mapowanie.JednostkaMiary].ToString() : string.Empty
            };
        }




        /// <summary>
        /// Handlers are excluded from serialization, so a deserialized instance starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local keeps the check and the call on one delegate even if the last
            // handler detaches in between.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);

            }
        }
    }
}
