/*
 * A selectable list entry that pairs a source kind with a display name, plus a Zaznaczone flag the
 * user can toggle. Each property raises PropertyChanged only when its value actually changes, so a
 * bound checkbox list stays in sync without sending repeated notifications.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.COMON
{
    public class RekordZrolaDoWyboru : INotifyPropertyChanged
    {
        /// <summary>
        /// The values go through the setters, but no one can have subscribed yet, so no events
        /// fire. A null name is accepted.
        /// </summary>
        public RekordZrolaDoWyboru(Zrodlo zrodlo, string nazwa) {
            RodzajZrodla = zrodlo;
            Nazwa = nazwa;
        }

        bool _zaznaczone;

        /// <summary>
        /// Starts unselected. Setting it to its current value raises nothing, so toggling the same
        /// state twice sends no duplicate events.
        /// </summary>
        public bool Zaznaczone
        {
            get => _zaznaczone;
            set
            {
                if (_zaznaczone == value)
                    return;
                _zaznaczone = value;
                OnPropertyChanged(RekordZrolaDoWyboruProps.Zaznaczone);
            }
        }

        Zrodlo _rodzajZrodla;

        public Zrodlo RodzajZrodla
        {
            get => _rodzajZrodla;
            set
            {
                if (_rodzajZrodla == value)
                    return;
                _rodzajZrodla = value;
                OnPropertyChanged(RekordZrolaDoWyboruProps.RodzajZrodla);
            }
        }

        string _nazwa;

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                // Ordinal comparison: "Abc" replacing "abc" counts as a change and notifies
                // listeners.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal))
                    return;
                _nazwa = value;
                OnPropertyChanged(RekordZrolaDoWyboruProps.Nazwa);
            }
        }

        [NonSerialized]
        PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Subscriptions are swapped in with CompareExchange and retried until no other thread has
        /// changed the delegate in between, so concurrent add or remove calls do not lose handlers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var wasHandler = _propertyChanged;
                PropertyChangedEventHandler handler;
                do
                {
                    handler = wasHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                    wasHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, handler);
                } while (wasHandler != handler);
            }
            remove
            {
                var wasHandler = _propertyChanged;
                PropertyChangedEventHandler handler;
                do
                {
                    handler = wasHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    wasHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, handler);
                } while (wasHandler != handler);
            }
        }

        /// <summary>
        /// Copies the delegate first, so a handler removed on another thread after the check cannot
        /// turn the call into a null dereference.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = _propertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
