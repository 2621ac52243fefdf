/*
 * Holds one sub-package record: keys, weight, declared value, insurance, handling flags,
 * description, kind, dimensions, content and number, and each property raises PropertyChanged only
 * when its value really changes. An instance comes either from the parameterless constructor,
 * which takes a new Guid from PocztaHelper, or from a DataRow whose named columns fill every field
 * except IdHistorii and Numer. Notifications reuse shared argument objects from
 * PodpaczkaPocztyEventPropertyChangedArgs, and the event is kept out of serialization so
 * subscribers are not carried with the data.
 */
using System;
using System.ComponentModel;
using System.Data;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class PodpaczkaPoczty : INotifyPropertyChanged
    {
        /// <summary>
        /// The Guid goes through its setter and so raises PropertyChanged, but no handler can be
        /// attached yet inside the constructor, so nobody is notified.
        /// </summary>
        public PodpaczkaPoczty()
        {
            Guid = PocztaHelper.GetGuid();
        }

        /// <summary>
        /// Every column read here must exist in the row's table, or the DataRow indexer throws. ID
        /// and ID_LIST are not checked for DBNull: a null becomes an empty string, which
        /// Convert.ToInt32 rejects with a FormatException. IdHistorii stays 0 and Numer stays null.
        /// </summary>
        public PodpaczkaPoczty(DataRow wiersz)
        {
            Id = Convert.ToInt32(wiersz["ID"].ToString());
            IdList = Convert.ToInt32(wiersz["ID_LIST"].ToString());
            Guid = wiersz["GUID"].ToString();
            // ToString and Convert.ToDecimal both use the current culture, so a numeric column
            // round-trips, while a text column must hold digits in that culture's format; DBNull
            // gives 0.
            Masa = wiersz["MASA"] != DBNull.Value ? Convert.ToDecimal(wiersz["MASA"].ToString()) : 0m; 
            Wartosc = wiersz["WARTOSC"] != DBNull.Value ? Convert.ToDecimal(wiersz["WARTOSC"].ToString()) : 0m;
            Ubezpieczenie = wiersz["UBEZPIECZENIE"] != DBNull.Value ? Convert.ToDecimal(wiersz["UBEZPIECZENIE"].ToString()) : 0m;
            // A flag is true only when the column text is exactly "1"; "0", DBNull (empty text)
            // and a boolean column, whose text is "True", all give false.
            Ponadgabaryt = wiersz["PONADGABARYT"].ToString() == "1";
            Ostroznie = wiersz["OSTROZNIE"].ToString() == "1";
            Opis = wiersz["OPIS"].ToString();
            Rodzaj = wiersz["RODZAJ"].ToString();
            // Dimensions convert the column object directly rather than its text, and DBNull
            // becomes 0.
            Dlugosc = wiersz["DLUGOSC"] != DBNull.Value ? Convert.ToInt32(wiersz["DLUGOSC"]) : 0;
            Szerokosc = wiersz["SZEROKOSC"] != DBNull.Value ? Convert.ToInt32(wiersz["SZEROKOSC"]) : 0;
            Wysokosc = wiersz["WYSOKOSC"] != DBNull.Value ? Convert.ToInt32(wiersz["WYSOKOSC"]) : 0;
            Niestandard = wiersz["NIESTANDARD"].ToString() == "1";
            Zawartosc = wiersz["ZAWARTOSC"].ToString();
        }

        //klucze
        private int _id;
        /// <summary>
        /// Each setter returns early on an equal value, so assigning the same value again raises no
        /// event.
        /// </summary>
        public int Id { get => _id; set { if (_id == value) { return; } _id = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Id); } }
        private int _idList;
        public int IdList { get => _idList; set { if (_idList == value) { return; } _idList = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.IdList); } }
        private string _guid;
        /// <summary>
        /// Strings compare ordinally: a change of letter case alone raises the event, while null
        /// replaced by null does not.
        /// </summary>
        public string Guid { get => _guid; set { if (string.Equals(_guid, value, StringComparison.Ordinal) ) { return; } _guid = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Guid); } }

        //historyczne dane podpaczki
        private long _IdHistorii;
        public long IdHistorii { get => _IdHistorii; set { if (_IdHistorii == value) { return; } _IdHistorii = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.IdHistorii); } }
        #region Wartosciowe
        private decimal _masa;
        /// <summary>
        /// decimal.Equals compares numeric value, so setting 1.00m over 1.0m counts as no change,
        /// raises nothing and keeps the old scale.
        /// </summary>
        public decimal Masa { get => _masa; set { if (decimal.Equals(_masa, value)) { return; } _masa = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Masa); } }
        private decimal _wartosc;
        public decimal Wartosc { get => _wartosc; set { if (decimal.Equals(_wartosc, value)) { return; } _wartosc = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Wartosc); } }
        private decimal _ubezpieczenie;
        public decimal Ubezpieczenie { get => _ubezpieczenie; set { if (decimal.Equals(_ubezpieczenie, value)) { return; } _ubezpieczenie = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Ubezpieczenie); } }
        #endregion
        #region Pozostałe
        private bool _ponadgabaryt;
        public bool Ponadgabaryt { get => _ponadgabaryt; set { if (_ponadgabaryt == value) { return; } _ponadgabaryt = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Ponadgabaryt); } }
        private bool _ostroznie;
        public bool Ostroznie { get => _ostroznie; set { if (_ostroznie == value) { return; } _ostroznie = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Ostroznie); } }
        private string _opis;
        public string Opis { get => _opis; set { if (string.Equals(_opis, value, StringComparison.Ordinal)) { return; } _opis = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Opis); } }
        private string _rodzaj;
        public string Rodzaj { get => _rodzaj; set { if (string.Equals(_rodzaj, value, StringComparison.Ordinal)) { return; } _rodzaj = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Rodzaj); } }

        #endregion
        #region GABARYTY
        private int _dlugosc;
        public int Dlugosc { get => _dlugosc; set { if (_dlugosc == value) { return; } _dlugosc = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Dlugosc); } }
        private int _szerokosc;
        public int Szerokosc { get => _szerokosc; set { if (_szerokosc == value) { return; } _szerokosc = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Szerokosc); } }
        private int _wysokosc;
        public int Wysokosc { get => _wysokosc; set { if (_wysokosc == value) { return; } _wysokosc = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Wysokosc); } }
        #endregion
        private string _zawartosc;
        public string Zawartosc { get => _zawartosc; set { if (string.Equals(_zawartosc, value, StringComparison.Ordinal)) { return; } _zawartosc = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Zawartosc); } }
        private bool _niestandard;
        public bool Niestandard { get => _niestandard; set { if (_niestandard == value) { return; } _niestandard = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Niestandard); } }

        private string _numer;
        public string Numer { get => _numer; set { if (string.Equals(_numer, value, StringComparison.Ordinal)) { return; } _numer = value; OnPropertyChanged(PodpaczkaPocztyEventPropertyChangedArgs.Numer); } }

        /// <summary>
        /// The attribute targets the event's backing delegate field, so serialization skips the
        /// subscriber list and a deserialized object starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscriber the null-conditional call does nothing; the shared argument object
        /// reaches handlers as passed in.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
