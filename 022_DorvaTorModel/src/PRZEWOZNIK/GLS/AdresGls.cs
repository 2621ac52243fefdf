/*
 * Holds a seven-field address as change-notifying string properties. Each setter compares the new
 * value with the stored one by ordinal comparison, and only on a real change stores it and fires
 * PropertyChanged with prebuilt event arguments. Listeners therefore never see an event for an
 * assignment that leaves a property as it was.
 */
using System.ComponentModel;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.GLS
{

    /// <summary>
    /// Binary serialization copies the seven string fields, but not the event, which is excluded
    /// below.
    /// </summary>
    [Serializable()]
    public class AdresGls : INotifyPropertyChanged
    {
        private string nazwa1;
        public string Nazwa1
        {
            get
            {
                return this.nazwa1;
            }
            set
            {

                // Ordinal equality is case-sensitive, so "Gdansk" to "gdansk" counts as a change.
                // Null to null raises nothing, while null to "" raises an event, because the two
                // are not equal.
                if ((string.Equals(this.nazwa1, value, StringComparison.Ordinal) != true))
                {
                    this.nazwa1 = value;
                    // The field is assigned before the event fires, so handlers reading Nazwa1
                    // already see the new value.
                    this.RaisePropertyChanged(jq.Nazwa1);
                }
            }
        }
        private string nazwa2;
        public string Nazwa2
        {
            get
            {
                return this.nazwa2;
            }
            set
            {

                if ((string.Equals(this.nazwa2, value, StringComparison.Ordinal) != true))
                {
                    this.nazwa2 = value;
                    this.RaisePropertyChanged(jq.Nazwa2);
                }
            }
        }
        private string nazwa3;
        public string Nazwa3
        {
            get
            {
                return this.nazwa3;
            }
            set
            {

                if ((string.Equals(this.nazwa3, value, StringComparison.Ordinal) != true))
                {
                    this.nazwa3 = value;
                    this.RaisePropertyChanged(jq.Nazwa3);
                }
            }
        }
        private string kod_kraju;
        public string KodKraju
        {
            get
            {
                return this.kod_kraju;
            }
            set
            {

                if ((string.Equals(this.kod_kraju, value, StringComparison.Ordinal) != true))
                {
                    this.kod_kraju = value;
                    this.RaisePropertyChanged(jq.KodKraju);
                }
            }
        }
        private string kod_pocztowy;
        public string KodPocztowy
        {
            get
            {
                return this.kod_pocztowy;
            }
            set
            {
                // Same rule as the other setters: the postal code is stored as given, with no
                // trimming or format check.
                if ((string.Equals(this.kod_pocztowy, value, StringComparison.Ordinal) != true))
                {
                    this.kod_pocztowy = value;
                    this.RaisePropertyChanged(jq.KodPocztowy);
                }
            }
        }
        private string miasto;
        public string Miasto
        {
            get
            {
                return this.miasto;
            }
            set
            {
                if ((string.Equals(this.miasto, value, StringComparison.Ordinal) != true))
                {
                    this.miasto = value;
                    this.RaisePropertyChanged(jq.Miasto);
                }
            }
        }
        private string ulica;
        public string Ulica
        {
            get
            {
                return this.ulica;
            }
            set
            {
                if ((string.Equals(this.ulica, value, StringComparison.Ordinal) != true))
                {
                    this.ulica = value;
                    this.RaisePropertyChanged(jq.Ulica);
                }
            }
        }




        /// <summary>
        /// Subscribers are not serialized, so a deserialized instance has no listeners until
        /// handlers are attached again.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first keeps a subscriber removed between the null check and the
            // call from causing a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }
    }
}
