/*
 * Holds a sender's name, postal address and contact details, with no country code, and raises
 * PropertyChanged whenever a setter receives a different value. Each setter does an ordinal check,
 * assigns the field, and then calls OnPropertyChanged with the matching ArgumentyZmian value.
 * Subscriptions go into the propertyChanged field through lock-free compare-and-swap loops, and
 * OnPropertyChanged invokes a snapshot of that field. The class is serializable, but its
 * subscribers are not part of the serialized state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [Serializable]
    public class NadawcaDhl24 : INotifyPropertyChanged
    {
        #region pola

        private string nazwa;
        private string kodPocztowy;
        private string miasto;
        private string ulica;
        private string numerDomu;
        private string numerLokalu;
        private string nazwisko;
        private string email;
        private string telefon;

        /// <summary>
        /// Marked NonSerialized so listeners are not serialized with the sender; a deserialized
        /// instance has no subscribers until new ones attach.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        #endregion
        #region własności

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                // The ordinal, case-sensitive check means "Nowak" to "NOWAK" or null to "" raises
                // a notification, while reassigning identical text does nothing. Every setter in
                // this class behaves the same way.
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }
                nazwa = value;
                OnPropertyChanged(ArgumentyZmian.Nazwa);
            }
        }

        public string KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                if (string.Equals(kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }
                kodPocztowy = value;
                OnPropertyChanged(ArgumentyZmian.KodPocztowy);
            }
        }

        public string Miasto
        {
            get { return miasto; }
            set
            {
                if (string.Equals(miasto, value, StringComparison.Ordinal))
                {
                    return;
                }
                miasto = value;
                OnPropertyChanged(ArgumentyZmian.Miasto);
            }
        }

        public string Ulica
        {
            get { return ulica; }
            set
            {
                if (string.Equals(ulica, value, StringComparison.Ordinal))
                {
                    return;
                }
                ulica = value;
                OnPropertyChanged(ArgumentyZmian.Ulica);
            }
        }

        public string NumerDomu
        {
            get { return numerDomu; }
            set
            {
                if (string.Equals(numerDomu, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerDomu = value;
                OnPropertyChanged(ArgumentyZmian.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get { return numerLokalu; }
            set
            {
                if (string.Equals(numerLokalu, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerLokalu = value;
                OnPropertyChanged(ArgumentyZmian.NumerLokalu);
            }
        }

        public string Nazwisko
        {
            get { return nazwisko; }
            set
            {
                if (string.Equals(nazwisko, value, StringComparison.Ordinal))
                {
                    return;
                }
                nazwisko = value;
                OnPropertyChanged(ArgumentyZmian.Nazwisko);
            }
        }

        public string Email
        {
            get { return email; }
            set
            {
                if (string.Equals(email, value, StringComparison.Ordinal))
                {
                    return;
                }
                email = value;
                OnPropertyChanged(ArgumentyZmian.Email);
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
                OnPropertyChanged(ArgumentyZmian.Telefon);
            }
        }

        #endregion
        #region zdarzenia

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Retries until CompareExchange confirms the field still held oldHandler at the
                // moment of the swap. A subscriber added by another thread in between is picked up
                // on the next pass instead of being overwritten.
                var handler = this.propertyChanged;
                PropertyChangedEventHandler oldHandler;
                do
                {
                    oldHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler) Delegate.Combine(oldHandler, value);
                    // Comparing as object keeps the check a reference test, which is what tells
                    // whether this thread's swap actually happened.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, oldHandler);
                } while ((object) handler != (object) oldHandler);
            }
            remove
            {
                // Mirrors add: Delegate.Remove takes out the last matching occurrence, and
                // removing the final subscriber leaves the field null.
                var handler = this.propertyChanged;
                PropertyChangedEventHandler oldHandler;
                do
                {
                    oldHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler) Delegate.Remove(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, oldHandler);
                } while ((object) handler != (object) oldHandler);
            }
        }

        #endregion
        #region konstruktory

        public NadawcaDhl24()
        {
        }

        #endregion
        #region metody

        /// <summary>
        /// Each setter calls this after storing the new value, so handlers reading the property get
        /// the updated text.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once guards against another thread unsubscribing between the null
            // test and the invocation.
            var handler = this.propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}
