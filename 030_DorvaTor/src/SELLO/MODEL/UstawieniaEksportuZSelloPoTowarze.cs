/*
 * Holds the options for an export sorted by product as a serializable settings object that raises
 * change notifications: one sort type and five boolean flags. Each setter returns early when the
 * value is unchanged, otherwise stores it and raises PropertyChanged with the property's name.
 * Handlers are kept in a non-serialized delegate field updated without locks, so a restored object
 * starts with no subscribers. The flags are separate fields, and the class applies no rule between
 * them, so any combination can be stored.
 */
using System;
using System.ComponentModel;
using System.Threading;
using DorvaTor.SELLO.ENUMS;

namespace DorvaTor.SELLO.MODEL
{
    [Serializable]
    public class UstawieniaEksportuZSelloPoTowarze : INotifyPropertyChanged
    {
        #region Fields

        private TypSortowaniaSortowaniaPoTowarzeSello _typSortowania;
        private bool _zawszeUruchamiajKompletacje;
        private bool _uruchamiajKompletacjeValrelioWiecejNizJeden;
        private bool _nieUruchamiajKompletacji;
        private bool _wykluczPaczkiZNrLpWSello;
        private bool _wykluczPaczkiZListemWHistorii;

        #endregion Fields

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Not saved with the settings; null after restoring until someone subscribes.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparandHandler;
                // Read, combine, then swap only if unchanged; a concurrent add or remove makes the
                // swap fail and the loop retries with the newer list.
                do
                {
                    original = _propertyChanged;
                    newHandler = (PropertyChangedEventHandler)
                        Delegate.Combine(original, value);
                    comparandHandler = original;
                    original = Interlocked.CompareExchange(ref _propertyChanged,
                        newHandler, comparandHandler);
                }
                while (original != comparandHandler);
            }
            remove
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparandHandler;
                do
                {
                    original = _propertyChanged;
                    // If the handler isn't subscribed, Remove returns the list unchanged; removing
                    // the last one leaves null.
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    comparandHandler = original;
                    original = Interlocked.CompareExchange(ref _propertyChanged,
                        newHandler, comparandHandler);
                }
                while (original != comparandHandler);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Local copy guards against the field turning null between the check and the call;
            // handlers run synchronously after the new value is stored.
            PropertyChangedEventHandler propertyChanged = _propertyChanged;

            if (propertyChanged != null)
                propertyChanged(this, eventArgs);
        }

        #endregion INotifyPropertyChanged Members

        /// <summary>
        /// Defaults for a new instance. UruchamiajKompletacjeValrelioWiecejNizJeden and
        /// WykluczPaczkiZNrLpWSello are on, and the other flags stay false. The binary formatter
        /// skips this constructor, so restored settings keep their saved values, including false
        /// where the default is true.
        /// </summary>
        public UstawieniaEksportuZSelloPoTowarze()
        {
            UruchamiajKompletacjeValrelioWiecejNizJeden = true;
            // The default sort type is also set here, which the summary above does not list; these
            // assignments go through the setters, but no handler can be attached while the
            // constructor runs.
            TypSortowania = TypSortowaniaSortowaniaPoTowarzeSello.PojedynczeWielokrotneInnePoSymbolu;
            WykluczPaczkiZNrLpWSello = true;
        }

        public TypSortowaniaSortowaniaPoTowarzeSello TypSortowania
        {
            get { return this._typSortowania; }
            set
            {
                if (_typSortowania == value)
                    return;
                _typSortowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypSortowania)));
            }
        }

        public bool ZawszeUruchamiajKompletacje
        {
            get { return this._zawszeUruchamiajKompletacje; }
            set
            {
                if (_zawszeUruchamiajKompletacje == value)
                    return;
                _zawszeUruchamiajKompletacje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZawszeUruchamiajKompletacje)));
            }
        }

        public bool UruchamiajKompletacjeValrelioWiecejNizJeden
        {
            get { return this._uruchamiajKompletacjeValrelioWiecejNizJeden; }
            set
            {
                if (_uruchamiajKompletacjeValrelioWiecejNizJeden == value)
                    return;
                _uruchamiajKompletacjeValrelioWiecejNizJeden = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchamiajKompletacjeValrelioWiecejNizJeden)));
            }
        }

        /// <summary>
        /// Stored independently of ZawszeUruchamiajKompletacje and
        /// UruchamiajKompletacjeValrelioWiecejNizJeden; setting one flag does not clear the others.
        /// </summary>
        public bool NieUruchamiajKompletacji
        {
            get { return this._nieUruchamiajKompletacji; }
            set
            {
                if (_nieUruchamiajKompletacji == value)
                    return;
                _nieUruchamiajKompletacji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieUruchamiajKompletacji)));
            }
        }

        public bool WykluczPaczkiZNrLpWSello
        {
            get { return _wykluczPaczkiZNrLpWSello; }
            set
            {
                if (_wykluczPaczkiZNrLpWSello == value)
                    return;
                _wykluczPaczkiZNrLpWSello = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykluczPaczkiZNrLpWSello)));
            }
        }

        public bool WykluczPaczkiZListemWHistorii
        {
            get => _wykluczPaczkiZListemWHistorii;
            set
            {
                // Defaults to false on a new instance, since the constructor does not set it.
                if (_wykluczPaczkiZListemWHistorii == value)
                    return;
                _wykluczPaczkiZListemWHistorii = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykluczPaczkiZListemWHistorii)));
            }
        }
    }
}
