/*
 * Holds the optional service settings of one shipment: on/off flags, the pre-advice number, the
 * document to return, the insured amount and the dates for pick-and-ship and pick-and-return. Each
 * setter stores the value and raises PropertyChanged only when it differs from the stored one. The
 * event keeps its subscribers in a non-serialized field that is updated without locks. ListGlsCz
 * writes these values into its insert query and rebuilds them from a data row.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_CZ
{
    [Serializable]
    public class UslugiGlsCz : INotifyPropertyChanged
    {

        // Konstruktory publiczne
        public UslugiGlsCz()
        {
            // Both pick-up dates start at today at midnight, so a new object never holds
            // DateTime.MinValue for them.
            PickAndReturnData = DateTime.Today;
            PickAndShipData = DateTime.Today;
        }


        // Właściwości publiczne
        public bool Ekspres
        {
            get { return this.ekspres; }
            set
            {
                // Boolean setters compare by value, so setting the current value again raises no
                // event.
                if (this.ekspres == value) return;
                this.ekspres = value;
                OnPropertyChanged(PropertyChangedArgs.Ekspres);
            }
        }

        public bool ZwrotDokumentow
        {
            get { return this.zwrotDokumentow; }
            set
            {
                if (this.zwrotDokumentow == value) return;
                this.zwrotDokumentow = value;
                OnPropertyChanged(PropertyChangedArgs.ZwrotDokumentow);
            }
        }

        public string DokumentDoZwrotu
        {
            get { return this.dokumentDoZwrotu; }
            set
            {
                // The comparison is ordinal, and null and an empty string count as different
                // values, so switching between them raises an event.
                if (String.Equals(this.dokumentDoZwrotu, value, StringComparison.Ordinal)) return;
                this.dokumentDoZwrotu = value;
                OnPropertyChanged(PropertyChangedArgs.DokumentDoZwrotu);
            }
        }
        
        public bool DoreczenieWSobote
        {
            get { return this.doreczenieWSobote; }
            set
            {
                if (this.doreczenieWSobote == value) return;
                this.doreczenieWSobote = value;
                OnPropertyChanged(PropertyChangedArgs.DoreczenieWSobote);
            }
        }
        
        
        public bool PreawizacjaSms
        {
            get { return this.preawizacjaSms; }
            set
            {
                if (this.preawizacjaSms == value) return;
                this.preawizacjaSms = value;
                OnPropertyChanged(PropertyChangedArgs.PreawizacjaSms);
            }
        }

        public string PreawizacjaNumer
        {
            get { return this.preawizacjaNumer; }
            set
            {
                if (String.Equals(this.preawizacjaNumer, value, StringComparison.Ordinal)) return;
                this.preawizacjaNumer = value;
                OnPropertyChanged(PropertyChangedArgs.PreawizacjaNumer);
            }
        }

        public decimal KwotaUbezpieczenia
        {
            get { return this.kwotaUbezpieczenia; }
            set
            {
                // decimal.Equals ignores scale: 100m and 100.00m are equal, and setting one over
                // the other raises nothing.
                if (Decimal.Equals(this.kwotaUbezpieczenia, value)) return;
                this.kwotaUbezpieczenia = value;
                OnPropertyChanged(PropertyChangedArgs.KwotaUbezpieczenia);
            }
        }

        public bool PickAndShip
        {
            get { return this.pickAndShip; }
            set
            {
                if (this.pickAndShip == value) return;
                this.pickAndShip = value;
                OnPropertyChanged(PropertyChangedArgs.PickAndShip);
            }
        }
        
        public DateTime PickAndShipData
        {
            get { return this.pickAndShipData; }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind raises
                // nothing.
                if (DateTime.Equals(this.pickAndShipData, value)) return;
                this.pickAndShipData = value;
                OnPropertyChanged(PropertyChangedArgs.PickAndShipData);
            }
        }

        public bool PickAndReturn
        {
            get { return this.pickAndReturn; }
            set
            {
                if (this.pickAndReturn == value) return;
                this.pickAndReturn = value;
                OnPropertyChanged(PropertyChangedArgs.PickAndReturn);
            }
        }
        
        public DateTime PickAndReturnData
        {
            get { return this.pickAndReturnData; }
            set
            {
                if (DateTime.Equals(this.pickAndReturnData, value)) return;
                this.pickAndReturnData = value;
                OnPropertyChanged(PropertyChangedArgs.PickAndReturnData);
            }
        }
        
        public bool Exchange
        {
            get { return this.exchange; }
            set
            {
                if (this.exchange == value) return;
                this.exchange = value;
                OnPropertyChanged(PropertyChangedArgs.Exchange);
            }
        }
        
        public bool DoreczenieW24h
        {
            get { return this.doreczenieW24h; }
            set
            {
                if (this.doreczenieW24h == value) return;
                this.doreczenieW24h = value;
                OnPropertyChanged(PropertyChangedArgs.DoreczenieW24h);
            }
        }


        // Pola prywatne
        private bool ekspres;
        private bool zwrotDokumentow;
        private string dokumentDoZwrotu;
        private bool doreczenieWSobote;
        private bool preawizacjaSms;
        private string preawizacjaNumer;
        private decimal kwotaUbezpieczenia;
        private bool pickAndShip;
        private DateTime pickAndShipData;
        private bool pickAndReturn;
        private DateTime pickAndReturnData;
        private bool exchange;
        private bool doreczenieW24h;
        /// <summary>
        /// NonSerialized keeps subscribers out of the serialized form. After deserialization the
        /// field is null, and the event has no handlers until they subscribe again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;


        // Zdarzenia
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Adds a handler without a lock: the current list is combined with the new handler
                // and published with CompareExchange only if the field still holds the list that
                // was read. If another thread changed the field in the meantime, CompareExchange
                // returns the newer list and the loop retries with it, so no concurrent
                // subscription is lost.
                var previousHandler = propertyChanged;
                PropertyChangedEventHandler newValue;
                do
                {
                    newValue = previousHandler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Combine(newValue, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newHandler, newValue);
                } while (previousHandler != newValue);
            }

            remove
            {
                // Uses the same retry loop as add but with Delegate.Remove. Removing a handler
                // that is not subscribed leaves the list unchanged, and the loop ends after one
                // pass.
                var previousHandler = propertyChanged;
                PropertyChangedEventHandler newValue;
                do
                {
                    newValue = previousHandler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Remove(newValue, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newHandler, newValue);
                } while (previousHandler != newValue);
            }
        }


        // Funcje wewnętrzne
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reads the field once into a local, so a handler removed by another thread between
            // the null test and the call cannot cause a call on null.
            var evt = propertyChanged;
            evt?.Invoke(this, eventArgs);
        }



    }
}
