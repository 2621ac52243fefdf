/*
 * Holds two text values in a serializable object that raises PropertyChanged when either changes.
 * They can be given at construction or set later through the same comparing setters.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    [Serializable]
    public class PlatnikDelta : INotifyPropertyChanged
    {
        #region Fields

        private string numer;
        private string telefon;

        #endregion

        #region Constructors

        public PlatnikDelta()
        {
        }

        /// <summary>
        /// This constructor assigns through the properties rather than the fields, so the equality
        /// checks run. A null argument leaves its field null without notifying, and no handler can
        /// be attached yet, so nothing observes these first assignments.
        /// </summary>
        public PlatnikDelta(string numer, string telefon)
        {
            Numer = numer;
            Telefon = telefon;
        }

        #endregion

        #region Properties

        public string Numer
        {
            get { return numer; }
            set
            {
                // "+48 600" and "+48600" differ under ordinal comparison, so reformatting a value
                // counts as a change.
                if (string.Equals(numer, value, StringComparison.Ordinal))
                {
                    return;
                }

                numer = value;
                OnPropertyChanged(jq.Numer);
            }
        }
        public string Telefon
        {
            get { return telefon; }
            set
            {
                if (string.Equals(telefon, value, StringComparison.Ordinal))
                {
                    return;
                }

                telefon = value;
                OnPropertyChanged(jq.Telefon);
            }
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// The delegate field is not serialized, so handlers must be attached again after
        /// deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy avoids calling a delegate that another thread just cleared.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        #endregion
    }
}
