/*
 * A serializable settings profile with an id, audit data and a name, which reports changes to
 * listeners through INotifyPropertyChanged. Every setter returns early when the new value equals
 * the stored one; otherwise it stores the value and raises PropertyChanged with a prepared
 * event-args object. Subscriptions use a lock-free compare-and-swap loop on a handler field that
 * is left out of serialization.
 */
using DorvaTor.ModelSTD.COMMON;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.UZYTKOWNICY
{
    [Serializable]
    public class  ProfilUstawien: DorvaTor.ModelSTD.COMMON.INTERFEJSY.IAudytowalny, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A new profile starts with audit data already created, so Audyt is not null after
        /// construction.
        /// </summary>
        public ProfilUstawien()
        {
            this.Audyt = new DaneAudytowe(0);
        }

        private int _id;

        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                ProfilUstawien instance = this;

                // The early return keeps listeners from hearing about assignments that change
                // nothing, such as setting ID to its current value.
                if (this._id == value)
                {
                    return;
                }
                this._id = value;
                instance.OnPropertyChanged(jq.ID);
            }
        }

        private DaneAudytowe _audyt;

        public DaneAudytowe Audyt
        {
            get
            {
                return this._audyt;
            }
            set
            {
                ProfilUstawien instance = this;

                // The static object.Equals treats two nulls or the same reference as equal and
                // otherwise leaves the decision to DaneAudytowe's own Equals.
                if (Equals(this._audyt, value))
                {
                    return;
                }
                this._audyt = value;
                instance.OnPropertyChanged(jq.Audyt);
            }
        }

        private string _nazwa;

        public string Nazwa
        {
            get
            {
                return this._nazwa;
            }
            set
            {
                ProfilUstawien instance = this;

                // The comparison is ordinal, so "abc" replacing "Abc" counts as a change and
                // raises the event.
                if (string.Equals(this._nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._nazwa = value;
                instance.OnPropertyChanged(jq.Nazwa);
            }
        }

        /// <summary>
        /// Not serialized, so subscribers are not written out with the profile; a deserialized copy
        /// starts with no handlers.
        /// </summary>
        [NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Delegates are immutable, so each pass builds a combined handler from a snapshot and
            // installs it only if the field still holds that snapshot. If another thread changed
            // the field in between, CompareExchange returns the newer value and the loop retries
            // with it, so no subscription is lost.
            add
            {
                System.ComponentModel.PropertyChangedEventHandler h = this._propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler a;
                do
                {
                    a = h;
                    System.ComponentModel.PropertyChangedEventHandler b;
                    b = (System.ComponentModel.PropertyChangedEventHandler)
                        System.Delegate.Combine(a, value);
                    h = System.Threading.Interlocked.CompareExchange
                        (ref this._propertyChanged, b, a);
                }
                while ((object)h != (object)a);
            }
            // Uses the same retry loop as add, but with Delegate.Remove; removing a handler that
            // was never added leaves the list unchanged.
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler h = this._propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler a;
                do
                {
                    a = h;
                    System.ComponentModel.PropertyChangedEventHandler b;
                    b = (System.ComponentModel.PropertyChangedEventHandler)
                        System.Delegate.Remove(a, value);
                    h = System.Threading.Interlocked.CompareExchange
                        (ref this._propertyChanged, b, a);
                }
                while ((object)h != (object)a);
            }
        }

        /// <summary>
        /// Notifies the subscribers whenever a property on this object has a new value.
        /// </summary>
        /// <param name="eventArgs">
        /// Event arguments which identifies what property changed.
        /// </param>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the field to a local first means an unsubscribe on another thread between
            // the null check and the call cannot leave a null to invoke.
            System.ComponentModel.PropertyChangedEventHandler h = this._propertyChanged;
            if (h != null)
                h(this, eventArgs);
        }
    }
}
