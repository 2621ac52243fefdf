/*
 * Settings for warehouse locations: a list of column names holding the location, a separator
 * string, and the product field that hand-edited locations are written to. Each setter skips a
 * value equal to the current one and otherwise raises PropertyChanged. The first two setters take
 * their event args from UstawieniaKolumn, while PoleDoZapisu builds new args from nameof on each
 * change. The column list starts empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA
{
    [Serializable]
    public class MiejsceMagazynoweUstawienia : INotifyPropertyChanged
    {
        List<string> _kolumnyZMiejscem;
        public List<string> KolumnyZMiejscem
        {
            get
            {
                return _kolumnyZMiejscem;
            }
            set
            {
                // List<T> does not override Equals, so Object.Equals compares references here.
                // Assigning a different list with the same names still raises the event, while
                // adding to or removing from the current list raises nothing.
                if (Object.Equals(_kolumnyZMiejscem, value))
                {
                    return;
                }

                this._kolumnyZMiejscem = value;
                OnPropertyChanged(UstawieniaKolumn.KolumnyZMiejscem);
            }
        }

        /// <summary>
        /// Left null until set; the constructor gives it no default.
        /// </summary>
        string _znakRozdzielenia;
        public string ZnakRozdzielenia
        {
            get
            {
                return _znakRozdzielenia;
            }
            set
            {
                if (String.Equals(_znakRozdzielenia, value))
                {
                    return;
                }

                this._znakRozdzielenia = value;
                OnPropertyChanged(UstawieniaKolumn.ZnakRozdzielenia);
            }
        }

        string _poleDoZapisu;
        /// <summary>
        /// The name of the product text field that locations added or removed by hand are written
        /// to (for Subiekt GT a PoleTekstoweTowaruSubiektGt member name). Empty means none is set.
        /// </summary>
        public string PoleDoZapisu
        {
            get
            {
                return _poleDoZapisu;
            }
            set
            {
                if (String.Equals(_poleDoZapisu, value))
                {
                    return;
                }

                this._poleDoZapisu = value;
                // Using nameof keeps the event's property name in step with a rename of the
                // property.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoleDoZapisu)));
            }
        }

        public MiejsceMagazynoweUstawienia()
        {
            // Assigned through the setter; the new list differs from null, so OnPropertyChanged
            // runs, but no handlers can be attached yet.
            KolumnyZMiejscem = new System.Collections.Generic.List<string>();
        }

        #region PropertyChanged implementacja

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
                // The new delegate is written only if _propertyChanged still equals the snapshot
                // taken at the top, so concurrent subscriptions are not lost.
                do
                {
                    handler = _propertyChanged;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this._propertyChanged,
                               newHandler, handler) != handler);
            }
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
            // Because the snapshot is invoked, a handler removed on another thread during this
            // call may still receive this one event.
            var temp = _propertyChanged;
            if (temp != null)
                temp(this, eventArgs);
        }

        #endregion


    }
}
