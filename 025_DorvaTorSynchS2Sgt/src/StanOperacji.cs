/*
 * Holds the outcome of one synchronization action, a success flag and a message, and notifies
 * listeners when either one changes. The event's backing field is excluded from binary
 * serialization, so subscribers are not serialized with the state.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt
{
    /// <summary>
    /// Wynik wykonania akcji synchronizacji: czy się powiodła i komunikat zapisywany w historii akcji
    /// (S2SGT_AKCJE.STAN_OPERACJI i KOMENTARZ).
    /// </summary>
    [Serializable]
    public class StanOperacji : INotifyPropertyChanged
    {
        public StanOperacji()
        {

        }

        /// <summary>
        /// Assigns the fields directly, so construction raises no PropertyChanged.
        /// </summary>
        public StanOperacji(bool czySukces, string komunikat)
        {
            _czySukces = czySukces;
            _komunikat = komunikat;
        }

        private bool _czySukces;
        public bool CzySukces
        {
            get { return _czySukces; }
            set
            {
                // Assigning the same value raises nothing.
                if (_czySukces == value)
                    return;

                _czySukces = value;
                RaisePropertyChanged(PropertyChangedArgs.CzySukces);
            }
        }

        private string _komunikat;
        public string Komunikat
        {
            get { return _komunikat; }
            set
            {
                // The comparison is ordinal, so a change in letter case alone still notifies.
                if (String.Equals(_komunikat, value, StringComparison.Ordinal))
                    return;

                _komunikat = value;
                RaisePropertyChanged(PropertyChangedArgs.Komunikat);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
