/*
 * Holds the sender fields used by a FedEx table entry as seven strings, and announces each real
 * change through PropertyChanged. Every setter compares the new value with the stored one by
 * ordinal comparison and returns early when they are equal. Otherwise it stores the value and
 * passes a preset PropertyChangedEventArgs from ArgumentyZdarzen to ForwardPropertyChanged.
 * Subscribers live in one [NonSerialized] delegate field that is updated by a lock-free
 * compare-and-swap loop. Clone copies all seven values into a fresh instance, which starts with no
 * subscribers.
 */
using DorvaTor.ModelSTD.OPAKOWANIA;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    /// <summary>
    /// Dane nadawcy wykorzystywane przy wpisywaniu danych w tabeli
    /// </summary>
	[Serializable]
    public class DaneNadawcyFedEx : INotifyPropertyChanged
    {
        /// <summary>
        /// The backing fields are written only by the property setters, so every stored change
        /// raises the event; writing a field directly would skip notification.
        /// </summary>
        private string _numerKlienta;
        private string _nazwaFirmy;
        private string _imie;
        private string _nazwisko;

        private string _email;

        private string _telefon;
        private string _podpisNadawcy;

        // Definicja zdarzenia, ktore informuje o zmianie atrybutu
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Metoda tworzy nową instancję obiektu
        /// </summary>
        public DaneNadawcyFedEx()
        { }

        public string NumerKlienta
        {
            get { return this._numerKlienta; }
            set
            {
                // Ordinal comparison is case sensitive: changing "abc" to "ABC" raises the event,
                // while assigning null over null, or the same text again, returns with no event.
                if (string.Equals(this._numerKlienta, value, StringComparison.Ordinal))
                    return;

                this._numerKlienta = value;
                // The event is raised after the field is stored, so handlers that read
                // NumerKlienta already see the new value.
                this.ForwardPropertyChanged(ArgumentyZdarzen.NumerKlienta);
            }
        }

        public string NazwaFirmy
        {
            get { return this._nazwaFirmy; }
            set
            {
                if (string.Equals(this._nazwaFirmy, value, StringComparison.Ordinal))
                    return;

                this._nazwaFirmy = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.NazwaFirmy);
            }
        }

        public string Imie
        {
            get { return this._imie; }
            set
            {
                if (string.Equals(this._imie, value, StringComparison.Ordinal))
                    return;

                this._imie = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.Imie);
            }
        }

        public string Nazwisko
        {
            get { return this._nazwisko; }
            set
            {
                if (string.Equals(this._nazwisko, value, StringComparison.Ordinal))
                    return;

                this._nazwisko = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.Nazwisko);
            }
        }

        public string Email
        {
            get { return this._email; }
            set
            {
                if (string.Equals(this._email, value, StringComparison.Ordinal))
                    return;

                this._email = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.Email);
            }
        }

        public string Telefon
        {
            get { return this._telefon; }
            set
            {
                if (string.Equals(this._telefon, value, StringComparison.Ordinal))
                    return;

                this._telefon = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.Telefon);
            }
        }

        public string PodpisNadawcy
        {
            get { return this._podpisNadawcy; }
            set
            {
                if (string.Equals(this._podpisNadawcy, value, StringComparison.Ordinal))
                    return;

                this._podpisNadawcy = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.PodpisNadawcy);
            }
        }

        /// <summary>
        /// Metoda tworzy nową instancję obiektu
        /// i przypisuje do jej parametrów wartości
        /// obiektu wywołującego metodę
        /// </summary>
        /// <returns>Nowa instancja obiektu</returns>
        public DaneNadawcyFedEx Clone()
        {
            // The copy starts with no subscribers, so its setters raise events that nobody hears;
            // strings are immutable, so later edits to either object never show in the other.
            DaneNadawcyFedEx nowyObiekt = new DaneNadawcyFedEx();

            nowyObiekt.Email = this.Email;
            nowyObiekt.Imie = this.Imie;
            nowyObiekt.NazwaFirmy = this.NazwaFirmy;
            nowyObiekt.Nazwisko = this.Nazwisko;
            nowyObiekt.NumerKlienta = this.NumerKlienta;
            nowyObiekt.PodpisNadawcy = this.PodpisNadawcy;
            nowyObiekt.Telefon = this.Telefon;

            return nowyObiekt;
        }

		#region PropertyChanged

		/// <summary>
		/// The accessors work on the [NonSerialized] field, so serialization stores no subscribers;
		/// after deserialization the field is null and nothing is notified until handlers are added
		/// again.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
        {
            add {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler oldHandler;

                do
                {
                    // Each pass combines the new handler with a snapshot; CompareExchange stores
                    // the result only if the field still holds that snapshot, otherwise it returns
                    // the newer value and the loop retries with it, so concurrent adds are not
                    // lost.
                    oldHandler = handler;

                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);

                } while (handler != oldHandler);
            }
            remove {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler oldHandler;

                do
                {
                    oldHandler = handler;

                    // Delegate.Remove drops the last occurrence of value; removing a handler that
                    // was never added leaves the list unchanged, and removing the only one leaves
                    // null.
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);

                } while (handler != oldHandler);
            }
        }

        protected void ForwardPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local first means a concurrent removal between the null check and the
            // call cannot make the invocation hit null.
            PropertyChangedEventHandler handler = _propertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

		#endregion PropertyChanged
	}
}
