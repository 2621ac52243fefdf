/*
 * A serializable warehouse record holding an id and a symbol, which raises PropertyChanged only
 * when a set value actually differs from the current one.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN
{
    [Serializable]
    public class MagazynSubiektNexo : INotifyPropertyChanged
    {
        private int id;
        private string symbol;

        public int Id
        {
            get { return id; }
            set
            {
                if (id != value)
                {
                    id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
        }

        public string Symbol
        {
            get { return symbol; }
            set
            {
                // The ordinal comparison handles null on either side, so setting null over null
                // raises nothing.
                if (!string.Equals(symbol, value, StringComparison.Ordinal))
                {
                    symbol = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Symbol)));
                }
            }
        }

        /// <summary>
        /// Subscribers are kept out of serialization by marking the event's backing field, not the
        /// event itself.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local, so an unsubscribe between the check and the call
            // cannot leave it null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
