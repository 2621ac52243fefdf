using System;


using DorvaTor.SELLO.ENUMS;

using DorvaTor.Model.UTILS;

using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.ENUMS;

namespace DorvaTor.Synch.S2Sgt.MODEL
{
    /// <summary>
    /// A transaction as read back from the history. It adds the row ID and the action counters to
    /// the fields that ZapiszTransakcje writes. NotifyPropertyChanged comes from the base class.
    /// </summary>
    [Serializable]
    public class SynchronizowanaTransakcja : SynchronizowanaTransakcjaZapis   
    {
        #region Id
        /// <summary>
        /// Identyfikator transakcji
        /// Wykorzystywane w pozostałych tabelach bazy danych historii.
        /// Unikalny
        /// </summary>        
        private long _Id;        
        /// <summary>
        /// Id is the S2SGT row ID from GEN_S2SGT_ID. PobierzStan filters on it and
        /// AktualizujTransakcje takes it. It is separate from IdTransakcji, the Sello identifier.
        /// </summary>
        public long Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                NotifyPropertyChanged(PropertyChangedArgs.Id);
            }
        }
        #endregion

        #region AkcjiWykonanych
        /// <summary>
        /// Liczba wykonanych akcji transakcji
        /// </summary>        
        private int _AkcjiWykonanych;
        /// <summary>
        /// The three counters are set independently. Nothing here keeps AkcjiWykonanych equal to
        /// AkcjiPoprawnych plus AkcjiBlednych.
        /// </summary>
        public int AkcjiWykonanych
        {
            get { return _AkcjiWykonanych; }
            set
            {
                if (_AkcjiWykonanych == value) return;
                _AkcjiWykonanych = value;
                NotifyPropertyChanged(PropertyChangedArgs.AkcjiWykonanych);
            }
        }
        #endregion

        #region AkcjiBlednych
        /// <summary>
        /// Liczba błędnych akcji transakcji
        /// </summary>        
        private int _AkcjiBlednych;
        public int AkcjiBlednych
        {
            get { return _AkcjiBlednych; }
            set
            {
                if (_AkcjiBlednych == value) return;
                _AkcjiBlednych = value;
                NotifyPropertyChanged(PropertyChangedArgs.AkcjiBlednych);
            }
        }
        #endregion

        #region AkcjiPoprawnych
        /// <summary>
        /// Liczba poprawnych akcji transakcji
        /// </summary>        
        private int _AkcjiPoprawnych;
        public int AkcjiPoprawnych
        {
            get { return _AkcjiPoprawnych; }
            set
            {
                if (_AkcjiPoprawnych == value) return;
                _AkcjiPoprawnych = value;
                NotifyPropertyChanged(PropertyChangedArgs.AkcjiPoprawnych);
            }
        }
        #endregion
    }
}
