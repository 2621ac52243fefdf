/*
 * Holds one party's name, address and contact data for a DHL shipment and reports each real change
 * to listeners. ListZwrotnyDhl uses it for both its sender and its recipient. Each setter compares
 * the new value with the stored one using ordinal comparison. It stores the value only when it
 * differs, then calls OnPropertyChanged with the matching ArgumentyZmian value. The event
 * accessors update the shared propertyChanged field without locks, and OnPropertyChanged reads
 * that field once per notification, so subscribing and raising can overlap across threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [Serializable]
    public class KontrahentDhl24 : INotifyPropertyChanged
    {
        #region zmienne

        private string nazwa;
        private string kodKraju;
        private string kodPocztowy;
        private string miasto;
        private string ulica;
        private string numerDomu;
        private string numerLokalu;
        private string email;
        private string telefon;
        private string nazwisko;

        /// <summary>
        /// Excluded from serialization so subscriber objects are not written out with the data;
        /// after deserialization the field is null and the event starts with no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        #endregion
        #region własności

        /// <summary>
        /// Every setter here uses the same pattern, and the ordinal check is case-sensitive and
        /// treats null and empty as different: "abc" to "ABC" or null to "" raises PropertyChanged,
        /// while setting the same text again does not.
        /// </summary>
        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }
                nazwa = value;
                OnPropertyChanged(ArgumentyZmian.Nazwa);
            }
        }

        public string KodKraju
        {
            get { return kodKraju; }
            set
            {
                if (string.Equals(kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }
                kodKraju = value;
                OnPropertyChanged(ArgumentyZmian.KodKraju);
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

        #endregion

        #region zdarzenia

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The loop reads the current delegate, builds the combined one and swaps it in
                // only if the field still holds what was read. If another thread changed the field
                // in the meantime, CompareExchange returns that newer delegate and the loop
                // retries from it, so no subscription is lost.
                var handler = this.propertyChanged;
                PropertyChangedEventHandler oldHandler;
                do
                {
                    oldHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler) Delegate.Combine(oldHandler, value);
                    // The loop condition casts to object to compare references. Delegate equality
                    // compares invocation lists, so it could end the loop after a failed swap.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, oldHandler);
                } while ((object) handler != (object) oldHandler);
            }
            remove
            {
                // Uses the same retry scheme as add. Delegate.Remove drops the last matching
                // occurrence and yields null once no subscriber remains.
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

        public KontrahentDhl24()
        {
        }

        #endregion

        #region metody
        /// <summary>
        /// Runs after the field is stored, so handlers already read the new value through the
        /// getter.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps a concurrent unsubscribe between the null check and the call
            // from invoking null.
            var handler = this.propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}
