/*
 * Holds the labeller automaton's settings: a query string, a polling interval, working and break
 * hour ranges, and weekend work flags. Every setter compares the new value with the stored one and
 * raises PropertyChanged only when they differ, so a bound view is not refreshed for an unchanged
 * value. Subscribers are kept in one delegate field that is updated with a lock-free
 * compare-and-swap loop, so threads can add and remove handlers concurrently. The file name for
 * saving comes from the static NAZWA_PLIKU through GetNazwaPliku.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.Automat
{
    [Serializable]
    public class UstawieniaAutomatuEtykietatora : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        #region Zmienne
        /// <summary>
        /// Marked NonSerialized so subscribed handlers are not written out with the settings by
        /// formatters that honour the attribute; such formatters leave it null after loading, so no
        /// handler runs until one subscribes again.
        /// </summary>
        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;
        private string _select;
        private int _interwalOdpytywania;

        private bool _czyPracaWOkreslonychGodzinach;
        private int _godzinaPracyOd;
        private int _godzinaPracyDo;

        private bool _czyPrzerwaWPracy;
        private int _godzinaPrzerwyOd;
        private int _godzinaPrzerwyDo;

        private bool _pracujWSobote;
        private bool _pracujWNiedziele;
        #endregion
        #region Właściwości
        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public string Select
        {
            get => _select;
            set
            {
                // Ordinal comparison is case-sensitive, so "a" to "A" raises an event; null to
                // null returns early, but null to "" counts as a change.
                if (string.Equals(_select, value, StringComparison.Ordinal))
                    return;
                _select = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Select)));
            }
        }

        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public int InterwalOdpytywania
        {
            get => _interwalOdpytywania;
            set
            {
                if (_interwalOdpytywania == value)
                    return;
                _interwalOdpytywania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(InterwalOdpytywania)));
            }
        }


        /// <summary>
        /// Each hour setter checks and notifies only its own property, so setting both ends of a
        /// range raises two separate events, and a listener handling the first can see the new
        /// start with the old end.
        /// </summary>
        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public bool CzyPracaWOkreslonychGodzinach
        {
            get => _czyPracaWOkreslonychGodzinach;
            set
            {
                if (_czyPracaWOkreslonychGodzinach == value)
                    return;
                _czyPracaWOkreslonychGodzinach = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPracaWOkreslonychGodzinach)));
            }
        }

        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public int GodzinaPracyOd
        {
            get => _godzinaPracyOd;
            set
            {
                if (_godzinaPracyOd == value)
                    return;
                _godzinaPracyOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaPracyOd)));
            }
        }

        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public int GodzinaPracyDo
        {
            get => _godzinaPracyDo;
            set
            {
                if (_godzinaPracyDo == value)
                    return;
                _godzinaPracyDo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaPracyDo)));
            }
        }

        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public bool CzyPrzerwaWPracy
        {
            get => _czyPrzerwaWPracy;
            set
            {
                if (_czyPrzerwaWPracy == value)
                    return;
                _czyPrzerwaWPracy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPrzerwaWPracy)));
            }
        }

        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public int GodzinaPrzerwyOd
        {
            get => _godzinaPrzerwyOd;
            set
            {
                if (_godzinaPrzerwyOd == value)
                    return;
                _godzinaPrzerwyOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaPrzerwyOd)));
            }
        }

        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public int GodzinaPrzerwyDo
        {
            get => _godzinaPrzerwyDo;
            set
            {
                if (_godzinaPrzerwyDo == value)
                    return;
                _godzinaPrzerwyDo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaPrzerwyDo)));
            }
        }

        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public bool PracujWSobote
        {
            get => _pracujWSobote;
            set
            {
                if (_pracujWSobote == value)
                    return;
                _pracujWSobote = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PracujWSobote)));
            }
        }

        [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
        public bool PracujWNiedziele
        {
            get => _pracujWNiedziele;
            set
            {
                if (_pracujWNiedziele == value)
                    return;
                _pracujWNiedziele = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PracujWNiedziele)));
            }
        }
        #endregion
        #region Konstruktory
        /// <summary>
        /// The setter runs here, but no handler can be subscribed yet, so the event has no
        /// listener; a newly created instance therefore starts with an interval of 1000 and all
        /// flags false.
        /// </summary>
        public UstawieniaAutomatuEtykietatora()
        {
            InterwalOdpytywania = 1000;
        }
        #endregion
        #region Metody
        /// <summary>
        /// Reads the static field at call time, so any value later assigned to NAZWA_PLIKU is what
        /// this returns.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
        #endregion
        #region Eventy
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Compare-and-swap loop: take a snapshot, build the combined delegate from it, and
                // store it only if the field still holds that snapshot. CompareExchange returns
                // the value it found, so a mismatch means another thread changed the list and the
                // loop retries with that newer value.
                var handler = _propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = Interlocked.CompareExchange(ref _propertyChanged,
                        (PropertyChangedEventHandler)Delegate.Combine(assumed, value), assumed);
                } while (handler != assumed);
            }
            remove
            {
                var handler = _propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    // Delegate.Remove returns the list unchanged when the handler is not in it, so
                    // removing an absent handler just stores the same value; removing the last
                    // handler leaves null.
                    handler = Interlocked.CompareExchange(ref _propertyChanged,
                        (PropertyChangedEventHandler)Delegate.Remove(assumed, value), assumed);
                } while (handler != assumed);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once into a local means a handler removed by another thread after
            // this read cannot turn it into null between the check and the call.
            var handler = _propertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion

        /// <summary>
        /// Static, so every instance reports the same name.
        /// </summary>
        public static string NAZWA_PLIKU = "UstawieniaAutomatuEtykietatora.xml";
    }
}
