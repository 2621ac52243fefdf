/*
 * Holds two strings, Numer and Telefon, and raises PropertyChanged when either is set to a value
 * that differs by ordinal comparison.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    [System.Serializable]
    public class PlatnikTba : INotifyPropertyChanged
    {
        /// <summary>
        /// This is the only constructor, so an instance cannot be created without both values. Both
        /// pass through the setters before any listener exists.
        /// </summary>
        public PlatnikTba(
                                      string numer,
                                      string telefon)
        {
            Numer = numer;
            Telefon = telefon;
        }

        private string numer;
        private string telefon;

        public string Numer
        {
            get { return numer; }
            set
            {
                if (string.Equals(numer, value, System.StringComparison.Ordinal))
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
                if (string.Equals(telefon, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                telefon = value;
                OnPropertyChanged(jq.Telefon);
            }
        }

        /// <summary>
        /// The subscriber list is not serialized, so a deserialized instance needs its handlers
        /// attached again.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
