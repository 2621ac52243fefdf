/*
 * Holds an on/off switch, an identifier and a pattern string as a serializable object whose
 * setters raise PropertyChanged only on a real change. Subscribers are kept in a delegate field
 * updated lock-free and excluded from serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    [Serializable]
    public class UstawienaiRozpoznaniaTypuPaczkiPaczkomatu : INotifyPropertyChanged
    {
        #region Fields
        private bool wlacz;
        private string identyfikator;
        private string wyrazenie;
        /// <summary>
        /// [NonSerialized] leaves subscribers out when the object is serialized, so they must
        /// attach again after loading.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;
        #endregion

        #region Properties
        public bool Wlacz
        {
            get { return wlacz; }
            set
            {
                // Skipping unchanged values means setting Wlacz to true twice on a new instance
                // raises exactly one event.
                if (wlacz == value) return;
                wlacz = value;
                RaisePropertyChanged(jq.Wlacz);
            }
        }

        public string Identyfikator
        {
            get { return identyfikator; }
            set
            {
                // Ordinal, case-sensitive comparison; null to empty string counts as a change.
                if (string.Equals(identyfikator, value, StringComparison.Ordinal)) return;
                identyfikator = value;
                RaisePropertyChanged(jq.Identyfikator);
            }
        }

        public string Wyrazenie
        {
            get { return wyrazenie; }
            set
            {
                // The string is stored as given, with no validation.
                if (string.Equals(wyrazenie, value, StringComparison.Ordinal)) return;
                wyrazenie = value;
                RaisePropertyChanged(jq.Wyrazenie);
            }
        }
        #endregion

        #region interface INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    // The combined delegate is stored only if the field still holds the value
                    // first read, so two threads subscribing together both end up registered.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while (handler != comparand);
            }

            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    // Same retry pattern for unsubscribing.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while (handler != comparand);
            }
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the call on the same delegate even if
            // another thread unsubscribes in between.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
