/*
 * Holds the running figures of one picking session: duration, counts of resets, wrong scans,
 * surplus items and all scans, plus a temporary state aggregate. Every setter first compares the
 * new value with the stored one and returns early when they match, so PropertyChanged is raised,
 * with the property's name, only on a real change. The class is serializable while its event is
 * kept out of serialization. The constructor gives StanTmp an empty aggregate, so it starts
 * non-null.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.KOMPLETACJA
{
    [Serializable]
    public class AktualneDaneKompletacji : INotifyPropertyChanged
    {
        private double _czasTrwania;
        private int _liczbaResetow;
        private int _liczbaBlednychSkanow;
        private int _liczbaNadmiarowych;
        private int _liczbaSkanow;
        private AgregatStanuKompletacji _stanTmp;

        /// <summary>
        /// Forwards to RaisePropertyChanged, so both names raise the same notification.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => RaisePropertyChanged(eventArgs);

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a subscriber removed between the null check and the
            // call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        public AktualneDaneKompletacji()
        {
            StanTmp = new AgregatStanuKompletacji();
        }

        public double CzasTrwania
        {
            get { return _czasTrwania; }
            set
            {
                // Exact double comparison: 1.0 followed by 1.0000001 counts as a change and raises
                // the event.
                if (_czasTrwania == value)
                {
                    return;
                }
                _czasTrwania = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("CzasTrwania"));
            }
        }

        public int LiczbaResetow
        {
            get { return _liczbaResetow; }
            set
            {
                if (_liczbaResetow == value)
                {
                    return;
                }
                _liczbaResetow = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("LiczbaResetow"));
            }
        }

        public int LiczbaBlednychSkanow
        {
            get { return _liczbaBlednychSkanow; }
            set
            {
                if (_liczbaBlednychSkanow == value)
                {
                    return;
                }
                _liczbaBlednychSkanow = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("LiczbaBlednychSkanow"));
            }
        }

        public int LiczbaNadmiarowych
        {
            get { return _liczbaNadmiarowych; }
            set
            {
                if (_liczbaNadmiarowych == value)
                {
                    return;
                }
                _liczbaNadmiarowych = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("LiczbaNadmiarowych"));
            }
        }

        public int LiczbaSkanow
        {
            get { return _liczbaSkanow; }
            set
            {
                if (_liczbaSkanow == value)
                {
                    return;
                }
                _liczbaSkanow = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("LiczbaSkanow"));
            }
        }

        public AgregatStanuKompletacji StanTmp
        {
            get { return _stanTmp; }
            set
            {
                // AgregatStanuKompletacji does not override Equals, so this compares references. A
                // new aggregate with the same contents still raises the event, while changing
                // Skompletowane in place raises nothing.
                if (Equals(_stanTmp, value))
                {
                    return;
                }
                _stanTmp = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("StanTmp"));
            }
        }


        /// <summary>
        /// The delegate field is excluded from serialization, so listeners are not written out and
        /// the event is null after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
