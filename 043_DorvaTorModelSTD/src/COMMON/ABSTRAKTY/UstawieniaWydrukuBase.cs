/*
 * Holds serializable print settings for labels and Dpp documents, and raises PropertyChanged
 * whenever one of them actually changes, so bound views can follow. Each setter compares the new
 * value with its backing field and returns early when nothing changed. Otherwise it stores the
 * value and calls the virtual OnPropertyChanged, which derived classes can override. The
 * constructor sets two non-default values through the same setters; the remaining settings start
 * as false, null or zero.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMMON.ABSTRAKTY
{
    [Serializable()]
    public class UstawieniaWydrukuBase : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged

        /// <summary>
        /// The event's backing field is marked NonSerialized, so subscribed handlers are not
        /// written out with the settings and are null after deserialization.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var helper = PropertyChanged;
            if (helper != null) helper(this, eventArgs);
        }

        protected void OnPropertyChanged(string nazwaWlasciwosci) => OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));

        /// <summary>
        /// Both helpers lead into the same virtual method, so an override sees every notification,
        /// whichever entry point a derived class uses.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

        #endregion

        private bool drukujEtykietePrzyEksporcie;
        public bool DrukujEtykietePrzyEksporcie {
            get { return this.drukujEtykietePrzyEksporcie; }
            set
            {
                if (this.drukujEtykietePrzyEksporcie == value) return;
                this.drukujEtykietePrzyEksporcie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DrukujEtykietePrzyEksporcie)));
            }
        }

        private bool wysylajEtykieteDoDrukarki;
        public bool WysylajEtykieteDoDrukarki
        {
            get { return this.wysylajEtykieteDoDrukarki; }
            set
            {
                if (this.wysylajEtykieteDoDrukarki == value) return;
                this.wysylajEtykieteDoDrukarki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WysylajEtykieteDoDrukarki)));
            }
        }

        private string nazwaDrukarkiEtykiet;

        public string NazwaDrukarkiEtykiet
        {
            get { return this.nazwaDrukarkiEtykiet; }
            set
            {
                // Ordinal comparison is case-sensitive, so a change in letter case alone still
                // raises the event; two nulls count as equal and raise nothing.
                if (String.Equals(this.nazwaDrukarkiEtykiet, value, StringComparison.Ordinal)) return;
                this.nazwaDrukarkiEtykiet = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaDrukarkiEtykiet)));
            }
        }

        private bool wysylajDppDoDrukarki;
        public bool WysylajDppDoDrukarki
        {
            get { return this.wysylajDppDoDrukarki; }
            set
            {
                if (this.wysylajDppDoDrukarki == value) return;
                this.wysylajDppDoDrukarki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WysylajDppDoDrukarki)));
            }
        }

        private string nazwaDrukarkiDpp;

        public string NazwaDrukarkiDpp
        {
            get { return this.nazwaDrukarkiDpp; }
            set
            {
                if (String.Equals(this.nazwaDrukarkiDpp, value, StringComparison.Ordinal)) return;
                this.nazwaDrukarkiDpp = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaDrukarkiDpp)));
            }
        }

        private int liczbaKopiiDpp;
        public int LiczbaKopiiDpp
        {
            get { return this.liczbaKopiiDpp; }
            set
            {
                // Any int is stored here, including zero or negative counts; no range is enforced.
                if (this.liczbaKopiiDpp == value) return;
                this.liczbaKopiiDpp = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaKopiiDpp)));
            }
        }

        /// <summary>
        /// Setting the defaults through the properties raises PropertyChanged, but no handler can
        /// be attached yet during construction, so only the fields change.
        /// </summary>
        public UstawieniaWydrukuBase()
        {
            this.DrukujEtykietePrzyEksporcie = true;
            this.LiczbaKopiiDpp = 1;
        }
    }
}
