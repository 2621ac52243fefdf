/*
 * Holds the input for creating a new shipment set, destination country, planned dispatch date and
 * a comment, with change notification so bound editors stay in sync.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    [Serializable]
    public class NowyZbior: INotifyPropertyChanged
    {
        private KrajCzechLogistic _kraj;
        private DateTime _dataNadania;
        private string _komentarz;

        /// <summary>
        /// Description and DisplayName are read by property-grid style editors for the shown label
        /// and help text.
        /// </summary>
        [Description("Symbol kraju docelowego")]
        [DisplayName("Symbol kraju")]
        public KrajCzechLogistic Kraj
        {
            get { return _kraj; }
            set
            {
                if (_kraj == value) return;
                _kraj = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Kraj)));
            }
        }

        [Description("Planowana data nadania zbioru")]
        [DisplayName("Data nadania")]
        public DateTime DataNadania
        {
            get { return _dataNadania; }
            set
            {
                // DateTime.Equals compares ticks only, so the same instant with a different Kind
                // counts as unchanged and raises nothing.
                if (_dataNadania.Equals(value)) return;
                _dataNadania = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DataNadania)));
            }
        }

        [DisplayName("Komentarz")] 
        public string Komentarz
        {
            get { return _komentarz; }
            set
            {
                if (string.Equals(_komentarz, value, StringComparison.Ordinal)) return;
                _komentarz = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Komentarz)));
            }
        }

        /// <summary>
        /// field: NonSerialized keeps subscribers out of serialization; a deserialized instance
        /// starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
