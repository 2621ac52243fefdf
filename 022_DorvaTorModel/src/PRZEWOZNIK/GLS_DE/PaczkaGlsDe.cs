/*
 * Holds one GLS DE parcel's data as a bindable, serializable object: carrier ids, number, weight,
 * references, notes, tracking details and an UslugiGlsDe block of extra services. Each setter
 * compares the new value with the stored one and calls OnPropertyChanged only when they differ.
 * OnPropertyChanged invokes the handlers attached through the PropertyChanged accessors. The
 * handler field is excluded from serialization, so a deserialized parcel carries no subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    [Serializable]
    public class PaczkaGlsDe : INotifyPropertyChanged
    {
        public PaczkaGlsDe()
        {
            
            // Both members are created here so a new parcel never starts with a null Referencje or
            // Uslugi. UslugiNaGlownyService.Agreguj reads x.Uslugi directly and depends on this.
            // No handler can be attached yet, so these assignments raise nothing.
            Referencje = new List<string>();
            Uslugi = new UslugiGlsDe();
        }
        #region props

        private long _idListu;
        /// <summary>
        ///     Id listu przewozowego w API
        /// </summary>
        public long IdListu
        {
            get => _idListu;
            set
            {
                if (_idListu == value) return;
                _idListu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdListu)));
            }
        }

        private long _idHistorii;
        /// <summary>
        ///     Id historii
        /// </summary>
        public long IdHistorii
        {
            get => _idHistorii;
            set
            {
                if (_idHistorii == value) return;
                _idHistorii = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdHistorii)));
            }
        }


        private string _numer;
        /// <summary>
        ///     Numer kolejny paczki np. jeśli w formularzu był 1000000009 to dla kolejnej paczki będzie się inkremetnował ostatni znak
        /// </summary>
        public string Numer
        {
            get => _numer;
            set
            {
                // The comparison is ordinal, so "ABC" and "abc" count as different and raise an
                // event. Two nulls count as equal and raise none.
                if (string.Equals(_numer, value, StringComparison.Ordinal)) return;
                _numer = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
            }
        }

        private decimal _waga;
        /// <summary>
        ///     Waga przesyłek  maksymalnie 31 kg.
        /// </summary>
        public decimal Waga
        {
            get => _waga;
            set
            {
                // decimal.Equals compares numeric value, not scale, so changing 2.5m to 2.50m
                // raises no event. No range check happens here: any decimal, including zero or a
                // negative, is stored.
                if (decimal.Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }
        /// <summary>
        ///     Referencje przesyłki, maksymalnie 35 znaków (35 referencji)
        /// </summary>
        private List<string> _referencje;
        public List<string> Referencje
        {
            get => _referencje;
            set
            {
                // For List<string>, Equals falls back to reference comparison. Assigning a
                // different list with identical contents still raises an event. Adding or removing
                // items in the current list raises none.
                if (Equals(_referencje, value)) return;
                _referencje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencje)));
            }
        }
        /// <summary>
        ///     Uwagi do przesyłki
        /// </summary>
        private string _uwagi;
        public string Uwagi
        {
            get => _uwagi;
            set
            {
                if (string.Equals(_uwagi, value, StringComparison.Ordinal)) return;
                _uwagi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uwagi)));
            }
        }
        /// <summary>
        ///     Usługi dodatkowe
        /// </summary>
        private UslugiGlsDe _uslugi;
        public UslugiGlsDe Uslugi
        {
            get => _uslugi;
            set
            {
                // UslugiGlsDe does not override Equals, so this is a reference check and only
                // assigning another instance notifies. Edits inside the current Uslugi raise
                // events on that object, not on the parcel.
                if (Equals(_uslugi, value)) return;
                _uslugi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uslugi)));
            }
        }
       
        /// <summary>
        /// NonSerialized keeps subscribed listener objects out of the serialized data. After
        /// deserialization this field is null until something subscribes again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        private string _idTrackingu;
        private string _location;

        /// <summary>
        ///     Id trackingu do śledzenia paczki
        /// </summary>
        public string IdTrackingu
        {
            get => _idTrackingu;
            set
            {
                if (string.Equals(_idTrackingu, value, StringComparison.Ordinal)) return;
                _idTrackingu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTrackingu)));
            }
        }

        public string Location
        {
            get => _location;
            set
            {
                if (string.Equals(_location, value, StringComparison.Ordinal)) return;
                _location = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Location)));
            }
        }

        #endregion
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Subscribing takes no lock. The accessor snapshots the delegate and builds the
                // combined one. CompareExchange stores it only if the field still equals the
                // snapshot. If another thread changed the field meanwhile, the returned value
                // becomes the new snapshot and the loop retries, so concurrent subscriptions are
                // not lost.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler initialHandler;
                do
                {
                    initialHandler = handler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Combine(initialHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, initialHandler);
                } while (!ReferenceEquals(handler, initialHandler));
            }
            remove
            {
                // This is the same retry loop with Delegate.Remove. Removing a handler that was
                // never added leaves the delegate unchanged.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler initialHandler;
                do
                {
                    initialHandler = handler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, initialHandler);
                } while (!ReferenceEquals(handler, initialHandler));
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The field is copied to a local first. A handler removed on another thread between
            // the null check and the call therefore cannot cause a null invocation.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
