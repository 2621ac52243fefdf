/*
 * Holds an integer Id and a string Symbol, and raises PropertyChanged only when a setter receives
 * a value that differs from the stored one. The event's backing field is excluded from
 * serialization, so listeners are never written out with the object.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT
{
    [Serializable]
    public class MagazynSubiektGt : INotifyPropertyChanged
    {
        /// <summary>
        /// Identyfikator magazynu.
        /// </summary>
        private int id;
        public int Id
        {
            get => id;
            set
            {
                if (id == value) return;

                id = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        /// <summary>
        /// Symbol magazynu.
        /// </summary>
        private string symbol;
        public string Symbol
        {
            get => symbol;
            set
            {
                // The ordinal comparison is case-sensitive, so "a" replacing "A" counts as a
                // change. Null and empty also differ, so assigning null after construction raises
                // the event.
                if (string.Equals(symbol, value, StringComparison.Ordinal)) return;

                symbol = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Symbol)));
            }
        }

        /// <summary>
        /// Inicjuje nową instancję klasy <see cref="MagazynSubiektGt"/>.
        /// </summary>
        public MagazynSubiektGt()
        {
            // Symbol starts as an empty string rather than null. It goes through the setter, but
            // no handler can be attached yet, so nobody observes that notification.
            Symbol = string.Empty;
        }

        /// <inheritdoc />
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// After deserialization, or before anyone subscribes, the event is null. The
        /// null-conditional call then does nothing instead of throwing.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
