/*
 * Holds return instructions: a day count, a flag, and a return method that defaults to
 * LADOWO_MORSKA. Like AdresPoczty, it implements INotifyPropertyChanged itself. Setters skip equal
 * values, store the new one and raise the event. Subscribers are kept in one non-serialized
 * delegate field updated by a compare-and-swap loop, and RaisePropertyChanged invokes a local copy
 * of that field.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class ZwrotType : INotifyPropertyChanged
    {
        private int _poLiczbieDni;
        private bool _traktowacValrelioPorzucona;
        private SposobZwrotuType _sposobZwrotu;
        /// <summary>
        /// Left out of serialization, so a deserialized instance starts without subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// The default is set through the property setter. Nothing can have subscribed yet, so no
        /// event reaches anyone, and if the enum's default value already equals LADOWO_MORSKA the
        /// setter returns early.
        /// </summary>
        public ZwrotType()
        {
            this.SposobZwrotu = SposobZwrotuType.LADOWO_MORSKA;
        }

        /// <summary>
        /// Any int is accepted, including zero or negative values; nothing here checks the range.
        /// </summary>
        public int PoLiczbieDni
        {
            get
            {
                return this._poLiczbieDni;
            }
            set
            {
                if (this._poLiczbieDni == value)
                    return;
                this._poLiczbieDni = value;
                this.RaisePropertyChanged(nameof (PoLiczbieDni));
            }
        }

        public bool TraktowacValrelioPorzucona
        {
            get
            {
                return this._traktowacValrelioPorzucona;
            }
            set
            {
                if (this._traktowacValrelioPorzucona == value)
                    return;
                this._traktowacValrelioPorzucona = value;
                this.RaisePropertyChanged(nameof (TraktowacValrelioPorzucona));
            }
        }

        public SposobZwrotuType SposobZwrotu
        {
            get
            {
                return this._sposobZwrotu;
            }
            set
            {
                if (this._sposobZwrotu == value)
                    return;
                this._sposobZwrotu = value;
                this.RaisePropertyChanged(nameof (SposobZwrotu));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free add: retries until CompareExchange confirms the field still held the
            // delegate that the new combination was built from.
            add
            {
                PropertyChangedEventHandler changedEventHandler = this._propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = changedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    changedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newHandler, comparand);
                }
                while (changedEventHandler != comparand);
            }
            // Same loop with Delegate.Remove; removing a handler that is not present leaves the
            // field as it was.
            remove
            {
                PropertyChangedEventHandler changedEventHandler = this._propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = changedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    changedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newHandler, comparand);
                }
                while (changedEventHandler != comparand);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            this.RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against a concurrent remove setting the field to null between
            // the check and the call.
            PropertyChangedEventHandler propertyChanged = this._propertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
