/*
 * Represents one Jas package type as an Id and a display name that report their changes through
 * INotifyPropertyChanged. Both setters skip assignments ordinally equal to the current value and
 * otherwise raise PropertyChanged with the matching ArgumentyZmian member. ToString combines the
 * two for display, and the handler field is kept out of serialization.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Repezentuje typ paczki Jas
    /// </summary>
    [System.Serializable]
    public class TypPaczkiJas : System.ComponentModel.INotifyPropertyChanged
    {
        private string id;
        /// <summary>
        /// Identyfikator typu paczki Jas
        /// </summary>
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                // Ordinal and case-sensitive: changing "a" to "A" raises the event, while
                // assigning null over null does not.
                if (string.Equals(id, value, System.StringComparison.Ordinal))
                    return;

                this.id = value;
                OnPropertyChanged(ArgumentyZmian.Id);
            }
        }

        private string nazwa;
        /// <summary>
        /// Nazwa typu paczki Jas
        /// </summary>
        public string Nazwa
        {
            get
            {
                return nazwa;
            }
            set
            {
                if (string.Equals(nazwa, value, System.StringComparison.Ordinal))
                    return;
                this.nazwa = value;
                OnPropertyChanged(ArgumentyZmian.Nazwa);
            }
        }

        /// <summary>
        /// Not serialized, so a deserialized instance starts without subscribers.
        /// </summary>
        [System.NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler oldHandler;
                do
                {
                    oldHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(oldHandler, value);
                    // Retries until CompareExchange confirms no other thread replaced the handler
                    // between the read and the write, so concurrent subscriptions are all kept.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.m_PropertyChanged, newHandler, oldHandler);
                }
                while ((object)handler != (object)oldHandler);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler oldHandler;
                do
                {
                    oldHandler = handler;
                    // Removing a handler that was never added leaves the delegate unchanged;
                    // removing the last one sets the field to null.
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.m_PropertyChanged, newHandler, oldHandler);
                }
                while ((object)handler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        /// <param name="eventArgs">PropertyChangedEventArgs</param>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the field becoming null between the check and the
            // invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }


        public override string ToString()
        {
            // For Nazwa "Paleta" and Id "7" this gives "Paleta (7)"; a null part concatenates as
            // empty, so a null Nazwa yields " (7)".
            return Nazwa + " (" + Id + ")";
        }
    }
}
