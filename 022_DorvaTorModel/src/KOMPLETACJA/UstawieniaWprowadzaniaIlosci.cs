/*
 * Holds two text settings and six flags. The flags are set per case: entry on picking and on
 * removal, plus a warning flag and a blocking flag both for surplus picking and for removal of
 * picked items. Each setter stores a value and raises PropertyChanged only when it differs from
 * the current one, so bound views refresh only on real change. The class is serializable but its
 * event is not, so a serialized copy carries the settings without their listeners.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.KOMPLETACJA
{
    [Serializable]
    public class UstawieniaWprowadzaniaIlosci : INotifyPropertyChanged
    {
        private string _Maska;
        public string Maska
        {
            get
            {
                return _Maska;
            }
            set
            {
                // Ordinal comparison treats text that differs only in case as a change, and treats
                // null and the empty string as different values.
                if (!string.Equals(_Maska, value, StringComparison.Ordinal))
                {
                    _Maska = value;
                    OnPropertyChanged(jq.Maska);
                }
            }
        }

        private string _DomyslnaWartosc;
        public string DomyslnaWartosc
        {
            get
            {
                return _DomyslnaWartosc;
            }
            set
            {
                if (!string.Equals(_DomyslnaWartosc, value, StringComparison.Ordinal))
                {
                    _DomyslnaWartosc = value;
                    OnPropertyChanged(jq.DomyslnaWartosc);
                }
            }
        }

        private bool _UruchamiajPrzyKompletacji;
        public bool UruchamiajPrzyKompletacji
        {
            get
            {
                return _UruchamiajPrzyKompletacji;
            }
            set
            {
                // Flags follow the same rule as the text setters: assigning the value already held
                // raises no event.
                if(_UruchamiajPrzyKompletacji != value)
                {
                    _UruchamiajPrzyKompletacji = value;
                    OnPropertyChanged(jq.UruchamiajPrzyKompletacji);
                }
            }
        }

        private bool _UruchamiajPrzyUsuwaniu;
        public bool UruchamiajPrzyUsuwaniu
        {
            get
            {
                return _UruchamiajPrzyUsuwaniu;
            }
            set
            {
                if (_UruchamiajPrzyUsuwaniu != value)
                {
                    _UruchamiajPrzyUsuwaniu = value;
                    OnPropertyChanged(jq.UruchamiajPrzyUsuwaniu);
                }
            }
        }

        private bool _OstrzegajPrzedKomletacjaNadmiaru;
        public bool OstrzegajPrzedKomletacjaNadmiaru
        {
            get
            {
                return _OstrzegajPrzedKomletacjaNadmiaru;
            }
            set
            {
                if (_OstrzegajPrzedKomletacjaNadmiaru != value)
                {
                    _OstrzegajPrzedKomletacjaNadmiaru = value;
                    OnPropertyChanged(jq.OstrzegajPrzedKomletacjaNadmiaru);
                }
            }
        }

        /// <summary>
        /// No code in this class links the blocking flags to the warning flags, so setting one
        /// never changes the other, and both may be true at once.
        /// </summary>
        private bool _BlokujKompletacjeNadmiaru;
        public bool BlokujKompletacjeNadmiaru
        {
            get
            {
                return _BlokujKompletacjeNadmiaru;
            }
            set
            {
                if (_BlokujKompletacjeNadmiaru != value)
                {
                    _BlokujKompletacjeNadmiaru = value;
                    OnPropertyChanged(jq.BlokujKompletacjeNadmiaru);
                }
            }
        }


        private bool _OstrzegajPrzedUsuwaniemSkompletowanych;
        public bool OstrzegajPrzedUsuwaniemSkompletowanych
        {
            get
            {
                return _OstrzegajPrzedUsuwaniemSkompletowanych;
            }
            set
            {
                if (_OstrzegajPrzedUsuwaniemSkompletowanych != value)
                {
                    _OstrzegajPrzedUsuwaniemSkompletowanych = value;
                    OnPropertyChanged(jq.OstrzegajPrzedUsuwaniemSkompletowanych);
                }
            }
        }


        private bool _BlokujUsuwanieSkompletowanych;
        public bool BlokujUsuwanieSkompletowanych
        {
            get
            {
                return _BlokujUsuwanieSkompletowanych;
            }
            set
            {
                if (_BlokujUsuwanieSkompletowanych != value)
                {
                    _BlokujUsuwanieSkompletowanych = value;
                    OnPropertyChanged(jq.BlokujUsuwanieSkompletowanych);
                }
            }
        }

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field that backs the event, so
        /// subscribers are left out of serialization and a deserialized copy starts with no
        /// handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this with a ready event-args object rather than a property name. The
        /// handler is copied to a local first, so an unsubscribe on another thread between the null
        /// check and the call cannot make it null.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChangedEvent = this.PropertyChanged;
            if (propertyChangedEvent != null)
            {
                propertyChangedEvent(this, eventArgs);
            }
        }
    }
}
