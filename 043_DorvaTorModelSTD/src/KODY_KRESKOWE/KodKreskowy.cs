/*
 * Extends KodKreskowyZapis with IdRekordu, the only property here that raises PropertyChanged. The
 * inherited IdKodu, IdObiektu, TypObiektu and Kod are auto-properties and change silently, so
 * bindings on them get no notification from this class.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.KODY_KRESKOWE
{
    /// <summary>
    /// The base class is also marked Serializable, which binary serialization of this derived type
    /// needs; the handler field below is excluded, so a deserialized copy has no subscribers.
    /// </summary>
    [Serializable]
    public class KodKreskowy : KodKreskowyZapis, INotifyPropertyChanged
    {
        #region Konstruktory
        public KodKreskowy() : base()
        {

        }
        #endregion Konstruktory

        #region Wlasciwosci
        private long _IdRekordu;
        public long IdRekordu
        {
            get { return this._IdRekordu; }
            set
            {
                // Plain long comparison: setting 5 twice in a row raises one event only.
                if (this._IdRekordu == value)
                    return;
                this._IdRekordu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdRekordu)));
            }
        }
        #endregion Wlasciwosci

        #region INotifyPropertyChange
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedHandler;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var oldHandler = this.PropertyChangedHandler;
                PropertyChangedEventHandler assumed;

                do
                {
                    assumed = oldHandler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
                    // If another thread replaced the handler after it was read, CompareExchange
                    // returns that newer value and the loop rebuilds the combination from it.
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedHandler, newHandler, assumed);
                }
                while (oldHandler != assumed);
            }
            remove
            {
                var oldHandler = this.PropertyChangedHandler;
                PropertyChangedEventHandler assumed;

                do
                {
                    assumed = oldHandler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedHandler, newHandler, assumed);
                }
                while (oldHandler != assumed);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy stops a concurrent removal from nulling the delegate between the
            // check and the invoke.
            var temporaryEventHandler = this.PropertyChangedHandler;
            if (temporaryEventHandler != null)
                temporaryEventHandler(this, eventArgs);
        }
        #endregion INotifyPropertyChange
    }
}
