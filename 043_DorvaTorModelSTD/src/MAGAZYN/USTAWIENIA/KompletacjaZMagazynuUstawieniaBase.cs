/*
 * Base picking settings with one value, the left panel width, which defaults to 400 and raises
 * PropertyChanged only when it actually changes. GetNazwaPliku throws here, so saving to a file
 * needs a subclass that overrides it, such as KompletacjaZMagazynuUstawienia. Subscriptions use a
 * compare-exchange loop, and raising the event invokes a snapshot of the handler field.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA
{
    [Serializable]
    public class KompletacjaZMagazynuUstawieniaBase : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        private int _szerokoscLewegoPanelu;
        public int SzerokoscLewegoPanelu
        {
            get
            {
                return _szerokoscLewegoPanelu;
            }
            set
            {
                // Equal widths return early, so no event is raised for an unchanged value.
                if (_szerokoscLewegoPanelu == value)
                {
                    return;
                }


                _szerokoscLewegoPanelu = value;
                OnPropertyChanged(UstawieniaKolumn.SzerokoscLewegoPanelu);
            }
        }

        public KompletacjaZMagazynuUstawieniaBase()
        {
            // This assignment goes through the setter, so the change from 0 to 400 does call
            // OnPropertyChanged, but no handler can be attached yet inside the constructor.
            SzerokoscLewegoPanelu = 400;
        }

        /// <summary>
        /// Throws NotImplementedException on the base type; code that persists settings must hold a
        /// derived instance that overrides this method.
        /// </summary>
        public virtual string GetNazwaPliku()
        {
            throw new NotImplementedException("Nalezy użyć metody z klasy dziedziczącej");
        }

        #region INotify

        /// <summary>
        /// Not serialized, so handlers are not saved with the settings and a deserialized instance
        /// has none.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler newHandler;
                do
                {
                    handler = _propertyChanged;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this._propertyChanged,
                               newHandler, handler) != handler);
            }
            // Delegate.Remove of a handler that was never added returns the list unchanged, so the
            // exchange succeeds and the removal does nothing.
            remove
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler newHandler;
                do
                {
                    handler = this._propertyChanged;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this._propertyChanged,
                               newHandler, handler) != handler);
            }
        }
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Invoking the local snapshot avoids a null call if the last handler is removed after
            // the check.
            var temp = _propertyChanged;
            if (temp != null)
                temp(this, eventArgs);
        }

        #endregion
    }
}
