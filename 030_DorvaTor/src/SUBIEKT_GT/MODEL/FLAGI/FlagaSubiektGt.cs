/*
 * Serializable model of a Subiekt GT flag that holds its id, name, group id and group name. Each
 * setter compares the new value with the stored one and raises PropertyChanged only on a real
 * change. ToString combines the flag name with its group name for display.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.FLAGI
{
    /// <summary>
    /// Model danych opisujący flagę dostępną w systemie SubiektGt.
    /// </summary>
    [Serializable]
    public class FlagaSubiektGt : INotifyPropertyChanged
    {
        private int _id;
        private string _nazwa;
        private int _idGrupy;
        private String _nazwaGrupy;

        /// <summary>
        /// Konstruktor bezparametrowy.
        /// </summary>
        public FlagaSubiektGt()
        {
            // Nazwa starts empty while NazwaGrupy stays null; ToString still works, because
            // concatenation treats null as empty, so it yields "Pilne ()" when Nazwa is "Pilne".
            Nazwa = String.Empty;
        }

        /// <summary>
        /// Identyfikator flagi.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;

                _id = value;
                OnPropertyChanged(ParameterName.Id);
            }
        }

        /// <summary>
        /// Nazwa flagi.
        /// </summary>
        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                // The ordinal comparison is case-sensitive and culture-independent: changing "abc"
                // to "ABC" counts as a change and raises the event.
                if (String.Equals(_nazwa, value, StringComparison.Ordinal))
                    return;

                _nazwa = value;
                OnPropertyChanged(ParameterName.Nazwa);
            }
        }

        /// <summary>
        /// Identyfikator grupy, do której należy flaga.
        /// </summary>
        public int IdGrupy
        {
            get { return _idGrupy; }
            set
            {
                if (_idGrupy == value)
                    return;

                _idGrupy = value;
                OnPropertyChanged(ParameterName.IdGrupy);
            }
        }

        /// <summary>
        /// Nazwa grupy flag, do której należy ta flaga.
        /// </summary>
        public String NazwaGrupy
        {
            get { return _nazwaGrupy; }
            set
            {
                // Same ordinal rule as Nazwa; setting null over null raises nothing.
                if (String.Equals(_nazwaGrupy, value, StringComparison.Ordinal))
                    return;

                _nazwaGrupy = value;
                OnPropertyChanged(ParameterName.NazwaGrupy);
            }
        }

        /// <summary>
        /// Tekstowa reprezentacja flagi.
        /// </summary>
        public override string ToString()
        {
            // For Nazwa "Pilne" and NazwaGrupy "Zamówienia" this returns "Pilne (Zamówienia)".
            return Nazwa + " (" + NazwaGrupy + ")";
        }

        #region INotifyingProperty

        /// <summary>
        /// Keeps the subscribed handlers out of serialization; a deserialized flag has no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the handler being removed between the check and the
            // call.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
