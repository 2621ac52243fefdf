/*
 * Wraps one UstawieniaAkcjiWydrukuDokumentuSubiektGt settings object for binding, raising
 * PropertyChanged whenever Ustawienia is replaced by a different value.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class UstawieniaAkcjiWydrukuDokumentuSubiektGtViewModel : INotifyPropertyChanged
    {
        public UstawieniaAkcjiWydrukuDokumentuSubiektGtViewModel(UstawieniaAkcjiWydrukuDokumentuSubiektGt ustawienia)
        {
            Ustawienia = ustawienia;
        }

        private UstawieniaAkcjiWydrukuDokumentuSubiektGt _ustawienia;
        public UstawieniaAkcjiWydrukuDokumentuSubiektGt Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // An equal value, including null replaced by null, returns early, so listeners are
                // not told of a change that did not happen.
                if (object.Equals(_ustawienia, value)) { return; }
                _ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }
        #region INotifyPropertyChanged
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a subscriber removed after the null check cannot
            // leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }

}
