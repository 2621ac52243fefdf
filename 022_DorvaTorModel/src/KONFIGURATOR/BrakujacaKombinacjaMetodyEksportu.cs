/*
 * Holds one pairing of a Zrodlo value (exposed as Modul) with a MetodaEksportu and raises
 * PropertyChanged when either is set to a different value, so bound views can refresh. The
 * two-argument constructor assigns through the property setters. No handler can be attached before
 * construction finishes, so those first assignments notify nobody.
 */
namespace DorvaTor.Model.KONFIGURATOR
{
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.COMON;
    using System;
    using System.ComponentModel;

    public class BrakujacaKombinacjaMetodyEksportu : INotifyPropertyChanged
    {
        private DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo _modul;
        private MetodaEksportu _metoda;

        public BrakujacaKombinacjaMetodyEksportu()
        {
        }

        public BrakujacaKombinacjaMetodyEksportu(DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo zrodlo, MetodaEksportu metoda)
        {
            this.Modul = zrodlo;
            this.Metoda = metoda;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local before the null check, so a subscriber detaching
            // between the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        public MetodaEksportu Metoda
        {
            get
            {
                return this._metoda;
            }
            set
            {
                // object.Equals compares the values, so assigning the current method again raises
                // no event.
                if (!object.Equals(this._metoda, value))
                {
                    this._metoda = value;
                    this.NotifyPropertyChanged(PropertyChangeEventArgsObservable.Metoda);
                }
            }
        }

        public DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo Modul
        {
            get
            {
                return this._modul;
            }
            set
            {
                // Enum values compare directly, and the event fires only on a real change.
                if (this._modul != value)
                {
                    this._modul = value;
                    this.NotifyPropertyChanged(PropertyChangeEventArgsObservable.Modul);
                }
            }
        }
    }
}
