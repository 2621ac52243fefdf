/*
 * Holds a payment reference for an Allegro transaction: identifier, type, operator, completion
 * date and paid amount. It raises PropertyChanged when any of these changes. Each setter compares
 * the incoming value with the stored one and returns early on equality, so assigning the current
 * value again notifies nobody. The event's delegate field is left out of serialization, so a
 * deserialized copy starts with no subscribers.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class ReferencjaPlatnosciAllegro : INotifyPropertyChanged
    {

        #region Zmienne prywatne

        private string _id;
        private ENUMS.TypPlatnosciAllegro _typ;
        private ENUMS.OperatorPlatnosciAllegro _operator;
        /// <summary>
        /// Holds DateTime.MinValue until a completion date is assigned.
        /// </summary>
        private DateTime _dataUkonczenia;
        /// <summary>
        /// Stays null until an amount is assigned.
        /// </summary>
        private KwotaAllegro _wplaconaKwota;

        #endregion

        #region Właściwości

        /// <summary>
        /// Identyfikator transakcji
        /// </summary>
        public string Id
        {
            get
            {
                return _id;
            }

            set
            {
                // The ordinal comparison is case-sensitive, so changing "ab" to "AB" counts as a
                // change and raises the event; null to null does not.
                if (string.Equals(_id, value, StringComparison.Ordinal)) return;

                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        /// <summary>
        /// Typ transakcji
        /// </summary>
        public ENUMS.TypPlatnosciAllegro Typ
        {
            get
            {
                return _typ;
            }

            set
            {
                if (_typ == value) return;

                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        /// <summary>
        /// Operator płatności.
        /// </summary>
        public ENUMS.OperatorPlatnosciAllegro Operator
        {
            get
            {
                return _operator;
            }

            set
            {
                if (_operator == value) return;

                _operator = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Operator)));
            }
        }

        /// <summary>
        /// Data ukończenia transakcji.
        /// </summary>
        public DateTime DataUkonczenia
        {
            get
            {
                return _dataUkonczenia;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // moment with a different Kind raises no event and keeps the old Kind.
                if (DateTime.Equals(_dataUkonczenia, value)) return;

                _dataUkonczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataUkonczenia)));
            }
        }

        public KwotaAllegro WplaconaKwota
        {
            get
            {
                return _wplaconaKwota;
            }
            set
            {
                // object.Equals handles null on either side and uses KwotaAllegro's own Equals if
                // it defines one, otherwise reference identity.
                if (object.Equals(_wplaconaKwota, value)) return;

                _wplaconaKwota = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WplaconaKwota)));
            }
        }

        #endregion

        #region Dostępne zdarzenia

        /// <summary>
        /// Keeps the subscribers' delegate out of binary serialization, so listeners are never
        /// written along with the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Metody programu - wywołanie zdarzeń

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }
}
