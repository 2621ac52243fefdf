/*
 * Holds a FedEx account's KluczApi, NumerKuriera, NumerKontaBankowego, sender data, payer kind and
 * third-party payer, and raises PropertyChanged when any of them is replaced. Setters skip the
 * event when the new value equals the old one. Strings are compared ordinally, the enum by ==, and
 * the two nested objects by object.Equals. The constructor fills in a fresh DaneNadawcyFedEx, the
 * Nadawca payer kind and a new RekordPlatnikaFedEx, so neither nested property is null on a new
 * instance. Subscribers are kept in a [NonSerialized] delegate field updated by a compare-and-swap
 * loop.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    /// <summary>
    /// Reprezentacja konta FedEx
    /// </summary>
    [Serializable]
    public class KontoFedEx : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        private string _kluczApi;
        private string _numerKuriera;
        private string _numerKontaBankowego;
        private DaneNadawcyFedEx _daneNadawcy;
        private RodzajPlatnika _placi;
        private RekordPlatnikaFedEx _trzeciPlatnik;

        // Definicja zdarzenia, ktore informuje o zmianie atrybutu
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;


        /// <summary>
        /// Values are assigned through the setters; no handler can be attached yet, so these
        /// assignments notify nobody.
        /// </summary>
        public KontoFedEx()
        { 
            DaneNadawcy = new DaneNadawcyFedEx();
            Placi = RodzajPlatnika.Nadawca;
            TrzeciPlatnik = new RekordPlatnikaFedEx();
        }

        public string KluczApi
        {
            get { return this._kluczApi; }
            set
            {
                // Ordinal and case sensitive: a key that differs only in letter case counts as a
                // change and raises the event.
                if (string.Equals(this._kluczApi, value, StringComparison.Ordinal))
                    return;

                this._kluczApi = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.KluczApi);
            }
        }

        public string NumerKuriera
        {
            get { return this._numerKuriera; }
            set
            {
                if (string.Equals(this._numerKuriera, value, StringComparison.Ordinal))
                    return;

                this._numerKuriera = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.NumerKuriera);
            }
        }

        public string NumerKontaBankowego
        {
            get { return this._numerKontaBankowego; }
            set
            {
                if (string.Equals(this._numerKontaBankowego, value, StringComparison.Ordinal))
                    return;

                this._numerKontaBankowego = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.NumerKontaBankowego);
            }
        }

        public DaneNadawcyFedEx DaneNadawcy
        {
            get { return this._daneNadawcy; }
            set
            {
                // DaneNadawcyFedEx does not override Equals, so this is a reference check:
                // assigning a Clone() with identical values still raises the event, while edits
                // made inside the current object raise only that object's own event.
                if (object.Equals(this._daneNadawcy, value))
                    return;

                this._daneNadawcy = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.DaneNadawcy);
            }
        }

        public RodzajPlatnika Placi
        {
            get { return this._placi; }
            set
            {
                // Compares enum values, so assigning the current RodzajPlatnika again returns
                // without an event.
                if (this._placi == value)
                    return;

                this._placi = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.Placi);
            }
        }

        public RekordPlatnikaFedEx TrzeciPlatnik
        {
            get { return this._trzeciPlatnik; }
            set
            {
                // object.Equals is true for two nulls and for the same reference; any other pair
                // is decided by RekordPlatnikaFedEx's own Equals.
                if (object.Equals(this._trzeciPlatnik, value))
                    return;

                this._trzeciPlatnik = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.TrzeciPlatnik);
            }
        }

		#region PropertyChanged

		public event PropertyChangedEventHandler PropertyChanged
        {
            add {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler oldHandler;

                do
                {
                    // A failed CompareExchange returns the handler another thread stored in the
                    // meantime; the loop retries against it, so no concurrent subscription is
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

                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);

                } while (handler != oldHandler);
            }
        }

        protected void ForwardPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the call on the same delegate, even if
            // another thread unsubscribes in between.
            PropertyChangedEventHandler handler = _propertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

		#endregion PropertyChanged
	}
}
