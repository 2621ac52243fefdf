/*
 * Wraps a print-action settings object so it can be bound. The only state is the wrapped
 * UstawieniaAkcjiWydrukuSubiektNexo. Replacing it through the Ustawienia setter raises
 * PropertyChanged with the shared ArgumentyZmian.Ustawienia arguments, and subscribers are held in
 * a delegate field behind explicit event accessors.
 */
using DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE;
using System.Collections.Generic;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class UstawieniaAkcjiWydrukuSubiektNexoViewModel : INotifyPropertyChanged
    {
        #region Atrybuty
        private UstawieniaAkcjiWydrukuSubiektNexo _ustawienia;
        #endregion
        #region Konstruktory
        public UstawieniaAkcjiWydrukuSubiektNexoViewModel(UstawieniaAkcjiWydrukuSubiektNexo ustawienia)
        {
            // The value goes through the setter, but no handler can be attached yet, so nothing
            // hears that event.
            Ustawienia = ustawienia;
        }
        #endregion
        #region Wlasciwosci

        public UstawieniaAkcjiWydrukuSubiektNexo Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // object.Equals treats two nulls or the same instance as equal, so reassigning the
                // current settings raises nothing. Edits made inside the settings object are not
                // reported by this view model.
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged(ArgumentyZmian.Ustawienia);
            }
        }
        #endregion

        #region INotifyPropertyChanged implementation        
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value); }
            remove { _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value); }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = _propertyChanged;

            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
