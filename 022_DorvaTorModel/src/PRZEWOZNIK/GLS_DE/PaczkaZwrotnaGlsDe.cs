/*
 * Holds a GLS DE return parcel: carrier list id, number, weight, references and tracking details.
 * It has no services block, notes or history id, unlike PaczkaGlsDe. Each setter calls
 * OnPropertyChanged only when the value actually changes. Subscribers attach through add and
 * remove accessors that take no lock, on a handler field kept out of serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    [Serializable]
    public class PaczkaZwrotnaGlsDe : INotifyPropertyChanged
    {
        public PaczkaZwrotnaGlsDe()
        {
            // Only Referencje gets a default, so a new return parcel has an empty, non-null
            // reference list. String properties start as null and numbers at zero.
            Referencje = new List<string>();
        }
        /// <summary>
        /// NonSerialized keeps listener objects out of the serialized parcel. After deserialization
        /// this field is null, and OnPropertyChanged does nothing until a handler is added again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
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


        private string _numer;

        /// <summary>
        ///     Numer kolejny paczki np. jeśli w formularzu był 1000000009 to dla kolejnej paczki będzie się inkremetnował ostatni znak
        /// </summary>
        public string Numer
        {
            get => _numer;
            set
            {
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
                // Decimals are compared by value, so changing 1.0m to 1.00m raises nothing. The
                // weight is stored without any range check.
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
                // This is a reference comparison. A new list with the same items still notifies,
                // while an in-place Add or Remove on the list does not.
                if (Equals(_referencje, value)) return;
                _referencje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencje)));
            }
        }
      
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
                // The accessor snapshots the delegate, combines, then calls CompareExchange. If
                // another thread replaced the delegate in between, it retries with the value
                // CompareExchange returned, so no concurrent subscription overwrites another.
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
                // This mirrors add using Delegate.Remove and retries under the same condition.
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
            // The field is read once into a local. The null check and the call then use the same
            // delegate even if handlers are removed concurrently.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
